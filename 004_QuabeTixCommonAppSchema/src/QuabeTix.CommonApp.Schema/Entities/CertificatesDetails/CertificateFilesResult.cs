using System;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado del metodo GetCertificateFiles
    /// </summary>
    public class CertificateFilesResult
    {
        /// <summary>
        /// URL al archivo CER 
        /// </summary>
        public String UrlCer { get; set; }
        /// <summary>
        /// URL al archivo KEY
        /// </summary>
        public String UrlKey { get; set; }
    }
}
