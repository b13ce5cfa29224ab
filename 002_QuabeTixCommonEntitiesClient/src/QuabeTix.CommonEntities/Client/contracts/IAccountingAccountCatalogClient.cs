#region

using QuabeTix.CommonEntities.Schema;

#endregion

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Define las operaciones de casos de uso locales
    /// </summary>
    public interface IAccountingAccountCatalogClient
    {
        /// <summary>
        /// Define el método Create for the AccountingAccountCatalog model
        /// </summary>
        /// <param name="createParams"></param>
        CreateAccountCatalogResult Create(CreateAccountCatalogParams createParams);

        /// <summary>
        /// Define el método Update for the AccountingAccountCatalog model
        /// </summary>
        /// <param name="updateParams"></param>
        UpdateAccountCatalogResult Update(UpdateAccountCatalogParams updateParams);

        /// <summary>
        /// Define el método Find for the AccountingAccountCatalog model
        /// </summary>
        /// <param name="getParams"></param>
        GetAccountCatalogResult Get(GetAccountCatalogParams getParams);

        /// <summary>
        /// Define el método Find for the AccountingAccountCatalog model
        /// </summary>
        /// <param name="getAllParams"></param>
        GetAllAccountCatalogResult GetAll(GetAllAccountCatalogParams getAllParams);

        /// <summary>
        /// Define el método Delete for the AccountingAccountCatalog model
        /// </summary>
        /// <param name="deleteParams"></param>
        DeleteAccountCatalogResult Delete(DeleteAccountCatalogParams deleteParams);

    }
}
