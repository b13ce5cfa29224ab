/*
 * Declares create, update, get and delete for base custom tax rates, each taking one schema params
 * object and returning its matching result type.
 */
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    public interface IBaseCustomTaxRate
    {
        CreateBaseCustomTaxRateResult Create(CreateBaseCustomTaxRateParams toCreate);

        UpdateBaseCustomTaxRateResult Update(UpdateBaseCustomTaxRateParams toUpdate);

        GetBaseCustomTaxRateResult Get(GetBaseCustomTaxRateParams searchParams);

        DeleteBaseCustomTaxRateResult Delete(DeleteBaseCustomTaxRateParams toDelete);
    }
}
