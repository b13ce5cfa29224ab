using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Esqueleto de la clase de las regular expresion.
    /// </summary>
    public class CommonRegularExpresion
    {
        /// <summary>
        /// RegularExpresion para la generación de solo letra y numeros.
        /// </summary>
        public const string ONLY_LETTER_NUMBER = @"^[0-9A-Za-z]+$";
        /// <summary>
        /// RegularExpresion para la generación de letra y numero con espacios.
        /// </summary>
        public const string LETTER_NUMBER_SPACE = @"^\w*(\s\w+)*\s?$";
    }
}
