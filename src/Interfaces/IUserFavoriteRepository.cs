/*
 * Manages a user's favorites by int ids and does not extend the generic repository contract.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories.Interfaces
{
    public interface IUserFavoriteRepository
    {
        /// <summary>
        /// Lists the favorites of the user with this int id.
        /// </summary>
        Task<IEnumerable<UserFavorite>> GetUserFavoriteListAsync(int userId, RepositoryQueryOptions options, CancellationToken cancelToken = default(CancellationToken));
        Task<UserFavorite> AddUserFavoriteAsync(UserFavorite entity, RepositoryAddOptions options, CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Deletes one favorite by its own id, not by the user id.
        /// </summary>
        Task DeleteUserFavoriteAsync(int userFavoriteId, RepositoryDeleteOptions options, CancellationToken cancelToken = default(CancellationToken));
    }
}
