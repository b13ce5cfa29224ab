using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Schema.Constants;
using QuabeTix.CommonEntities.Schema.Validator;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// abstraccion base de unit of measure
    /// </summary>
    /// <typeparam name="T">generico que puede ser general o particular</typeparam>
    public abstract class UnitOfMeasureBaseManager<T> : RecordBase2<T> where T : UnitOfMeasureBase
    {
        #region Public methods

        /// <summary>
        /// Creates unit of measure
        /// </summary>
        /// <param name="toCreate">Parameters required to create</param>
        /// <returns><see cref="CreateUnitOfMeasureResult" /></returns>
        public CreateUnitOfMeasureResult<T> Create(CreateUnitOfMeasureParams<T> toCreate)
        {
            try
            {
                foreach (T unitOfMeasure in toCreate.UnitOfMeasure)
                {
                    ValidateParams(unitOfMeasure, toCreate.IdentityWorkID);
                }

                // This overload takes the list and the work ID, so it goes to the RecordBase2
                // path, not back into this method.
                Create(toCreate.UnitOfMeasure, toCreate.IdentityWorkID);

                return new CreateUnitOfMeasureResult<T>();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Updates unit of measure
        /// </summary>
        /// <param name="toUpdate">Parameters required to update the unit of measure</param>
        /// <returns><see cref="UpdateUnitOfMeasureResult" /></returns>
        public UpdateUnitOfMeasureResult<T> Update(UpdateUnitOfMeasureParams<T> toUpdate)
        {
            try
            {
                foreach (T unitOfMeasure in toUpdate.UnitOfMeasure)
                {
                    ValidateParams(unitOfMeasure, toUpdate.IdentityWorkID);
                }

                Update(toUpdate.UnitOfMeasure, toUpdate.IdentityWorkID);

                return new UpdateUnitOfMeasureResult<T>();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Gets a <see cref="UnitOfMeasureBase" /> by its <see cref="UnitOfMeasureBase.ID" />
        /// </summary>
        /// <param name="searchParams">parameters to get the unit of measure</param>
        /// <returns>Unit of measure requested</returns>
        public GetUnitOfMeasureResult<T> Get(GetUnitOfMeasureParams<T> searchParams)
        {
            // Returns every match in a list, which may be empty; no single-item or not-found check
            // is made here.
            List<T> unitOfMeasures = Find(searchParams.Expression, identityWorkID: searchParams.IdentityWorkID);

            return new GetUnitOfMeasureResult<T>{ UnitOfMeasure = unitOfMeasures};
        }

        /// <summary>
        /// delete unit of measure
        /// </summary>
        /// <param name="toDelete">Parameters required to delete the unit of measure</param>
        /// <returns><see cref="DeleteUnitOfMeasureResult" /></returns>
        public DeleteUnitOfMeasureResult<T> Delete(DeleteUnitOfMeasureParams toDelete)
        {
            // Not wrapped in try/catch, so exceptions from the base Delete reach the caller with
            // their own type.
            Delete(toDelete.UnitOfMeasureIds, toDelete.IdentityWorkID);

            return new DeleteUnitOfMeasureResult<T>();
        }

        #endregion

        #region LOCAL METHODS

        /// <summary>
        /// CustomBeforeCreate
        /// </summary>
        /// <param name="objectsToCreate">objeto a crear</param>
        protected override void BeforeCreateUpdate(List<T> objectsToCreate)
        {
            // The validator sees the whole batch at once, before the base hook runs. Failing items
            // therefore stop the base work for every item.
            ValidateUnitOfMeasureParams<T> parameters = new ValidateUnitOfMeasureParams<T>(objectsToCreate);
            UnitOfMeasureValidator<T>.ValidateCreationUpdateFields(parameters);
            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// Despues de crear/actualizar el registro
        /// </summary>
        /// <param name="objectToCreate">Objeto a crear</param>
        protected override void AfterCreateUpdateRecord(List<T> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        /// Antes de eliminarlo de la BD
        /// </summary>
        /// <param name="IdEntity">lista de ids de las entidades a eliminar</param>
        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        /// <summary>
        /// Despues de eliminarlo de la BD
        /// </summary>
        /// <param name="IdEntity">lista de ids de las entidades a eliminar</param>
        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        /// <summary>
        /// Obtiene la entidad por el id identificador
        /// </summary>
        /// <param name="IdEntity">Id de la entidad</param>
        /// <param name="objectsToInclude">Las propiedades que se incluiran en el query</param>
        /// <param name="identityWorkID">identityWorkID de la peticion</param>
        /// <returns>regresa la entidad solicitada</returns>
        public override T GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene la lista de objetos de la entidad
        /// </summary>
        /// <param name="paging">ParametrosRequeridos de paginación</param>
        /// <param name="objectsToInclude">Les objetos que se incluieran en la busqueda</param>
        /// <param name="identityWorkID">identityWorkID de la peticion</param>
        /// <returns>Lista de objetos de la entidad</returns>
        public override List<T> GetAll(LanvoDor.Common.Base.Schema.Parameters.Base.PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Realiza la busqueda por expression
        /// </summary>
        /// <param name="expression">expression</param>
        /// <param name="objectsToInclude">objectos a incluir</param>
        /// <param name="identityWorkID">identityWorkID</param>
        /// <returns>regresa la lista de la entidad solicitada</returns>
        public List<T> FindByExpression(System.Linq.Expressions.Expression<Func<T, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Asigna el nombre del repositorio a usarse
        /// </summary>
        /// <returns>nombre del repositorio</returns>
        protected override string GetRepositoryName()
        {
            // Constant for every T, so general and particular units resolve to the same repository
            // name.
            return "UnitOfMeasureRepository";
        }

        /// <summary>
        /// Validates the fields of the unit of measure
        /// </summary>
        /// <param name="UnitOfMeasure"><see cref="UnitOfMeasureBase" /></param>
        protected virtual void ValidateParams(T UnitOfMeasure, Guid identityWorkID)
        {
        }

        #endregion
    }
}
