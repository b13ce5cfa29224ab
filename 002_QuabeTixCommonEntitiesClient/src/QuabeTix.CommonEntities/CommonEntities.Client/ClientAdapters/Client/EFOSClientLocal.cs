/*
 * Reads EFOS data in-process, building a new EfosManager for each call and disposing it once the
 * list is returned. GetEfos maps to the manager's GetAll and GetTotals to GetAllTotals, with no
 * filtering here.
 */
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;

namespace QuabeTix.CommonEntities.Client
{
    public class EFOSClientLocal : IEFOSClient
    {
        string _authorizationHeader = string.Empty;

        public EFOSClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        public List<EfosEntity> GetEfos()
        {
            using(var instance = new EfosManager())
            {
                return instance.GetAll();
            }
        }
        public List<EfosTotals> GetTotals()
        {
            using (var instance = new EfosManager())
            {
                return instance.GetAllTotals();
            }
        }
    }
}
