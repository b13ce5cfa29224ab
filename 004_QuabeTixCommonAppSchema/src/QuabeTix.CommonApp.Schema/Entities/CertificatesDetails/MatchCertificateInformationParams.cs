using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Parametros de entrada para la llamada al metodo MatchCertificateInformation
    /// </summary>
    public class MatchCertificateInformationParams
    {
        /// <summary>
        /// Contraseña
        /// </summary>
        public String Password { get; set; }
        /// <summary>
        /// Archivo KEY
        /// </summary>
        public String key { get; set; }
        /// <summary>
        /// Archivo CER
        /// </summary>
        public String cer { get; set; }
    }
}
