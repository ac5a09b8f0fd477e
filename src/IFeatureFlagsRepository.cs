using System.Collections.Generic;
using System.Threading.Tasks;
using EvvaLin.Models;

namespace EvvaLin.Repositories
{
    /// <summary>
    /// Contract for FeatureFlag repository.
    /// This contract does not define methods that would modify Feature Flags (CREATE, UPDATE, DELETE).
    /// Despite that, underlying implementation could allow that (it is up to implemented class to decide what methods support).
    /// </summary>
    public interface IFeatureFlagsRepository
    {
        /// <summary>
        /// Takes no cancellation token and, unlike IRepository, exposes only a read of all flags.
        /// </summary>
        Task<IEnumerable<FeatureFlag>> GetAllAsync(RepositoryQueryOptions options);
    }
}
