using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Cliente del módulo CommonApp.Core.
    /// </summary>
    public class BankClient : IBankClient
    {
        #region Propiedades

        private IBankClient clientAdapter = null;

        #endregion Propiedades
        /// <summary>
        /// Constructor general del cliente base.
        /// </summary>
        /// <param name="authorizationHeader">Header de autorización (jwt).</param>
        /// <param name="clientadapter">Especifica el modo de ejecución del cliente (proxy, local).</param>
        public BankClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // Local is the default here, as in AIClient. With Proxy, CreateBulk and UpdateImport
            // always throw NotSupportedException from BankClientProxy.
            clientAdapter = ClientAdapterFactory.GetInstance<IBankClient>(GetType(), authorizationHeader, clientadapter);
        }

        /// <summary>
        /// Builds an unsaved bank for use as a sample. ID and company are fresh random Guids, and
        /// both dates are the current UTC time. StatusID is 1 and the text fields are fixed.
        /// Nothing is written to the database.
        /// </summary>
        public QuabeTix.CommonApp.Schema.Bank GenerateBankObject()
        {
            QuabeTix.CommonApp.Schema.Bank bank = new QuabeTix.CommonApp.Schema.Bank();
            bank.ID = Guid.NewGuid();
            bank.company = Guid.NewGuid();
            bank.CreationDate = DateTime.UtcNow;
            bank.Description = "Exb1252a5b6c814428b1a26c3e16ea9e61";
            bank.Name = "Exe14b717127174111b69804449eae5d3b";
            bank.FiscalCode = "000";
            bank.RFC = "AAA123456AAA";
            bank.StatusID = 1;
            bank.Code = "12341";
            bank.Timestamp = DateTime.UtcNow;
            return bank;
        }

        /// <summary>
        /// Método que permite crear bancos en la base de datos.
        /// </summary>
        /// <param name="toCreate">Bancos a crear.</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la creación de los bancos.</returns>
        public CreateBankResult Create(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID)
        {
            return this.clientAdapter.Create(toCreate, identityWorkID);
        }

        public CreateBankResult CreateBulk(List<QuabeTix.CommonApp.Schema.Bank> toCreate, Guid identityWorkID)
        {
            // Forwarded unchanged. This only works with an adapter that implements it, because
            // BankClientProxy always throws here.
            return this.clientAdapter.CreateBulk(toCreate, identityWorkID);
        }

        /// <summary>
        /// Método que permite actualizar bancos en la base de datos.
        /// </summary>
        /// <param name="toUpdate">Bancos a actualizar.</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la actualización de los bancos.</returns>
        public UpdateBankResult Update(List<QuabeTix.CommonApp.Schema.Bank> toUpdate, Guid identityWorkID)
        {
            return this.clientAdapter.Update(toUpdate, identityWorkID);
        }

        /// <summary>
        /// Método que permite consultar bancos de la base de datos.
        /// </summary>
        /// <param name="expression">Filtros del catálogo</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la consulta de los bancos.</returns>
        public GetBankResult Get(Expression<Func<QuabeTix.CommonApp.Schema.Bank, bool>> expression, Guid identityWorkID)
        {
            return this.clientAdapter.Get(expression, identityWorkID);
        }
        /// <summary>
        /// The paging object reaches the adapter as is, with no checks here.
        /// </summary>
        public GetBankResult GetAll(PagingParams paging, Guid identityWorkID)
        {
            return this.clientAdapter.GetAll(paging, identityWorkID);
        }
        /// <summary>
        /// Método que permite eliminar bancos de la base de datos.
        /// </summary>
        /// <param name="toDelete">Bancos a eliminar.</param>
        /// <param name="identityWorkID">Identificador de trabajo realizado por el usuario.</param>
        /// <returns>Resultado de la eliminación de los bancos.</returns>
        public DeleteBankResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            return this.clientAdapter.Delete(toDelete, identityWorkID);
        }

        public QuabeTix.CommonApp.Schema.UpdateBankResult UpdateImport(System.Collections.Generic.List<QuabeTix.CommonApp.Schema.Bank> toUpdate, System.Guid identityWorkID)
        {
            // Same rule as CreateBulk: in proxy mode this call always throws.
            return this.clientAdapter.UpdateImport(toUpdate, identityWorkID);
        }
    }
}
