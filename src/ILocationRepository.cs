/*
 * Location contract that adds location operations keyed by int id beside the inherited members
 * keyed by string id. Each added method takes an options object and an optional cancellation token
 * that defaults to none.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface ILocationRepository : IRepository<Location>
    {
        Task<IEnumerable<Location>> GetLocationListAsync(RepositoryQueryOptions options, CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Takes the numeric location id, unlike the inherited GetByIdAsync, which takes a string.
        /// </summary>
        Task<Location> GetLocationAsync(int locationId, RepositoryQueryOptions options, CancellationToken cancelToken = default(CancellationToken));
        Task<Location> AddLocationAsync(Location location, RepositoryAddOptions options, CancellationToken cancelToken = default(CancellationToken));
        Task<Location> UpdateLocationAsync(Location location, RepositoryUpdateOptions options, CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Returns no entity, only a task that completes when the delete ends.
        /// </summary>
        Task DeleteLocationAsync(int locationId, RepositoryDeleteOptions options, CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Patch gets only the id and options, so the changes themselves travel in the
        /// RepositoryPatchOptions.
        /// </summary>
        Task<Location> PatchLocationAsync(int locationId, RepositoryPatchOptions options, CancellationToken cancelToken = default(CancellationToken));
    }
}
