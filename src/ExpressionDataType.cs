namespace EvvaLin.Repositories
{
    /// <summary>
    /// Tells how a filter expression value is to be read. Undefined is zero, so a default or unset
    /// field falls into it.
    /// </summary>
    public enum ExpressionDataType
    {
        /// <summary>
        /// Not used.
        /// </summary>
        Undefined = 0,

        /// <summary>
        /// Value evaluates to [True, False, Null]
        /// </summary>
        Bool = 1,

        /// <summary>
        /// Value should be an integer
        /// </summary>
        Int = 2,

        /// <summary>
        /// Value should be double
        /// </summary>
        Double = 3,

        /// <summary>
        /// Value should be a string
        /// </summary>
        String = 4,

        /// <summary>
        /// Value should be a DateTime
        /// </summary>
        Date = 5,
    }
}
