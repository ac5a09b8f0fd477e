/*
 * Creates a generic repository for any entity type the caller picks.
 */
namespace EvvaLin.Repositories
{
    public interface IRepositoryFactory
    {
        IRepository<TEntity> Create<TEntity>();
    }
}
