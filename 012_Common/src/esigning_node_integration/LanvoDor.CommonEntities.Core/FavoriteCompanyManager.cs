using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Implementa la clase mánager para la entidad FavoriteCompany
    /// </summary>
    public class FavoriteCompanyManager : RecordBase2<FavoriteCompany>
    {
        /// <summary>/// Método que crea una instancia    /// </summary>
        public static FavoriteCompanyManager CreateInstance
        {
            // Every read builds a new manager, because the constructor is private.
            get
            {
                return new FavoriteCompanyManager();
            }
        }

        private const string ERROR_MSG_DUPLICATE_ITEMS = "No se puede agregar el elemento {0}, debido a que ya se encuentra registrada una coincidencia con (InstanceID, user, ServiceID).";
        private const string ERROR_MSG_NOTEXISTINGID_UPDATE = "Uno o más Ids no se encuentran registrados en la base de datos";

        private FavoriteCompanyManager()
        {
            InitializeContext<BritevexContext>(null); 
        }
        

        #region Endpoints


        /// <summary>
        ///     Maneja los datos para crear un nuevo registro en la tabla CompanyFavorite, recibe como param los datos del favorito
        /// </summary>
        /// <param name="param"></param>
        public CreateFavoriteCompanyResult Create(CreateFavoriteCompanyParams param)
        {
            ValidateFavoriteCompanyParams validateParams = new ValidateFavoriteCompanyParams();
            validateParams.FavoriteCompanies = param.FavoriteCompany;
            base.Create(param.FavoriteCompany);
            
            return new CreateFavoriteCompanyResult();
        }

        /// <summary>
        ///     Maneja los datos para actualizar los registros existentes en la tabla CompanyFavorite, recibe como param los datos del favorito
        /// </summary>
        /// <param name="param"></param>
        public UpdateFavoriteCompanyResult Update(UpdateFavoriteCompanyParams param)
        {
            if (param != null)
            {
                // Select is deferred, so the IDs are read from the parameter list when the query
                // runs.
                IEnumerable<Guid> guisToUpdate = param.FavoriteCompany.Select(p => p.ID);

                // Only active records count as existing, so an ID whose record is inactive makes
                // the counts differ and fails the update.
                Expression<Func<FavoriteCompany, bool>> expression = e => guisToUpdate.Contains((Guid)e.ID) && e.Active == true;

                // Every ID is looked up under the company of the first item, whatever company the
                // other items carry.
                List<FavoriteCompany> foundRecords =
	                repository.Find(expression, null, pageNumber: 0, pageSize: 0, orderParams: null,
		                identityWorkID: param.FavoriteCompany.FirstOrDefault().company);

                // A repeated ID in the input breaks the match. The same ID sent twice gives 2
                // requested and at most 1 found, so it throws.
                if (foundRecords.Count != param.FavoriteCompany.Count)
                {
                    // This is a plain Exception, not a FavoriteCompanyException with an error
                    // code.
                    throw new Exception(ERROR_MSG_NOTEXISTINGID_UPDATE);
                }
            }

            base.Update(param.FavoriteCompany);
            
            return new UpdateFavoriteCompanyResult();
        }

        /// <summary>
        ///     Obtien los registros que pasan por el filtro de los parámetros seleccionados
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GetFavoriteCompanyResult Get(GetFavoriteCompanyParams param)
        {
            GetFavoriteCompanyResult getFavoriteCompanyResult = new GetFavoriteCompanyResult();
            getFavoriteCompanyResult.FavoriteCompany = repository.Find(param.Expression);

            return getFavoriteCompanyResult;
        }

        #endregion

        #region Metodos Generales
        /// <summary>
        /// Se cambia el comportamiento del BeforeCreateUpdate para poder realizar la validación de duplicados.
        /// </summary>
        /// <param name="objectsToCreate"></param>
        protected override void BeforeCreateUpdate(List<FavoriteCompany> objectsToCreate)
        {
            // The in-batch checks (nulls, empty Guids, repeated keys) run before the per-item
            // database queries, so a bad list fails without hitting the repository.
            ValidateFavoriteCompanyParams validateParams = new ValidateFavoriteCompanyParams { FavoriteCompanies = objectsToCreate };
            FavoriteCompanyValidator.ValidateCreationFields(validateParams);
            ValidateDuplicates(validateParams);
            base.BeforeCreateUpdate(objectsToCreate);
        }


        /// <summary>
        /// Realiza la validación de duplicados.
        /// </summary>
        /// <param name="parameters"></param>
        private void ValidateDuplicates(ValidateFavoriteCompanyParams parameters)
        {
            // One repository query runs per item, and the loop stops at the first item that
            // already has a stored match.
            parameters.FavoriteCompanies.ForEach(item =>
            {

                // e.ID != item.ID leaves out the record itself, so saving a record with the same
                // key does not clash with its own stored row.
                Expression<Func<FavoriteCompany, bool>> expression = e => e.InstanceId == item.InstanceId && e.ServiceId == item.ServiceId && e.user == item.user && e.ID != item.ID;

                List<FavoriteCompany> foundRecords = repository.Find(
                expression,
                null,
                pageNumber: 0,
                pageSize: 0,
                orderParams: null,
                identityWorkID: item.company
                );
                // Any match raises code 7003, with the item's ID in the message.
                if (foundRecords.Count() > 0)
                {
                    // Si ya existe un registro lanza exception 
                    ManagerException.Throw<FavoriteCompanyException>(MethodBase.GetCurrentMethod(), string.Format(ERROR_MSG_DUPLICATE_ITEMS, item.ID), ERROR_CODE_DUPLICATE_ITEM_DB);
                }
            });

        }
        /// <summary>
        /// Se cambia el comportamiento del BeforeDelete para realizar las validaciones para borrado.
        /// </summary>
        /// <param name="IdEntity"></param>
        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            // With an empty name the message adds nothing after its base text. A null or empty ID
            // list, or a null ID, is rejected with 7001 before the base delete runs.
            BaseValidator.ValidateList(IdEntity, string.Empty);
            base.BeforeDelete(IdEntity);
        }
        /// <summary>
        /// Depués de guardar el favorito.
        /// </summary>
        /// <param name="objectToCreate"></param>
        protected override void AfterCreateUpdateRecord(List<FavoriteCompany> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        ///  <Summary>Permite obtener un registro de la entidad FavoriteCompany por su Id</Summary>
        /// </summary>
        /// <param name="IdEntity"></param>
        /// <param name="objectsToInclude"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public override FavoriteCompany GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// <Summary>Permite obtener todos losregistros de la entidad FavoriteCompany paginados</Summary>
        /// </summary>
        /// <param name="paging"></param>
        /// <param name="objectsToInclude"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public override List<FavoriteCompany> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        ///<Summary>/// Permite obtener los registros de la endidad FavoriteCompany de acuerdo a una expresión /// </Summary>
        /// <param name="expression"></param>
        /// <param name="objectsToInclude"></param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public List<FavoriteCompany> FindByExpression(Expression<Func<FavoriteCompany, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.repository.Find<FavoriteCompany>(expression, objectsToInclude, 0, 0, null, identityWorkID);
        }



        /// <summary>
        ///     Maneja los datos para actualizar los registros existentes en la tabla CompanyFavorite, recibe como param los datos de los registros a eliminar
        /// </summary>
        /// <param name="param"></param>
        public DeleteFavoriteCompanyResult Delete(DeleteFavoriteCompanyParams param)
        {
            base.Delete(param.FavoriteCompanyIds);
            return new DeleteFavoriteCompanyResult();
        }

        ///<summary>
        ///Regrsa el nombre del repositorio.
        /// </summary>
        protected override string GetRepositoryName()
        {
            // The fixed name is handed to RecordBase2 through this override, so it must match the
            // repository meant for FavoriteCompany.
            return "FavoriteCompanyRepository";
        }

        #endregion

        #region Codigos de Error
        /// <summary>
        /// Código de error a ser arrojado cuando se inserta un id duplicado en la base de datos
        /// </summary>
        public static int ERROR_CODE_DUPLICATE_ITEM_DB = 7003;


        #endregion
    }
}
