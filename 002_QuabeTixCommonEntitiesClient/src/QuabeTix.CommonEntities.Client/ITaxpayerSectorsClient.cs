/*
 * Declares batch create, update and delete of TaxpayerSectors plus an expression query; unlike the
 * FavoriteCompany and FiscalAcountingAccount clients, every operation here also takes a work
 * identity Guid.
 */
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Client
{
    public interface ITaxpayerSectorsClient
    {
        CreateTaxpayerSectorsResult Create(List<TaxpayerSectors> toCreate, Guid identityWorkID);
        UpdateTaxpayerSectorsResult Update(List<TaxpayerSectors> toUpdate, Guid identityWorkID);
        GetTaxpayerSectorsResult Get(Expression<Func<TaxpayerSectors, bool>> expression, Guid identityWorkID);
        DeleteTaxpayerSectorsResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
