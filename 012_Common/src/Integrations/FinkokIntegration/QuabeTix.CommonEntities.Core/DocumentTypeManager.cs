using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
	/// <summary>
	/// Implementa la clase mánager para la entidad DocumentType
	/// </summary>
	public class DocumentTypeManager : RecordBase2<DocumentTypeBase>
	{
		/// <summary>/// Método que crea una instancia    /// </summary>
		public static DocumentTypeManager CreateInstance
		{
			get
			{
				return new DocumentTypeManager();
			}
		}

		private DocumentTypeManager()
		{
			// The context has to be set up before any repository call; every instance uses
			// BritevexContext and passes null to it.
			InitializeContext<BritevexContext>(null); 
		}

		public GetDocumentTypeResult Get(GetDocumentTypeParams searchParams)
		{
			// The page arguments are 0 and 0, as in FindByExpression, and the query is scoped by
			// searchParams.IdentityWorkID.
			List<DocumentTypeBase> foundRecords =
				repository.Find(searchParams.Expression, null, pageNumber: 0, pageSize: 0, orderParams: null, identityWorkID: searchParams.IdentityWorkID);
			return new GetDocumentTypeResult() { DocumentType = foundRecords };
		}
		
		
		///<Summary>Permite obtener un registro de la entidad DocumentType por su Id</Summary>
		public override DocumentTypeBase GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
		{
			return base.GetById(IdEntity, objectsToInclude, identityWorkID);
		}

		///<Summary>Permite obtener todos los registros de la entidad DocumentType paginados</Summary>
		public override List<DocumentTypeBase> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
		{
			return base.GetAll(paging, objectsToInclude, identityWorkID);
		}

		///<Summary>Permite obtener los registros de la endidad DocumentType de acuerdo a una expresión</Summary>
		public List<DocumentTypeBase> FindByExpression(Expression<Func<DocumentTypeBase, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
		{
			return base.repository.Find<DocumentTypeBase>(expression, objectsToInclude,0,0,null, identityWorkID); 
		}

		///<summary>
		///Regrsa el nombre del repositorio.
		/// </summary>
		protected override string GetRepositoryName()
		{
			// The fixed name is handed to RecordBase2 through this override, so it must match the
			// repository meant for DocumentType.
			return "DocumentTypeRepository";
		}
	}
}
