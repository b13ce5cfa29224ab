using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Validator;
using Newtonsoft.Json;
using QuabeTix.CommonApp.Constants;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// Manages BaseAddress records; every operation is scoped by the caller's IdentityWorkID.
    /// </summary>
    public class AddressBaseManager : RecordBase2<BaseAddress>, IAddressBaseManager
    {
        /// <summary>
        /// Instance jennerator manager
        /// </summary>
        public static AddressBaseManager Instance { get { return new AddressBaseManager(); } }

        #region Constructor
        /// <summary>
        /// Constructor del manager
        /// </summary>
        private AddressBaseManager()
        {
            InitializeContext<BritevexContext>();

        }
        #endregion Constructor

        #region Public Methods
        /// <summary>
        /// Create Address  
        /// </summary>
        public CreateAddressResult Create(CreateAddressParams toCreate)
        {
            // Every address is checked before anything is saved, so one invalid entry stops the
            // whole batch before Create runs.
            foreach (var element in toCreate.Address)
            {
                ValidateParams(element, toCreate.IdentityWorkID);
            }

            // The same IdentityWorkID used during validation scopes the save.
            Create(toCreate.Address, toCreate.IdentityWorkID);

            return new CreateAddressResult();
        }

        /// <summary>
        /// Procedimiento para actualizar una dirección
        /// </summary>
        public UpdateAddressResult Update(UpdateAddressParams toUpdate)
        {
            // As in Create, every entry is validated before the base Update runs.
            foreach (var element in toUpdate.Address)
            {
                ValidateParams(element, toUpdate.IdentityWorkID);
            }

            Update(toUpdate.Address, toUpdate.IdentityWorkID);

            return new UpdateAddressResult();
        }

        /// <summary>
        /// Procedimiento para obtener la dirección mercantil de una empresa
        /// </summary>
        public GetAddressResult Get(GetAddressParams searchParams)
        {
            // The expression goes straight to the repository, scoped by IdentityWorkID.
            var baseAddress = repository.Find(searchParams.Expression, identityWorkID: searchParams.IdentityWorkID);

            return new GetAddressResult()
            {
                Address = baseAddress
            };
        }

        public DeleteAddressResult Delete(DeleteAddressParams toDelete)
        {
            Delete(toDelete.AddressIds, toDelete.IdentityWorkID);

            return new DeleteAddressResult();
        }
        #endregion Public Methods

        #region Protected methods
        /// <summary>
        /// Va antes de crear o actualizar una Address
        /// </summary>
        /// <param name="objectsToCreate"></param>
        protected override void BeforeCreateUpdate(List<BaseAddress> objectsToCreate)
        {
            // AddressValidator checks the fields of the whole list before the base hook runs.
            var validateParams = new ValidateAddressParams(objectsToCreate);

            var validateManager = new AddressValidator();

            validateManager.ValidateCreationUpdateFields(validateParams);

            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// Ejecuta acciones después de la creación o actualización de la Address
        /// </summary>
        /// <param name="objectToCreate">Lista de Addresss creadas.</param>
        protected override void AfterCreateUpdateRecord(List<BaseAddress> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        /// Ejecuta acciones antes de la eliminación de la Address.
        /// </summary>
        /// <param name="IdEntity"></param>
        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        /// <summary>
        /// Ejecuta acciones después de la eliminación de la Address.
        /// </summary>
        /// <param name="IdEntity"></param>
        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        /// <summary>
        /// Obtiene la Address del id proporcionado.
        /// </summary>
        /// <param name="IdEntity">Id de la entidad.</param>
        /// <param name="objectsToInclude">Colección de objetos que se incluirán en la consulta, si el arreglo es igual a null, la consulta no tendrá objetos relacionados.</param>
        /// <param name="identityWorkID"></param>
        /// <returns>Entidad con relaciones.</returns>
        public override BaseAddress GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // identityWorkID is Guid.Empty when the caller omits it.
            return base.GetById(IdEntity, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Obtiene de todos los Addresss
        /// </summary>
        /// <param name="paging">Define las propiedades de paginación; número de página y el número de registros por página.</param>
        /// <param name="objectsToInclude">Colección de objetos que se incluirán en la consulta, si el arreglo es igual a null, la consulta no tendrá objetos relacionados.</param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public override List<BaseAddress> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Get all Address by expression.
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="objectsToInclude"></param>
        /// <returns></returns>
        public List<BaseAddress> FindByExpression(Expression<Func<BaseAddress, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = default)
        {
            
            // objectsToInclude and identityWorkID are forwarded unchanged; identityWorkID defaults
            // to Guid.Empty.
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            // The base class receives this string as the repository name for BaseAddress.
            return "BaseAddressRepository";
        }

        #endregion Protected methods

        #region Private methods
        /// <summary>
        /// Checks run in the order ID, company, InstanceId; the first empty one throws
        /// AddressException with ERROR_CODE_NULL_EMPTY, so later fields go unreported.
        /// </summary>
        protected virtual void ValidateParams(BaseAddress address, Guid identityWorkID)
        {
            // The ID must already be set by the caller, on Create as well as on Update; Guid.Empty
            // is rejected.
            if (address.ID == Guid.Empty)
            {
                throw new AddressException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, nameof(address.ID)));
            }

            if (address.company == Guid.Empty)
            {
                // The message names the field CompanyID rather than company.
                throw new AddressException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }

            if (address.InstanceId == Guid.Empty)
            {
                throw new AddressException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }
        }

        /// <summary>
        /// Requires IdentityWorkID, InstanceID and a non-null Expression, checked in that order;
        /// the first missing one throws AddressException.
        /// </summary>
        protected void ValidateGetParams(GetAddressParams GetAddressParams)
        {
            if (GetAddressParams.IdentityWorkID == Guid.Empty)
            {
                throw new AddressException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "CompanyID"));
            }

            if (GetAddressParams.InstanceID == Guid.Empty)
            {
                throw new AddressException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "InstanceID"));
            }

            if (GetAddressParams.Expression == null)
            {
                throw new AddressException(ExceptionsConstants.ERROR_CODE_NULL_EMPTY.ToString(), String.Format(ExceptionsConstants.MSG_ERROR_NULL_EMPTY, "SerializedExpression"));

            }

        }
        #endregion Private methods
    }
}
