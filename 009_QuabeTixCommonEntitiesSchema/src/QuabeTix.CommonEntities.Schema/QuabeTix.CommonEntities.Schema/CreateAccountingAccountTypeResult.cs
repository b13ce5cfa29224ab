/*
 * Empty reply for account type creation, marked both Serializable and DataContract, with no
 * members.
 */
using System;





using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [Serializable()]

    [DataContract()]

    public class CreateAccountingAccountTypeResult

    {



    }
}
