/*
 * Adds to the generic GroupComputer repository a delete keyed by computer id and group id.
 */
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IGroupComputerRepository : IRepository<GroupComputer>
    {
        Task DeleteAsync(string computerId, string groupId, RepositoryDeleteOptions options);
    }
}
