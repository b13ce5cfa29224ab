/*
 * Declares TaxRegime lookups by expression, all records, or string code, plus GetTaxRegimen, which
 * searches using a parameter object and returns its own result type.
 */
using Cache;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITaxRegimeClient
    {
        GetTaxRegimeResult Get(Expression<Func<TaxRegime, bool>> predicate, Guid identityWorkID);
        GetTaxRegimeResult GetAll();
        TaxRegime GetByID(string code);
        GetTaxRegimenResults GetTaxRegimen(GetTaxRegimenParams search);
    }
}
