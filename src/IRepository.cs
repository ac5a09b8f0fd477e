/*
 * Generic asynchronous data-access contract for the entity repositories. Entities are found by
 * string id, each call takes an options object for its kind of operation, and every method accepts
 * an optional cancellation token that defaults to none.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace EvvaLin.Repositories
{
    public interface IRepository<TEntity> 
    {
        Task<TEntity> GetByIdAsync(string id,
            RepositoryQueryOptions options,
            CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Looks up many entities at once by their string ids.
        /// </summary>
        Task<IEnumerable<TEntity>> GetByIdsAsync(IEnumerable<string> ids,
            RepositoryQueryOptions options,
            CancellationToken cancelToken = default(CancellationToken));
        Task<IEnumerable<TEntity>> GetAllAsync(RepositoryQueryOptions options,
            CancellationToken cancelToken = default(CancellationToken));
        Task<TEntity> AddAsync(TEntity entity,
            RepositoryAddOptions options,
            CancellationToken cancelToken = default(CancellationToken));
        Task<TEntity> UpdateAsync(TEntity entity,
            RepositoryUpdateOptions options,
            CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Delete returns a plain Task, so callers learn when it completes but get no entity back.
        /// </summary>
        Task DeleteAsync(string id,
            RepositoryDeleteOptions options,
            CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Patch takes no entity, and the change is described by the patch options.
        /// </summary>
        Task<TEntity> PatchAsync(string id, RepositoryPatchOptions options,
            CancellationToken cancelToken = default(CancellationToken));
    }
}
