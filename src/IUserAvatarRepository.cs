/*
 * UserAvatar contract that adds lookup of one user's avatars, in both an asynchronous and a
 * blocking form.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IUserAvatarRepository : IRepository<UserAvatar>
    {
        /// <summary>
        /// Lists the avatars of the given user.
        /// </summary>
        Task<IEnumerable<UserAvatar>> GetAllByUserId(string userId, RepositoryQueryOptions repoOptions, CancellationToken cancelToken);
        /// <summary>
        /// Blocking counterpart of the method above, with no cancellation token.
        /// </summary>
        IEnumerable<UserAvatar> GetAllByUserId(string userId, RepositoryQueryOptions repoOptions);
    }
}
