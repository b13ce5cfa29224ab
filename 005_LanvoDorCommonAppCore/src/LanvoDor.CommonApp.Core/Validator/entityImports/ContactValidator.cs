/*
 * Wraps the contact list that ContactValidator checks for emptiness and null elements and then
 * runs policies on.
 */
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    using Schema;
    
    public class ValidateContactParams
    {
        public List<BaseContact> Contact { get; set; }

        public ValidateContactParams(List<BaseContact> ContactList)
        {
            this.Contact = ContactList;
        }
    }
}
