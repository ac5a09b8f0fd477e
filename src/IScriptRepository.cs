using System;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// Contract for Script repository
    /// </summary>
    public interface IScriptRepository : IRepository<Script>
    {
        /// <summary>
        /// Checks whether a Script can be deleted.
        /// </summary>
        /// <returns>Boolean rappresenting state of the control and string component with its reason in case it returned false</returns>
        Task<System.Tuple<bool,string>> CanDeleteScript(string scriptId);
    }
}
