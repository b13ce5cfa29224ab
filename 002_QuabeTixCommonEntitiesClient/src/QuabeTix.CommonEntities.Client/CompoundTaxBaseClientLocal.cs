using System;
using System.Linq.Expressions;
using Serialize.Linq.Nodes;
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Proxy;
using LanvoDor.CommonEntities.Core;
using Serialize.Linq.Serializers;
using Serialize.Linq.Interfaces;
using LanvoDor.LocalStorage.Common;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// CompoundTaxBase Client
    /// </summary>
    public class CompoundTaxBaseClientLocal : ICompoundTaxBaseClient
	{
		#region LocalClient
		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// CompoundTaxBase Client constructor
		/// </summary>
		public CompoundTaxBaseClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
 		}
		#endregion

		#region ICompoundTaxBaseClient
		
		/// <summary>
		/// Obtener los impuestos base dependiendo de los argumentos de busqueda
		/// </summary>
		/// <param name="serializedLamdaExpression">La expresion de los argumetnos de busqueda</param>
		/// <param name="identityWorkID">El id del usaurio que hace el request</param>
		/// <returns></returns>
		public Schema.GetCompoundTaxBaseResult Get(string serializedLamdaExpression, Guid identityWorkID)
		{
            // The manager lives only for this call and is disposed when the using block ends, also
            // when Get throws.
            using (var compoundtaxbasemanager = CompoundTaxBaseManager.CreateInstance)
            {
                // The serialized expression is passed on exactly as received; it is not parsed or
                // checked here.
                var parameters = new Schema.GetCompoundTaxBaseParams
                {
                    SerializedExpression = serializedLamdaExpression,
                    IdentityWorkID = identityWorkID
                };

                // The return sits inside the using block, so disposal runs after the manager has
                // produced the result.
                var result = compoundtaxbasemanager.Get(parameters);
                return result;
            }
		}
		#endregion //ICompoundTaxBaseClient
	}
}
