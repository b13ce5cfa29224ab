namespace QuabeTix.CommonEntities.Client
{
    using LanvoDor.CommonEntities.Core;
    using QuabeTix.CommonEntities.Schema;
    using System;
    using System.Collections.Generic;
    using System.Linq.Expressions;

    /// <summary>
    /// Read-only adapter: Get is served in process, while Create, Update and Delete always throw
    /// NotSupportedException. Writes therefore have to go through another adapter.
    /// </summary>
    public class FiscalAcountingAccountClientLocal : IFiscalAcountingAccountClient
    {
        /// <summary>
        /// Almacena la cabecera de autorización que se mandara al servicio
        /// </summary>
        private string _authorizationHeader = string.Empty;

        public FiscalAcountingAccountClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }

        /// <summary>
        /// Crea una nueva entidad se indica el usuario que se indica.
        /// </summary>
        /// <returns>Resultado de la operacion</returns>
        public CreateFiscalAcountingAccountResult Create(List<FiscalAcountingAccount> toCreate)
        {
            // Thrown before the argument is looked at, so a null or empty list fails the same way.
            throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
        }
        /// <summary>
        /// Actualiza uno o una lista de Cuentas Contables Fiscales
        /// </summary>
        public UpdateFiscalAcountingAccountResult Update(List<FiscalAcountingAccount> toUpdate)
        {
            throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
        }

        /// <summary>
        /// Consulta una o una lista de clase
        /// </summary>
        public GetFiscalAcountingAccountResult Get(Expression<Func<FiscalAcountingAccount, bool>> expression)
        {
            // The only supported path. Like the Internal client, it opens a manager per call and
            // disposes it before the caller sees the result.
            using (FiscalAcountingAccountManager manager = FiscalAcountingAccountManager.CreateInstance)
            {
                GetFiscalAcountingAccountResult result = manager.Get(new GetFiscalAcountingAccountParams { Expression = expression });
                return result;
            }
        }

        public DeleteFiscalAcountingAccountResult Delete(List<Guid> toDelete)
        {
            throw new NotSupportedException("Método no soportado para el tipo de cliente, revise la configuración");
        }


    }
}
