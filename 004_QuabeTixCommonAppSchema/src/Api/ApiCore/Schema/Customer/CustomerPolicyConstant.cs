/*
 * Fixed identifiers for the customer policy: the alias "customer", the policy Guid, and nested
 * classes each holding one Guid named after a customer field (ID, code, RFC, name, CLABE, company,
 * instance, creation date, user). Each value is a public static field set when its class is first
 * used, so reading CustomerPolicyConstant.RFC.RfcRN needs no instance; the public constructors are
 * empty.
 */
using System;
namespace QuabeTix.CommonApp.Schema
{
    public class CustomerPolicyConstant
    {
        public CustomerPolicyConstant()
        { }

        public static string Alias = "customer";
        /// <summary>
        /// Guid parsing ignores case, so these lower-case and upper-case literals compare equal to
        /// the same Guid written in any case elsewhere.
        /// </summary>
        public static Guid CustomerPolicy = Guid.Parse("54ad8f73-2b6d-402a-bcbd-511225835606");

        #region Properties
        public class ID
        {
            public ID() { }
            public static Guid IDRN = new Guid("2dd2f2bc-a558-11e7-abc4-cec278b6b50a");
        }

        public class Code
        {
            public Code() { }
            public static Guid CodeRN = new Guid("BE65B24B-E37F-BD6C-50E1-98A4B149C84B");
        }

        public class RFC
        {
            public RFC() { }
            public static Guid RfcRN = new Guid("C653AB53-197C-8CE2-AC6D-621BC95D234E");
        }

        public class Name
        {
            public Name() { }
            public static Guid NameRN = new Guid("1236C0FD-1DA6-C60B-42AB-2FE2FB18CA54");
        }

        public class CLABE
        {
            public CLABE() { }
            public static Guid ClabeRN = new Guid("E151856E-19DC-B5CD-451E-415432F09EDA");
        }

        public class Company
        {
            public Company() { }
            public static Guid CompanyRN = new Guid("00dd6943-81b3-4a8e-97f5-9b0c9f6e748f");
        }

        public class InstanceID
        {
            public InstanceID() { }
            public static Guid InstanceIDRN = new Guid("0164aa54-b955-471b-b7ce-0a1d42e436f4");
        }

        public class CreationDate
        {
            public CreationDate() { }
            public static Guid CreationDateRN = new Guid("f06b3166-070e-4b9a-a38e-6af8f9d14939");
        }

        public class User
        {
            public User() { }
            public static Guid UserRN = new Guid("5eb400e6-3537-4f4e-a6bd-e7fa501ecdb6");
        }
        #endregion    
    }
}
