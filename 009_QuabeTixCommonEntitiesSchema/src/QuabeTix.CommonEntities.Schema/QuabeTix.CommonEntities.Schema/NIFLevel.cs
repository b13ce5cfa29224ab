/*
 * Entity Framework catalog entity that names a level and ties it to a required
 * AccountingAccountType; NIFCatalog entries point at these levels.
 */
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// The Entity Framework Model
    /// </summary>


    using LanvoDor.Common.Base.Schema;

    using System;




    using System.Security.Cryptography;


    using System.Security.Cryptography.X509Certificates;


    using System.Net.Http;

    using System.Web;



    using System.ComponentModel.DataAnnotations;

    using System.ComponentModel.DataAnnotations.Schema;

    using Common.Library.Public;

    using System.Runtime.Serialization;

    [Serializable]

    [DataContractAttribute]

    public class NIFLevel : CatalogEntity

    {

        /// <summary>
        /// MultilineText is a presentation hint for multi-line editing of the level text.
        /// </summary>
        [DataMemberAttribute]

        [DataType(System.ComponentModel.DataAnnotations.DataType.MultilineText)]

        public string Level { get; set; }



        /// <summary>
        /// Non-nullable Guid, so the column is NOT NULL and every level must carry an account type
        /// key.
        /// </summary>
        [DataMemberAttribute]

        [Column(TypeName = "uniqueidentifier")]

        public Guid AccountingAccountTypeID { get; set; }



        /// <summary>
        /// Virtual so Entity Framework proxies can load the account type lazily when that is
        /// enabled.
        /// </summary>
        [DataMemberAttribute]

        public virtual AccountingAccountType AccountingAccountType { get; set; }


    }

}
