/*
 * Input carrying a certificate as a single string.
 */
using System;

namespace QuabeTix.CommonApp.Schema
{
    public class GetCertificateDetailParams
    {
        /// <summary>
        /// Certificado
        /// </summary>
        public String Certificate { get; set; }
    }
}
