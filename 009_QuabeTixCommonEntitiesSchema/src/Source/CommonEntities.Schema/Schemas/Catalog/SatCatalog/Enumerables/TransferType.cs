namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Definición de la clase que contiene la composición de la enumeración de cuando puede tener un transfer.
    /// </summary>
    public enum TransferType: int
    { 
        /// <summary>
        /// No exist
        /// </summary>
        Not_Exist = 0,

        /// <summary>
        /// valor para sí
        /// </summary>
        Yes = 1,

        /// <summary>
        /// valor para no
        /// </summary>
        No = 2,

        /// <summary>
        /// Indica que el valor es opcional
        /// </summary>
        Optional = 3
    }
}
