/*
 * Holds the input and row shapes for an assigned-companies query. The input pairs an optional
 * IdentityID and a Code with a list of single-column ServiceID rows. Each result row gives a
 * company's ID, business name, code, status, instance and name.
 */
using System;
using System.Collections.Generic;
using LanvoDor.Common.Proxy;
using LanvoDor.Auth.Schema;

namespace SyleLin.CommonApp.ProgrammabilityProvider
{
    public class ServiceListTableType
    {
        public Guid ServiceID { get; set; }
    }

    public class SPResultAssignedCompaniesv2
    {
        public Guid ID { get; set; }
        public string BusinessName { get; set; }
        public string Code { get; set; }
        public int StatusID { get; set; }
        public Guid InstanceID { get; set; }
        public string Name { get; set; }
    }

    public class SPGetAssignedCompaniesv2
    {
        public Guid? IdentityID { get; set; }
        public string Code { get; set; }
        public List<ServiceListTableType> ServiceList { get; set; }
    }
}
