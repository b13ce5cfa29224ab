/*
 * Carries the list of type T records that BranchOfficeValidator checks and runs policies over; the
 * constructor stores the given list as is.
 */
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{

    
    public class ValidateBranchOfficeParams<T>
    {
        public List<T> BranchOffice { get; set; }

        public ValidateBranchOfficeParams(List<T> BranchOfficeList)
        {
            this.BranchOffice = BranchOfficeList;
        }
    }
}
