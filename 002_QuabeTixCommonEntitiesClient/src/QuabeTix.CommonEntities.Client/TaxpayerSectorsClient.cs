using System;
using System.Linq.Expressions;
using Serialize.Linq.Nodes;
using LanvoDor.Common.Config;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Proxy;
using LanvoDor.Common.Library.Public;
using Serialize.Linq.Serializers;
using Serialize.Linq.Interfaces;
using LanvoDor.LocalStorage.Common;

namespace QuabeTix.CommonEntities.Client
{
	/// <summary>
	/// TaxpayerSectors Client
	/// </summary>
	public partial class TaxpayerSectorsClient : ITaxpayerSectorsClient
	{
		#region Private Members
		
		/// <summary>
		/// Set once in the constructor; Get goes to it.
		/// </summary>
		private ITaxpayerSectorsClient clientAdapter = null;
		
		#endregion
		#region Public Methods

		/// <summary>
		/// TaxpayerSectors Client constructor
		/// </summary>
		public TaxpayerSectorsClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
		{
			// Unlike the other clients, this one defaults to Local, so passing only the header
			// uses the in-process manager.
			clientAdapter = ClientAdapterFactory.GetInstance<ITaxpayerSectorsClient>(GetType(), authorizationHeader, clientadapter);
		}

		/// <summary>
		/// TaxpayerSectors GenerateObject method
		/// </summary>
		public Schema.TaxpayerSectors GenerateTaxpayerSectorsObject()
		{
			Schema.TaxpayerSectors taxpayerSectors = new Schema.TaxpayerSectors();
			taxpayerSectors.ID = Guid.NewGuid();
			// Stamped in UTC at generation time, not when the object is saved.
			taxpayerSectors.CreationDate = DateTime.UtcNow;
			// Fixed literals, so generated objects differ only by ID and CreationDate.
			taxpayerSectors.Description = "Ex32ab693ecab942a0b9cba52cf3527eae";
			taxpayerSectors.Name = "Ex83e7e330937b421d97ab60c139a1ea47";
			// StatusID is a byte, so the enum value is cast. Every generated object starts as
			// Active.
			taxpayerSectors.StatusID = (byte)(Schema.StatusTaxpayerSector.Active);
			return taxpayerSectors;
		}

		/// <summary>
		/// M칠todo para obtener los sectores fiscales
		/// </summary>
		/// <param name="expression">La expresion con loq ue se desean filtrar los sectores fiscales</param>
		/// <param name="identityWorkID">El id del usuario que esta haciendo el request</param>
		/// <returns>Retorna la lista de las nacionalidades que cumplen con los match de la busqueda </returns>
		[Cache.Cache]
		public Schema.GetTaxpayerSectorsResult Get(Expression<Func<Schema.TaxpayerSectors, bool>> expression, Guid identityWorkID)
		{
			// The adapter's result is returned unchanged.
			return clientAdapter.Get(expression, identityWorkID);
		}
		#endregion //Public Methods
	}
}
