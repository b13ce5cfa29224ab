using System;
using System.Collections.Generic;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.ManageException;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using System.Linq.Expressions;
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Implementa la clase mánager para la entidad FiscalAcountingAccount
    /// </summary>
    public class FiscalAcountingAccountManager : RecordBase2<FiscalAcountingAccount>
    {
        /// <summary>/// Método que crea una instancia    /// </summary>
        public static FiscalAcountingAccountManager CreateInstance
        {
            // Every read builds a new manager, because the constructor is private.
            get
            {
                return new FiscalAcountingAccountManager();
            }
        }

        private FiscalAcountingAccountManager()
        {
            InitializeContext<BritevexContext>(null); 
        }

        /// <summary>
        /// NIFCatalog is loaded only by Get. GetById, GetAll and FindByExpression load only what
        /// the caller passes in objectsToInclude.
        /// </summary>
        private string[] GetDetails()
        {
            return new[] { "NIFCatalog" };
        }

        #region Endpoints

        /// <summary>
        /// Crea un registro
        /// </summary>
        /// <param name="param"></param>
        public CreateFiscalAcountingAccountResult Create(CreateFiscalAcountingAccountParams param)
        {
            base.Create(param.FiscalAcountingAccount);

            return new CreateFiscalAcountingAccountResult();
        }

        /// <summary>
        /// Actualiza registro
        /// </summary>
        /// <param name="param"></param>
        public UpdateFiscalAcountingAccountResult Update(UpdateFiscalAcountingAccountParams param)
        {
            base.Update(param.FiscalAcountingAccount);

            return new UpdateFiscalAcountingAccountResult();
        }

        /// <summary>
        /// Obtiene los registros que coinciden con los filtros aplicados
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public GetFiscalAcountingAccountResult Get(GetFiscalAcountingAccountParams param)
        {
            // Page 1 with a page size of Int32.MaxValue makes one page hold every match. This
            // differs from the 0/0 page arguments passed by FindByExpression.
            PagingParams paging = new PagingParams()
            {
                PageNumber = 1,
                //todos los registros
                PageSize = Int32.MaxValue,
            };
            // No identityWorkID is passed here, while FindByExpression passes its own.
            List<FiscalAcountingAccount> foundRecords =
                repository.Find(param.Expression, GetDetails(),  pageNumber: paging.PageNumber, pageSize:paging.PageSize, orderParams: null);
            return new GetFiscalAcountingAccountResult() { FiscalAcountingAccount = foundRecords };
        }

        /// <summary>
        /// Elimina registros
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public DeleteFiscalAcountingAccountResult Delete(DeleteFiscalAcountingAccountParams param)
        {
            base.Delete(param.FiscalAcountingAccountIds);
            return new DeleteFiscalAcountingAccountResult();
        }

        #endregion

        #region Metodos Generales

        /// <summary>
        /// Antes de crear el registro
        /// </summary>
        /// <param name="objectsToCreate"></param>
        protected override void BeforeCreateUpdate(List<FiscalAcountingAccount> objectsToCreate)
        {
            // These hook overrides only call the base, so behaviour is that of RecordBase2 until
            // logic is added here.
            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// Despues de crear un registro
        /// </summary>
        /// <param name="objectToCreate"></param>
        protected override void AfterCreateUpdateRecord(List<FiscalAcountingAccount> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        /// Antes de eliminar un registro
        /// </summary>
        /// <param name="IdEntity"></param>
        protected override void BeforeDelete(List<Guid> IdEntity)
        {

            base.BeforeDelete(IdEntity);
        }

        /// <summary>
        /// Despues de eliminar un registro
        /// </summary>
        /// <param name="IdEntity"></param>
        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        ///<Summary>Permite obtener un registro de la entidad FiscalAcountingAccount por su Id</Summary>
        public override FiscalAcountingAccount GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        ///<Summary>Permite obtener todos los registros de la entidad FiscalAcountingAccount paginados</Summary>
        public override List<FiscalAcountingAccount> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        ///<Summary>Permite obtener los registros de la endidad FiscalAcountingAccount de acuerdo a una expresión</Summary>
        public List<FiscalAcountingAccount> FindByExpression(Expression<Func<FiscalAcountingAccount, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.repository.Find<FiscalAcountingAccount>(expression, objectsToInclude, 0, 0, null, identityWorkID); 
        }

        #endregion

        #region Metodos ayuda

        ///<summary>
        ///Regrsa el nombre del repositorio.
        /// </summary>
        protected override string GetRepositoryName()
        {
            // The fixed name is handed to RecordBase2 through this override, so it must match the
            // repository meant for FiscalAcountingAccount.
            return "FiscalAcountingAccountRepository";
        }

        #endregion
    }
}
