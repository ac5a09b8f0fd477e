/*
 * Adds to the generic GroupNetworkDevice repository a delete keyed by device id and group id.
 */
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IGroupNetworkDeviceRepository : IRepository<GroupNetworkDevice>
    {
        Task DeleteAsync(string deviceId, string groupId, RepositoryDeleteOptions options);
    }
}
