/*
 * Gives read access to DocumentModelCatalog records. Get takes a caller-built expression, while
 * GetByID and GetByName each build one from a single field and keep the first match. GetAll pages
 * through all records. Create, Update and Delete throw NotSupportedException for any input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
	public class DocumentModelCatalogManager : RecordBase2<DocumentModelCatalog>
	{
		/// <summary>
		/// CreateInstance.
		/// </summary>
		public static DocumentModelCatalogManager CreateInstance
		{
			get
			{
				// Each read builds a new manager, whose constructor calls InitializeContext again.
				return new DocumentModelCatalogManager();
			}
		}

		private DocumentModelCatalogManager()
		{
			InitializeContext<BritevexContext>();
		}


		/// <summary>
		/// Create
		/// </summary>
		/// <param name="objectsToCreate">objectsToCreate.</param>
		public void Create(
			List<DocumentModelCatalog> objectsToCreate,
			Guid? identityWorkID = null)
		{
			// Every call throws, so no catalog entry is created through this method.
			throw new NotSupportedException("operacion no soportada");
		}

		/// <summary>
		/// Update
		/// </summary>
		/// <param name="objectsToCreate">objectsToCreate</param>
		public void Update(
			List<DocumentModelCatalog> objectsToCreate,
			Guid? identityWorkID = null)
		{
			throw new NotSupportedException("operacion no soportada");
		}

		/// <summary>
		/// Get
		/// </summary>
		/// <param name="searchParams">searchParams</param>
		/// <returns>GetDocumentModelCatalogResult</returns>
		public GetDocumentModelCatalogResult Get(GetDocumentModelCatalogParams searchParams)
		{
			// The caller's expression is used as given, with no null check and no related objects.
			var result = repository.Find(
					searchParams.Expression
					);

			GetDocumentModelCatalogResult getResult = new GetDocumentModelCatalogResult()
			{
				DocumentModelCatalog = result
			};

			return getResult;
		}

		/// <summary>
		/// GetByID
		/// </summary>
		/// <param name="parameters">parameters</param>
		/// <returns>GetDocumentModelCatalogResult</returns>
		public GetByIDDocumentModelCatalogResult GetByID(GetByIDDocumentModelCatalogParams parameters)
		{
			// Equality on ID; the parameter object is captured by the expression.
			Expression<Func<DocumentModelCatalog, bool>> findByTraspaso = (e) => e.ID == parameters.ID;

			// If more than one record matches, the first one the repository returns is kept; with
			// none, DocumentModel is null.
			var result = repository.Find(
					findByTraspaso
					).FirstOrDefault();

			GetByIDDocumentModelCatalogResult getResult = new GetByIDDocumentModelCatalogResult()
			{
				DocumentModel = result
			};

			return getResult;
		}

		/// <summary>
		/// GetByName.
		/// </summary>
		/// <param name="parameters">parameters</param>
		/// <returns>GetDocumentModelCatalogResult</returns>
		public GetByNameDocumentModelCatalogResult GetByName(GetByNameDocumentModelCatalogParams parameters)
		{
			// Same pattern as GetByID but keyed on Name.
			Expression<Func<DocumentModelCatalog, bool>> findByTraspaso = (e) => e.Name == parameters.Name;

			// If several records share the name, only the first one returned is kept; with no
			// match, DocumentModel is null.
			var result = repository.Find(
					findByTraspaso
					).FirstOrDefault();

			GetByNameDocumentModelCatalogResult getResult = new GetByNameDocumentModelCatalogResult()
			{
				DocumentModel = result
			};

			return getResult;
		}

		/// <summary>
		/// GetAll.
		/// </summary>
		/// <param name="parameters">parameters</param>
		/// <returns>GetAllDocumentModelCatalogResult</returns>
		public GetAllDocumentModelCatalogResult GetAll(GetAllDocumentModelCatalogParams parameters)
		{
			// The paging value goes to the inherited paged GetAll, not back to this method.
			var result = GetAll(parameters.Paging);

			var getAllResult = new GetAllDocumentModelCatalogResult()
			{
				DocumentModelCatalog = result
			};

			return getAllResult;
		}

		public void Delete(List<Guid> IdEntity, Guid? identityWorkID = null)
		{
			// Every call throws NotSupportedException, so no records are deleted here.
			throw new NotSupportedException("operacion no soportada");
		}

		protected override string GetRepositoryName()
		{
			return "DocumentModelCatalogRepository";
		}

	}
}
