using System;

namespace QuabeTix.CommonApp.Constants
{
    /// <summary>
    /// Each policy Guid is parsed by new Guid(string) during type initialization. A malformed
    /// literal would throw and leave the whole class unusable.
    /// </summary>
    public class CultureFieldRelationshipPolicyConstants
    {
        public static string Alias = "cultureFieldRelationship";
        public static Guid CultureFieldRelationshipPolicies = new Guid("DB3D1BD6-E2A5-413B-9839-0B455A9B76DF");

        /// <summary>
        /// Each nested class holds one policy Guid, read as
        /// CultureFieldRelationshipPolicyConstants.ID.IDRN. The fields are static rather than const
        /// because Guid cannot be const.
        /// </summary>
        public class ID
        {
            public static Guid IDRN = new Guid("5F5515C9-0E48-4B08-97C8-9E486E4FD003");
            //Política para validar el id de un CultureFieldRelationship
        }
        public class Company
        {
            public static Guid CompanyRN = new Guid("C48041C9-2D89-4DA8-9D1B-AE5DEAE92226");
            //Política para validar el nombre de un  Company de un CultureFieldRelationship
        }
        public class InstanceID
        {
            public static Guid InstanceIDRN = new Guid("B3DF8528-3347-4DC0-8E4E-95CD0D7C2E4A");
            //Política para validar el nombre de un   InstanceID de un  CultureFieldRelationship
        }
        public class User
        {
            public static Guid UserRN = new Guid("E28626E2-D6C8-4C1D-B2AE-1CD74CAF6B09");
            //Política para validar el nombre de un    User de un   CultureFieldRelationship
        }
        public class ExternalID
        {
            public static Guid ExternalIDRN = new Guid("8192D8D8-A029-4383-8990-BC5FA7084180");
            //Política para validar el nombre de un    ExternalID de un    CultureFieldRelationship
        }
        public class Field
        {
            public static Guid FieldRN = new Guid("7B3F1CC9-28F4-4600-8AA0-2A76B5EC878B");
            //Política para validar el nombre de un    Field de un     CultureFieldRelationship
        }
        public class Value
        {
            public static Guid ValueRN = new Guid("E3A5442C-F384-4DEA-A3EC-18F08A4F8F5B");
            //Política para validar el nombre de un     Value de un  CultureFieldRelationship
        }
    }
}
