/*
 * Input for CultureFieldRelationshipValidator: the list it checks and runs policies over. The
 * constructor stores the caller's reference rather than copying the list.
 */
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    using Schema;
    
    public class ValidateCultureFieldRelationshipParams
    {
        public List<CultureFieldRelationship> CultureFieldRelationship { get; set; }

        public ValidateCultureFieldRelationshipParams(List<CultureFieldRelationship> culturefieldrelationshipList)
        {
            this.CultureFieldRelationship = culturefieldrelationshipList;
        }
    }
}
