/*
 * Collects per-supplier failures from an import into Erros. Each CreateSupplierException holds a
 * numeric Code, the record Id, its RFC string and an Exception object.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateSupplierFromImportListResult
    {
        [DataMember]
        public List<CreateSupplierException> Erros { get; set; }

        /// <summary>
        /// Starts Erros as an empty list, so an empty list means no failures were recorded.
        /// </summary>
        public CreateSupplierFromImportListResult()
        {
            this.Erros = new List<CreateSupplierException>();
        }
    }

    public class CreateSupplierException
    {
        public int Code { get; set; }
        public Guid Id { get; set; }
        public string RFC { get; set; }
        public System.Exception Exception { get; set; }
    }
}
