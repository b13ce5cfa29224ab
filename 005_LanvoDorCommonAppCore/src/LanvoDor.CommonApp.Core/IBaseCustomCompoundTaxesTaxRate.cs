/*
 * Declares create, update, lookup and delete for tax rates tied to base custom compound taxes,
 * with one schema params object in and a result out per call.
 */
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    public interface IBaseCustomCompoundTaxesTaxRate
    {
        CreateBaseCustomCompoundTaxesTaxRateResult Create(CreateBaseCustomCompoundTaxesTaxRateParams toCreate);

        UpdateBaseCustomCompoundTaxesTaxRateResult Update(UpdateBaseCustomCompoundTaxesTaxRateParams toUpdate);

        GetBaseCustomCompoundTaxesTaxRateResult Get(GetBaseCustomCompoundTaxesTaxRateParams searchParams);

        /// <summary>
        /// Looks up by the parent compound-taxes ID, returning the same result type as Get.
        /// </summary>
        GetBaseCustomCompoundTaxesTaxRateResult GetByCustomCompoundTaxesID(GetByBaseCustomCompoundTaxesIDParams searchParams);

        DeleteBaseCustomCompoundTaxesTaxRateResult Delete(DeleteBaseCustomCompoundTaxesTaxRateParams toDelete);
    }
}
