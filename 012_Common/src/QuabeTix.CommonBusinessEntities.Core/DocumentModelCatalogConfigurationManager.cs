// System
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
// Nuevo modelo objetos de negocio
using QuabeTix.CommonEntities.Schema;
// Nuevo modelo capa de datos
using LanvoDor.LocalStorage.Common;
// Capa entidad de datos
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
	/// <summary>
	/// Reads DocumentModelCatalogConfiguration records through Get, GetAll and GetByID, while its
	/// own Create, Update and Delete methods throw NotSupportedException for any input.
	/// </summary>
	public class DocumentModelCatalogConfigurationManager : RecordBase2<DocumentModelCatalogConfiguration>
	{
		/// <summary>
		/// CreateInstance
		/// </summary>
		public static DocumentModelCatalogConfigurationManager CreateInstance
		{
			get
			{
				// A new manager, with its own context, is created on every read of this property.
				return new DocumentModelCatalogConfigurationManager();
			}
		}

		private DocumentModelCatalogConfigurationManager()
		{
			InitializeContext<BritevexContext>();
		}

		/// <summary>
		/// Create
		/// </summary>
		/// <param name="objectsToCreate">objectsToCreate</param>
		public void Create(
			List<DocumentModelCatalogConfiguration> objectsToCreate,
			Guid? identityWorkID = null)
		{
			// Every call throws, whatever the list or identityWorkID, so no record is written
			// through this method.
			throw new NotSupportedException("operacion no soportada");
		}

		/// <summary>
		/// Update
		/// </summary>
		/// <param name="objectsToCreate">objectsToCreate</param>
		public void Update(
			List<DocumentModelCatalogConfiguration> objectsToCreate,
			Guid? identityWorkID = null)
		{
			// Same as Create: every call throws NotSupportedException.
			throw new NotSupportedException("operacion no soportada");
		}

		/// <summary>
		/// Get
		/// </summary>
		/// <param name="searchParams">searchParams</param>
		/// <returns>GetDocumentModelConfigResult</returns>
		public GetDocumentModelConfigResult Get(GetDocumentModelConfigParams searchParams)
		{
			// The search expression goes to the repository as given, with no null check and no
			// related objects.
			var result = repository.Find(
					searchParams.Expression
					);

			GetDocumentModelConfigResult getResult = new GetDocumentModelConfigResult()
			{
				DocumentModelCatalogConfiguration = result
			};

			return getResult;
		}

		/// <summary>
		/// Get all
		/// </summary>
		/// <param name="parameters">parameters</param>
		/// <returns>GetAllDocumentModelCatalogConfigResult</returns>
		public GetAllDocumentModelCatalogConfigResult GetAll(GetAllDocumentModelCatalogConfigParams parameters)
		{
			// Passes the paging value on to the inherited paged GetAll; the resulting list is
			// wrapped without further filtering.
			var result = GetAll(parameters.Paging);

			var getAllResult = new GetAllDocumentModelCatalogConfigResult()
			{
				DocumentModelCatalogConfiguration = result
			};

			return getAllResult;
		}

		/// <summary>
		/// GetByDocumentModelID.
		/// </summary>
		/// <param name="parameters">parameters</param>
		/// <returns>GetDocumentModelCatalogConfigurationResult</returns>
		public GetDocumentConfigByIDDocumentModelResult GetByDocumentModelID(GetDocumentConfigByIDDocumentModelParams parameters)
		{
			// No repository lookup happens: the result always holds a newly built
			// DocumentModelCatalogConfiguration with default values, whatever the parameters.
			DocumentModelCatalogConfiguration lastVersion = new DocumentModelCatalogConfiguration();

			return new GetDocumentConfigByIDDocumentModelResult()
			{
				DocumentModelCatalogConfiguration = lastVersion
			};
		}

		/// <summary>
		/// GetByID
		/// </summary>
		/// <param name="parameters">parameters</param>
		/// <returns>GetDocumentModelConfigResult</returns>
		public GetByIDDocumentModelConfigResult GetByID(GetByIDDocumentModelConfigParams parameters)
		{
			// Matches on ID only; parameters.ID is captured in the expression handed to the
			// repository.
			Expression<Func<DocumentModelCatalogConfiguration, bool>> findByTraspaso = (e) => e.ID == parameters.ID;

			// FirstOrDefault gives null when no record has the ID, and the result then carries
			// null rather than an exception.
			var result = repository.Find(
					findByTraspaso
					).FirstOrDefault();

			GetByIDDocumentModelConfigResult getResult = new GetByIDDocumentModelConfigResult()
			{
				DocumentModelCatalogConfiguration = result
			};

			return getResult;
		}

		public void Delete(List<Guid> IdEntity, Guid? identityWorkID = null)
		{
			// Every call throws, so no IDs are removed through this method.
			throw new NotSupportedException("operacion no soportada");
		}

		protected override string GetRepositoryName()
		{
			return "DocumentModelCatalogConfigurationRepository";
		}
	}
}
