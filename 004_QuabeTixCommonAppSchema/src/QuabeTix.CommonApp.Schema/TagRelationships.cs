namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Tag para dar retorno con parametros esenciales
    /// </summary>
    public class SimpleTag
    {
        /// <summary>
        /// Nombre del tag
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Descripción del tag
        /// </summary>
        public string Description { get; set; }
    }
}
