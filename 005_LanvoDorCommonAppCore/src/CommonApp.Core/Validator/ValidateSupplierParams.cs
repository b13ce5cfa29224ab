/*
 * Carries the inputs for SupplierValidator: stored suppliers, incoming suppliers and known banks,
 * plus ThrowException, which defaults to true in both constructors. The parameterless constructor
 * leaves all three lists null.
 */
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    public class ValidateSupplierParams
    {
        public bool ThrowException { get; set; } = true;
        public ValidateSupplierParams()
        {
        }
        public ValidateSupplierParams(List<Supplier> supplierListDB, List<Supplier> supplierList, 
            List<Bank> banks, bool throwException = true)
        {
            SupplierListDB = supplierListDB;
            SupplierList = supplierList;
            Banks = banks;
            ThrowException = throwException;
        }

        public List<Supplier> SupplierListDB { get; set; }
        public List<Supplier> SupplierList { get; set; }
        public List<Bank> Banks { get; set; }
    }
}
