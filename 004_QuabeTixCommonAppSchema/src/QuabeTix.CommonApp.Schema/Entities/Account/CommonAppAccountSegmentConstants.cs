/*
 * Holds fixed Guids, each named as an account segment type or a catalog type.
 */
using System;

namespace QuabeTix.CommonApp.Schema
{
    public class CommonAppAccountSegmentConstants
    {
        /// <summary>
        /// These fields are static but not readonly, so any code can reassign them. Each Guid.Parse
        /// runs once at type initialization, and a malformed string would throw a FormatException
        /// there.
        /// </summary>
        public static Guid CustomerAccountSegmentType = Guid.Parse("cfb3d341-9d3b-47cc-a951-995169322cee");
        public static Guid ThirdPartyAccountSegmentType = Guid.Parse("c869f9ac-e701-48cc-abeb-48b2171f3753");
        public static Guid SuplierAccountSegmentType = Guid.Parse("7744b846-0dc9-43ea-b254-558687f7cf30");
        public static Guid OperationTypeAccountSegmentType = Guid.Parse("257a6817-3f62-451b-a2c6-87547dc899ac");
        public static Guid BussinesSegmentAccountSegmentType = Guid.Parse("e7421ebd-e5bb-4061-be56-3c21e38d16c2");
        public static Guid BankAccountAccountSegmentType = Guid.Parse("b8a261e7-6eb4-4b99-830d-c3e1fc8cc91a");
        public static Guid SATProductServiceCatalogType = Guid.Parse("f04b366f-e159-4e98-80da-c9a4fb6b6275");
    }
}
