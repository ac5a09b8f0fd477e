namespace EvvaLin.Repositories
{
    /// <summary>
    /// Defines different operations available for <see cref="RepositoryPatchOptions"/>
    /// </summary>
    public enum RepositoryPatchOperationType
    {
        /// <summary>
        /// Adds a value at a specific location.
        /// </summary>
        Add,
        /// <summary>
        /// Replaces a value at a specific location.  Value must exist
        /// </summary>
        Replace,
        /// <summary>
        /// Removes a value at a specific location.
        /// </summary>
        Remove
    }
}
