/*
 * Extends the generic Computer repository with one call that adds a remote agent command to a
 * computer.
 */
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IComputerRepository : IRepository<Computer>
    {
        Task<string> AddCommand(string computerId, RemoteAgentCommand command,
            CancellationToken cancelToken);
    }
}
