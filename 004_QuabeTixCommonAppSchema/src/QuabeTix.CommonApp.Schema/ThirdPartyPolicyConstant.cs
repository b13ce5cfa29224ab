/*
 * Groups the third-party policy identifiers: an alias string, a policy Guid and one nested class
 * for each field rule. Each nested class exposes a single static rule Guid. All members are
 * static, so the empty constructors serve no purpose when reading them. The values are parsed when
 * the type is first used.
 */
using System;

namespace QuabeTix.CommonApp.Schema
{
    public class ThirdPartyPolicyConstant
    {
        public ThirdPartyPolicyConstant()
        {
        }

        public static String Alias = "thirdParty";
        /// <summary>
        /// Guid.Parse throws FormatException on malformed text, which would fail type
        /// initialization.
        /// </summary>
        public static Guid ThirdPartyrPolicy = Guid.Parse("AFD14A7C-715C-4022-9105-2F4562CD6EC7");

        /// <summary>
        /// Each nested class holds one rule Guid. Its name matches the field the rule checks,
        /// following the same pattern as the customer policy constants that the factories read.
        /// </summary>
        public class ID
        {
            public ID()
            {
            }

            public static Guid IDRN = new Guid("2145378E-6CA9-443A-9C71-8B40C663EE72");
        }

        public class Code
        {
            public Code()
            {
            }

            public static Guid CodeRN = new Guid("902E25B8-11F1-4CD9-B4C9-3F5BDE70F490");
        }

        public class RFC
        {
            public RFC()
            {
            }

            public static Guid RfcRN = new Guid("FD78B8CD-F916-4E67-95AC-3EF0329EAC91");
        }

        public class Name
        {
            public Name()
            {
            }

            public static Guid NameRN = new Guid("90017190-107B-4820-BBDC-3282540FFD1A");
        }

        public class Company
        {
            public Company()
            {
            }
            public static Guid CompanyRN = new Guid("8C73E05B-EB40-46A5-8CA2-E53368360A72");
        }

        public class InstanceID
        {
            public InstanceID()
            {
            }

            public static Guid InstanceIDRN = new Guid("F77B8CA0-F1E2-479A-B655-7720F568D41A");
        }

        public class User
        {
            public User()
            {
            }

            public static Guid UserRN = new Guid("9C78218F-A9EF-4EFC-9C7D-9EF13259069F");
        }
    }
}
