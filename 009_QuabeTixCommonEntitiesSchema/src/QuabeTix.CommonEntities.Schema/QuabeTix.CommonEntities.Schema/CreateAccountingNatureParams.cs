/*
 * Request contract that holds the accounting natures to create as one serialized list.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateAccountingNatureParams

    {

        [DataMember()]

        public List<AccountingNature> AccountingNature { get; set; }
    }
}
