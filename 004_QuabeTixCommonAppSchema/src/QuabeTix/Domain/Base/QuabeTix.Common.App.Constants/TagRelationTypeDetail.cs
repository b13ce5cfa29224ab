/*
 * Holds one tag relation type, filled from a semicolon-separated configuration entry by
 * TagRelationInformationTypeHelper.
 */
using System;

namespace QuabeTix.CommonApp.Constants
{
    public class TagRelationTypeDetail
    {
        public Guid TypeID { get; set; }
        public string TypeShortName { get; set; }
        public string ServiceURL { get; set; }
        public Guid TokenParametersID { get; set; }
    }
}
