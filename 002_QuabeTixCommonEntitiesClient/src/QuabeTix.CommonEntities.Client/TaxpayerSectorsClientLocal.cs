using System;
using System.Linq.Expressions;
using System.Collections.Generic;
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
    /// TaxpayerSectors Client
    /// </summary>
    public class TaxpayerSectorsClientLocal : ITaxpayerSectorsClient
	{
		#region LocalClient
		private string _authorizationHeader = string.Empty;

		/// <summary>
		/// TaxpayerSectors Client constructor
		/// </summary>
		public TaxpayerSectorsClientLocal(string authorizationHeader)
		{
			_authorizationHeader = authorizationHeader;
 		}
		#endregion

		#region ITaxpayerSectorsClient
		/// <summary>
		/// M칠todo para crear en la base de datos aquellos sectores fiscales que cumple el request enviado
		/// </summary>
		/// <param name="toCreate">la lista de los sectores fiscales que se quieres obtener</param>
		/// <param name="identityWorkID">El id del usuario que esta haciendo el request</param>
		/// <returns>Retorna la lista sectores fiscales que se intentaron a침adir y el resultado de cada proceso. </returns>
		public Schema.CreateTaxpayerSectorsResult Create(List<Schema.TaxpayerSectors> toCreate, Guid identityWorkID)
		{
            // Each operation creates its own manager and disposes it at the end of the using
            // block, so no manager state carries from one call to the next.
            using (var taxpayersectorsmanager = TaxpayerSectorsManager.CreateInstance)
            {
                // The caller's list is passed as given. Empty or null lists are not checked here,
                // so how they are handled is up to the manager.
                var parameters = new Schema.CreateTaxpayerSectorsParams
                {
                    TaxpayerSectors = toCreate,
                    IdentityWorkID = identityWorkID
                };

                // The result reports the outcome for each item, so a partial failure does not have
                // to surface as an exception here.
                var result = taxpayersectorsmanager.Create(parameters);
                return result;
            }
		}

		/// <summary>
		/// M칠todo para actualizar en la base de datos aquellos sectores fiscales que cumpla el request enviado
		/// </summary>
		/// <param name="toUpdate">la lista de los sectores fiscales que se quieres obtener</param>
		/// <param name="identityWorkID">El id del usuario que esta haciendo el request</param>
		/// <returns>Retorna la lista sectores fiscales que se intentaron actualizar con su resultado</returns>
		public Schema.UpdateTaxpayerSectorsResult Update(List<Schema.TaxpayerSectors> toUpdate, Guid identityWorkID)
		{
            // A separate manager for the update, disposed when the block ends, including on
            // exceptions.
            using (var taxpayersectorsmanager = TaxpayerSectorsManager.CreateInstance)
            {
                var parameters = new Schema.UpdateTaxpayerSectorsParams
                {
                    TaxpayerSectors = toUpdate,
                    IdentityWorkID = identityWorkID
                };

                // Returns the per-item update outcome from the manager unchanged.
                var result = taxpayersectorsmanager.Update(parameters);
                return result;
            }
		}

		/// <summary>
		/// M칠todo para obtener los sectores fiscales
		/// </summary>
		/// <param name="expression">La expresion con loq ue se desean filtrar los sectores fiscales</param>
		/// <param name="identityWorkID">El id del usuario que esta haciendo el request</param>
		/// <returns>Retorna la lista de las sectores fiscale que cumplen con los match de la busqueda </returns>
		public Schema.GetTaxpayerSectorsResult Get(Expression<Func<Schema.TaxpayerSectors, bool>> expression, Guid identityWorkID)
		{
            // Get also uses a per-call manager here, unlike the StateManager.Instance pattern.
            using (var taxpayersectorsmanager = TaxpayerSectorsManager.CreateInstance)
            {
                // The expression is forwarded as an object, without serializing or checking it.
                var parameters = new Schema.GetTaxpayerSectorsParams
                {
                    Expression = expression,
                    IdentityWorkID = identityWorkID
                };

                var result = taxpayersectorsmanager.Get(parameters);
                return result;
            }
		}

		/// <summary>
		/// M칠todo para eliminar los sectores fiscales que el usaurio diga.
		/// </summary>
		/// <param name="toDelete">La lista de identificadores de los sectores fiscales que se quieren eliminar</param>
		/// <param name="identityWorkID">El id del usuario que esta haciendo el request</param>
		/// <returns>Retorna la lista de los sectores fiscales que se eliminaron con el resultado de la operaci칩n</returns>
		public Schema.DeleteTaxpayerSectorsResult Delete(List<Guid> toDelete, Guid identityWorkID)
		{
            // Deletion is by ID list, not by entity objects. Duplicate or unknown IDs are passed
            // through for the manager to handle.
            using (var taxpayersectorsmanager = TaxpayerSectorsManager.CreateInstance)
            {
                var parameters = new Schema.DeleteTaxpayerSectorsParams
                {
                    TaxpayerSectorsIds = toDelete,
                    IdentityWorkID = identityWorkID
                };

                // The per-item delete outcome is returned unchanged, and the manager is disposed
                // after it is obtained.
                var result = taxpayersectorsmanager.Delete(parameters);
                return result;
            }
		}
		#endregion //ITaxpayerSectorsClient
	}
}
