/*
 * Request contract that holds the accounting account types to create, sent as one serialized list.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateAccountingAccountTypeParams

    {

        [DataMember()]

        public List<AccountingAccountType> AccountingAccountType { get; set; }
    }
}
