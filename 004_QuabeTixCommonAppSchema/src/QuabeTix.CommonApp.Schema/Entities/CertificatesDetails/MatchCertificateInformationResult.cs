/*
 * Result that holds only an integer code from a certificate match.
 */
using System;

namespace QuabeTix.CommonApp.Schema
{
    public class MatchCertificateInformationResult
    {
        /// <summary>
        /// Codigo
        /// </summary>
        public Int32 code { get; set; }
    }
}
