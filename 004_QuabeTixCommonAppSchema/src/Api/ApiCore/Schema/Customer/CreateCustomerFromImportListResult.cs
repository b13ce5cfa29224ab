/*
 * A serializable result holding a list of CreateCustomerException entries, each pairing a
 * customer's Code, Id and RFC with the Exception raised for it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract()]
    public class CreateCustomerFromImportListResult
    {
        [DataMember()]
        public List<CreateCustomerException> Erros { get; set; }

        public CreateCustomerFromImportListResult()
        {
            // The list starts empty rather than null, so callers can add to Erros or read its
            // Count without a null check.
            Erros = new List<CreateCustomerException>();
        }
    }

    public class CreateCustomerException
    {
        public string Code { get; set; }
        public Guid Id { get; set; }
        public string RFC { get; set; }
        public Exception Exception { get; set; }
    }
}
