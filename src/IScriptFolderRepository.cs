using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IScriptFolderRepository : IRepository<ScriptFolder>
    {
        /// <summary>
        /// Returns folders arranged as a hierarchy. The token has no default here.
        /// </summary>
        Task<IEnumerable<ScriptFolder>> GetScriptFoldersHierarchyAsync(RepositoryQueryOptions options,
            CancellationToken cancelToken);

        /// <summary>
        /// Checks whether a ScriptFolder can be deleted.
        /// </summary>
        /// <returns>Boolean rappresenting state of the control and string component with its reason in case it returned false</returns>
        Task<System.Tuple<bool,string>> CanDeleteScriptFolder(string scriptFolderId);
    }
}
