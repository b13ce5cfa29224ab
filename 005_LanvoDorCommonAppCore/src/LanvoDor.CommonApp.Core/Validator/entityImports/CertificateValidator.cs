/*
 * Holds the certificate list of type T passed to CertificateValidator. The constructor keeps the
 * caller's reference, so later changes to that list are visible.
 */
using System.Collections.Generic;
using QuabeTix.CommonApp.Validator;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonApp.Validator
{

    
    public class ValidateCertificateParams<T>
    {
        public List<T> Certificate { get; set; }

        public ValidateCertificateParams(List<T> certificateList)
        {
            this.Certificate = certificateList;
        }
    }
}
