/*
 * Input for querying banks by a filter kept as an expression tree over Bank, so a LINQ provider
 * can translate it.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{
    public class GetBankParams : IdentityWorkParams
    {

        /// <summary>
        /// Filtro fijo para la consulta
        /// </summary>
        [DataMember()]
        public Expression<Func<Bank, bool>> Expression { get; set; }
    }
}
