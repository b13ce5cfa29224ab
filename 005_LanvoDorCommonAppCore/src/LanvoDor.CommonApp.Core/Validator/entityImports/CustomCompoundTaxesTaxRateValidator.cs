/*
 * Input for CustomCompoundTaxesTaxRateValidator. The validator requires this list to be non-null,
 * non-empty and free of null elements before policies run.
 */
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    using QuabeTix.CommonApp.Schema;
    
    public class ValidateCustomCompoundTaxesTaxRateParams
    {
        public List<BaseCustomCompoundTaxesTaxRate> CustomCompoundTaxesTaxRate { get; set; }

        public ValidateCustomCompoundTaxesTaxRateParams(List<BaseCustomCompoundTaxesTaxRate> CustomCompoundTaxesTaxRateList)
        {
            this.CustomCompoundTaxesTaxRate = CustomCompoundTaxesTaxRateList;
        }
    }
}
