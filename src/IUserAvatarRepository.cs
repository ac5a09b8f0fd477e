using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IUserAvatarRepository : IRepository<UserAvatar>
    {
        /// <summary>
        /// The token parameter is named none but is passed through like any token.
        /// </summary>
        Task<IEnumerable<UserAvatar>> GetAllByUserId(string userId, RepositoryQueryOptions repoOptions, CancellationToken none);
        /// <summary>
        /// Blocking overload of the call above.
        /// </summary>
        IEnumerable<UserAvatar> GetAllByUserId(string userId, RepositoryQueryOptions repoOptions);
    }
}
