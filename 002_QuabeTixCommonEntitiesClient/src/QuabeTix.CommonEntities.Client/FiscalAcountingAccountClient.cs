namespace QuabeTix.CommonEntities.Client
{
    using LanvoDor.Common.Base.Schema;
    using QuabeTix.CommonEntities.Schema;
    using System;
    using System.Linq.Expressions;
    using Cache;
    using LanvoDor.Auth.Client;
    using LanvoDor.Auth.Schema;

    public partial class FiscalAcountingAccountClient : IFiscalAcountingAccountClient
    {
        /// <summary>
        /// Cliente Adapter
        /// </summary>
        private IFiscalAcountingAccountClient clientAdapter = null;

        /// <summary>
        /// Constructor de clase
        /// </summary>
        public FiscalAcountingAccountClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // When no adapter is given, Local is requested. If that resolves to
            // FiscalAcountingAccountClientLocal, only Get works, because its other operations
            // throw.
            clientAdapter = ClientAdapterFactory.GetInstance<IFiscalAcountingAccountClient>(this.GetType(), authorizationHeader, clientadapter);
        }
       
        /// <summary>
        /// Genera un objeto posible por el contenido de cada uno de sus tipos de datos
        /// base.
        /// </summary>
        /// <returns>Regresa un objeto con contenido o valor por default no
        /// precisamente valido o posible.</returns>
        public FiscalAcountingAccount GenerateFiscalAcountingAccountObject()
        {
            // Each call gives a new ID and the current UTC time. The text fields are fixed
            // literals and StatusID is always 1.
            return new FiscalAcountingAccount()
            {
                ID = Guid.NewGuid(),
                CreationDate = DateTime.UtcNow,
                Description = "Exbf648c74ebe64e5892918d0fce4f1a3c",
                Name = "Exdb74a18d96ea4a56a23693a667a89ec0",
                Code = "Ex5aa56c32b1a342dca95351a48834b132",
                StatusID = 1
            };
        }

        /// <summary>
        /// Consulta una o una lista de clase
        /// </summary>
        [Cache]
        public GetFiscalAcountingAccountResult Get(Expression<Func<FiscalAcountingAccount, bool>> expression)
        {
            // The expression is forwarded to the adapter unchanged.
            return clientAdapter.Get(expression);
        }


    }
}
