using LanvoDor.Common.Library.Public;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Validator;
using QuabeTix.CommonEntities.Validator.Params_Results;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Clase constructura para la administracion de SnapshotSuscriptions.
    /// </summary>
    public class SnapshotSuscriptionManager : RecordBase2<SnapshotSuscription>
    {

        #region Miembros de instancia.

        /// <summary>
        /// Propiedad para obtener la instancia de SnapshotSuscriptionManager.
        /// </summary>
        public static SnapshotSuscriptionManager CreateInstance
        {
            get
            {
                // Each access builds a new manager, so no instance state is shared between
                // callers.
                return new SnapshotSuscriptionManager();
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        private SnapshotSuscriptionManager()
        {
            //Inicializamos el contexto de datos
            InitializeContext<BritevexContext>();
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Crea un registro de SnapshotSuscription.
        /// </summary>
        /// <param name="createSnapshotSuscriptionParams">Parámetros de crear SnapshotSuscriptions</param>
        /// <returns>Resultado de creacion SnapshotSuscriptions.</returns>
        public CreateSnapshotSuscriptionResult Create(CreateSnapshotSuscriptionParams createSnapshotSuscriptionParams)
        {

            // BeforeCreateUpdate validates the list before the write, so an invalid list never
            // reaches the repository. The repository is called directly, so no after-hook runs on
            // create, unlike Update.
            List<SnapshotSuscription> objectsToCreate = createSnapshotSuscriptionParams.SnapshotSuscription;

            //Llamamos al metodo previo a la creacion
            BeforeCreateUpdate(objectsToCreate);

            //Llamamos al DAO para hacer la creacion
            this.repository.Create(objectsToCreate);

            return new CreateSnapshotSuscriptionResult();
        }

        /// <summary>
        /// Actualiza un registro de SnapshotSuscription.
        /// </summary>
        /// <param name="parameters">Parámetros de actualizar SnapshotSuscriptions</param>
        /// <returns>Resultado de actualizar SnapshotSuscriptions.</returns>
        public UpdateSnapshotSuscriptionResult Update(UpdateSnapshotSuscriptionParams parameters)
        {

            // The order matches Create: validate, then write. The after-hook runs only once the
            // write has returned without an exception.
            List<SnapshotSuscription> objectsToCreate = parameters.SnapshotSuscription;

            //Llamamos al metodo previo a la actualizacion
            BeforeCreateUpdate(objectsToCreate);

            //Llamamos al DAO para hacer la actualizacion
            try
            {
                // Storage errors are translated below. An exception thrown inside one catch block
                // is not caught again by the later catch clause.
                this.repository.Update(objectsToCreate);

            }
            catch (LocalStorageException exception)
            {
                // Storage error code 202 is reported as the update-of-non-existent-subscription
                // error, with the serialized parameters attached.
                if (exception.ErrorCode == 202)
                {
                    BaseException exceptionThrown = new SnapshotSuscriptionException(ExceptionConstants.ERROR_CODE_SNAPSHOT_SUSCRIPTION_UPDATE_NON_EXISTENT,
                        string.Empty, ExceptionConstants.MSG_ERROR_SNAPSHOT_SUSCRIPTION_UPDATE_NON_EXISTENT, exception);
                    ManagerException.Throw<SnapshotSuscriptionException>(exceptionThrown, JsonSerializer.SerializeObject(parameters));
                }
                // Any other storage error is rethrown unchanged, keeping its original stack trace.
                throw;
            }
            catch (Exception exception)
            {
                // Every exception that is not a LocalStorageException is wrapped as a
                // SnapshotSuscriptionException, with the serialized parameters attached.
                ManagerException.Throw<Exception, SnapshotSuscriptionException>(MethodInfo.GetCurrentMethod(), exception,
                                ExceptionConstants.ERROR_CODE_SNAPSHOT_DELETE_GENERIC, JsonSerializer.SerializeObject(parameters));
            }

            //Llamamos al metodo posterior a la actualizacion
            AfterCreateUpdate(objectsToCreate);

            return new UpdateSnapshotSuscriptionResult();
        }

        /// <summary>
        /// Obtiene el detalle de un registro de SnapshotSuscriptions.
        /// </summary>
        /// <param name="parameters">Parámetros de obtener SnapshotSuscriptions por id.</param>
        /// <returns>Resultado de obtener el detalle de un registro SnapshotSuscriptions.</returns>
        public GetSnapshotSuscriptionByIdResult GetById(GetSnapshotSuscriptionByIdParams parameters)
        {
            GetSnapshotSuscriptionByIdResult getSnapshotSuscriptionByIdResult = new GetSnapshotSuscriptionByIdResult();

            getSnapshotSuscriptionByIdResult.SnapshotSuscription= GetById(parameters.IdEntity, GetDetail(parameters.IncludeDetail));

            return getSnapshotSuscriptionByIdResult;
        }

        /// <summary>
        /// Obtiene la lista de registros de SnapshotSuscriptions.
        /// </summary>
        /// <param name="parameters">Parámetros de obtener todos los SnapshotSuscriptions.</param>
        /// <returns>Resultado de obtener todos los SnapshotSuscriptions.</returns>
        public GetAllSnapshotSuscriptionResult GetAll(GetAllSnapshotSuscriptionParams parameters)
        {
            GetAllSnapshotSuscriptionResult getAllSnapshotSuscriptionResult = new GetAllSnapshotSuscriptionResult();

            // With no paging, the overload without paging parameters is used; otherwise only the
            // requested page is read.
            if (parameters.paging == null)
            {
                getAllSnapshotSuscriptionResult.SnapshotsSuscriptions = GetAll(GetDetail(parameters.IncludeDetail));
            }
            else
            {
                getAllSnapshotSuscriptionResult.SnapshotsSuscriptions = GetAll(parameters.paging, GetDetail(parameters.IncludeDetail));
            }

            return getAllSnapshotSuscriptionResult;
        }

        /// <summary>
        /// Elimina un SnapshotSuscriptions.
        /// </summary>
        /// <param name="parameters">Parámetros de eliminar SnapshotSuscriptions</param>
        /// <returns>Resultado de eliminar el SnapshotSuscriptions.</returns>
        public DeleteSnapshotSuscriptionResult Delete(DeleteSnapshotSuscriptionParams parameters)
        {
            try
            {
                // The argument is a List<Guid>, so this calls the inherited list-based Delete, not
                // this method.
                Delete(parameters.SnapshotSuscriptionIds);
            }
            catch (LocalStorageException exception)
            {
                // Storage error code 209 is reported as the delete-of-non-existent-subscription
                // error. Other errors follow the same rethrow and wrap rules as Update.
                if (exception.ErrorCode == 209)
                {
                    BaseException exceptionThrown = new SnapshotSuscriptionException(ExceptionConstants.ERROR_CODE_SNAPSHOT_SUSCRIPTION_DELETE_NON_EXISTENT,
                        string.Empty, ExceptionConstants.MSG_ERROR_SNAPSHOT_SUSCRIPTION_DELETE_NON_EXISTENT, exception);

                    ManagerException.Throw<SnapshotSuscriptionException>(exceptionThrown, JsonSerializer.SerializeObject(parameters));
                }
                throw;
            }
            catch (Exception exception)
            {
                ManagerException.Throw<Exception, SnapshotSuscriptionException>(MethodInfo.GetCurrentMethod(), exception,
                                ExceptionConstants.ERROR_CODE_SNAPSHOT_DELETE_GENERIC, JsonSerializer.SerializeObject(parameters));
            }

            return new DeleteSnapshotSuscriptionResult();
        }

        #endregion

        #region Métodos Heredados

        /// <summary>
        /// Previo a crear el registro.
        /// </summary>
        /// <param name="objectsToCreate">Registro a crear.</param>
        protected override void BeforeCreateUpdate(List<QuabeTix.CommonEntities.Schema.SnapshotSuscription> objectsToCreate)
        { 
            //Validamos los campos de las SnapshotSuscriptions.
            ValidateSnapshotSuscriptionParams validateParams = new ValidateSnapshotSuscriptionParams
            {
                SnapshotSuscriptions = objectsToCreate
            };
            // Field validation runs before the base hook, so a failure stops the create or update
            // before any write.
            SnapshotSuscriptionValidator.ValidateCreationFields(validateParams);

            //Llamamos al metodo padre
            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// Posterior crear el registro.
        /// </summary>
        /// <param name="objectToCreate">Registro a crear.</param>
        protected override void AfterCreateUpdateRecord(List<QuabeTix.CommonEntities.Schema.SnapshotSuscription> objectToCreate) 
        { 
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        /// Previo a eliminar el registro
        /// </summary>
        /// <param name="IdEntity">Id del registro a eliminar.</param>
        protected override void BeforeDelete(List<Guid> IdEntity) 
        { 
            base.BeforeDelete(IdEntity);
        }

        /// <summary>
        /// Posterior a eliminar el registro
        /// </summary>
        /// <param name="IdEntity">Id del registro a eliminar.</param>
        protected override void AfterDelete(List<Guid> IdEntity) 
        { 
            base.AfterDelete(IdEntity);
        }

        /// <summary>
        /// Obtiene un SnapshotSuscriptions por su identificador.
        /// </summary>
        /// <param name="IdEntity">Identificador de SnapshotSuscriptions.</param>
        /// <param name="objectsToInclude">Sub registros a incluir en el SnapshotSuscriptions.</param>
        /// <returns>SnapshotSuscriptions.</returns>
        public override SnapshotSuscription GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid)) 
        { 
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene una lista paginada de SnapshotSuscripciones.
        /// </summary>
        /// <param name="paging">Información de paginación.</param>
        /// <param name="objectsToInclude">Sub registros a incluir en el SnapshotSuscriptions.</param>
        /// <returns>Lista paginada de SnapshotSuscripciones.</returns>
        public override List<SnapshotSuscription> GetAll ( PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// The expression is applied as given; no status filter is added.
        /// </summary>
        public List<SnapshotSuscription> FindByExpression(Expression<Func<SnapshotSuscription, bool>> expression, string[] objectsToInclude = null)
        {
            return repository.Find(expression, objectsToInclude);
        }

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Obtiene el vector con los datos del detalle.
        /// </summary>
        /// <param name="includeDetail">Indica si incluye el detalle.</param>
        /// <returns>vector con los datos del detalle.</returns>
        private static string[] GetDetail(bool includeDetail)
        {
            string[] objectsToInclude = null;

            return objectsToInclude;
        }

        /// <summary>
        /// Obtiene el nombre del repositorio que implementa los metodos para acceso a la BD.
        /// </summary>
        /// <returns>Regresa el nombre del repositorio a utilizar.</returns>
        protected override string GetRepositoryName()
        {
            return "SnapshotSuscriptionRepository";
        }

        #endregion
    }
}
