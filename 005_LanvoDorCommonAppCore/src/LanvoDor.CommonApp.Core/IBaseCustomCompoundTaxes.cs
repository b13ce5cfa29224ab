/*
 * Declares create, update, lookup and delete operations for base custom compound taxes, each
 * taking one schema params object and returning a result.
 */
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    public interface IBaseCustomCompoundTaxes
    {
        CreateBaseCustomCompoundTaxesResult Create(CreateBaseCustomCompoundTaxesParams toCreate);

        UpdateBaseCustomCompoundTaxesResult Update(UpdateBaseCustomCompoundTaxesParams toUpdate);

        GetBaseCustomCompoundTaxesResult Get(GetBaseCustomCompoundTaxesParams searchParams);

        /// <summary>
        /// Returns the same result type as Get.
        /// </summary>
        GetBaseCustomCompoundTaxesResult GetAll(GetAllBaseCustomCompoundTaxesParams getAllCustomCompoundTaxesParams);

        DeleteBaseCustomCompoundTaxesResult Delete(DeleteBaseCustomCompoundTaxesParams toDelete);
    }
}
