/*
 * Input for CustomCompoundTaxesValidator. The stored list must be non-null, non-empty and free of
 * nulls to pass its mandatory check.
 */
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    using QuabeTix.CommonApp.Schema;
    
    public class ValidateCustomCompoundTaxesParams
    {
        public List<BaseCustomCompoundTaxes> CustomCompoundTaxes { get; set; }

        public ValidateCustomCompoundTaxesParams(List<BaseCustomCompoundTaxes> CustomCompoundTaxesList)
        {
            this.CustomCompoundTaxes = CustomCompoundTaxesList;
        }
    }
}
