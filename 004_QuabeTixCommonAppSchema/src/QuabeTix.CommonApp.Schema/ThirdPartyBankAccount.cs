/*
 * Serializable bank-account entity with a name, CLABE and account number, linked to a customer. It
 * is scoped by InstanceID and built on DataEntityBase.
 */
using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    [Serializable]
    public class ThirdPartyBankAccount : DataEntityBase
    {
        [DataMember]
        public Guid InstanceID { set; get; }

        [DataMember]
        public string Name { set; get; }

        [DataMember]
        public string CLABE { set; get; }

        [DataMember]
        public string AccountNumber { set; get; }

        /// <summary>
        /// Nullable, so an account can exist without a bank reference.
        /// </summary>
        [DataMember]
        public Guid? BankID { set; get; }

        [DataMember]
        public Guid CustomerID { set; get; }

        public ThirdPartyBankAccount()
        {

        }
    }
}
