/*
 * Returns the EfosEntity list and the EfosTotals list, both synchronously and without parameters.
 */
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    public interface IEFOSClient
    {
        List<EfosEntity> GetEfos();

        List<EfosTotals> GetTotals();
    }
}
