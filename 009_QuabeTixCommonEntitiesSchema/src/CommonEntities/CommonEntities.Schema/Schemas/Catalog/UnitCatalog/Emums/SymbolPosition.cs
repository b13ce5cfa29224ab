namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Entidad de la clase de SymbolPosition.
    /// </summary>
    public enum SymbolPosition
    {
        /// <summary>
        /// Begining.
        /// </summary>
        Begining = 1,

        /// <summary>
        /// End.
        /// </summary>
        End = 2
    }
}
