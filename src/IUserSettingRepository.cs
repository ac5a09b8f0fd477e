/*
 * UserSetting contract whose added methods address settings by name rather than by the inherited
 * string id. Each takes an optional cancellation token that defaults to none.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    public interface IUserSettingRepository : IRepository<UserSetting>
    {
        Task<IEnumerable<UserSetting>> GetUserSettingListAsync(RepositoryQueryOptions options, CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Looks a setting up by its name.
        /// </summary>
        Task<UserSetting> GetUserSettingAsync(string settingName, RepositoryQueryOptions options, CancellationToken cancelToken = default(CancellationToken));
        Task<UserSetting> AddUserSettingAsync(UserSetting setting, RepositoryAddOptions options, CancellationToken cancelToken = default(CancellationToken));
        /// <summary>
        /// Patches the setting with this name, and the changes come from the patch options.
        /// </summary>
        Task<UserSetting> PatchUserSettingAsync(string settingName, RepositoryPatchOptions options, CancellationToken cancelToken = default(CancellationToken));
    }
}
