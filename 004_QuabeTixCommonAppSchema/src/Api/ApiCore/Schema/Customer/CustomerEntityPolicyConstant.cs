/*
 * Fixed identifiers for the customer-entity policy: an alias, the policy Guid, and nested classes
 * that each hold one Guid named after a field. Each value is a public static field, set when its
 * class is first used and read by name without an instance.
 */
using System;
namespace QuabeTix.CommonApp.Schema
{
    public class CustomerEntityPolicyConstant
    {
        public CustomerEntityPolicyConstant()
        { }

        public static string Alias = "customerEntity";
        /// <summary>
        /// Guid.Parse and new Guid(string) both accept this hyphenated form; a malformed literal
        /// would throw when the type initializes.
        /// </summary>
        public static Guid CustomerEntityPolicy = Guid.Parse("81959BB1-8107-43A9-AD1F-B5B66246A0A3");

        #region Properties
        public class ID
        {
            public ID() { }
            public static Guid IDRN = new Guid("8BD8C8F4-F676-448C-B134-259D5240D42D");
        }

        public class Code
        {
            public Code() { }
            public static Guid CodeRN = new Guid("35354ECD-8850-4FAF-8803-E1E2703A37AB");
        }

        public class Name
        {
            public Name() { }
            public static Guid NameRN = new Guid("1FE5066E-CFFD-4057-ADE3-E453C4C8728E");
        }

        public class Company
        {
            public Company() { }
            public static Guid CompanyRN = new Guid("0FB60640-6783-45B8-A853-96DD1ABF8B6C");
        }

        public class InstanceID
        {
            public InstanceID() { }
            public static Guid InstanceIDRN = new Guid("CED51435-AF03-435B-9D07-1F048F3C268C");
        }

        public class User
        {
            public User() { }
            public static Guid UserRN = new Guid("9F98C555-8C12-4C1B-BD82-F190917366C3");
        } 
        #endregion
    }
}
