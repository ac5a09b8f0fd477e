/*
 * Reads and sends web extension settings for a user class with an int id. It has no generic base
 * and no cancellation tokens.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using EvvaLin.Models.TemporaryApiContracts.WebExtensions;

namespace EvvaLin.Repositories.Interfaces
{
    public interface IUserClassWebExtensionRepository
    {
        Task<IEnumerable<UserClassWebExtension>> GetUserClassWebExtensionListAsync(int userClassId, RepositoryQueryOptions options);
        /// <summary>
        /// Sends the request for the user class and returns the resulting list of web extensions.
        /// </summary>
        Task<IEnumerable<UserClassWebExtension>> SendUserClassWebExtensionRequestAsync(UserClassWebExtensionRequest entity, int userClassId, RepositoryUpdateOptions options);
    }
}
