/*
 * Turns postal codes into location results holding the zip code, state name and delegation name.
 * GetByZipCode resolves one code through three filtered queries chained zip, then state, then
 * delegation, each keyed by codes from the step before. GetAll loads the full zip, state and
 * delegation sets once and joins them in memory in parallel. All clients are created in the
 * constructor and held by the instance.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Client;
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    public class LocationManager
    {
        private IZipPostalClient _zipPostalClient;
        private ITownshipClient _townshipClient;
        private IStateClient _stateClient;
        private ILocalityClient _localityClient;
        private IDelegationClient _delegationClient;
        /// <summary>
        /// Every client gets an empty first argument and the Local adapter, so every lookup in this
        /// class uses that local configuration.
        /// </summary>
        public LocationManager()
        {
            _zipPostalClient = new ZipPostalClient(String.Empty,
                ClientConfiguration.ClientAdapter.Local);
            
            _townshipClient = new TownshipClient(String.Empty,
                ClientConfiguration.ClientAdapter.Local);

            _stateClient = new StateClient(String.Empty,
                ClientConfiguration.ClientAdapter.Local);

            _localityClient = new LocalityClient(String.Empty,
                ClientConfiguration.ClientAdapter.Local);

            _delegationClient = new DelegationClient(String.Empty,
                ClientConfiguration.ClientAdapter.Local);
        }
        public LocationResult GetByZipCode(String zipCode) {
            LocationResult result = new LocationResult();
            try 
            {
                Expression<Func<ZipPostal, bool>> expression = e => e.ZipCode.Equals(zipCode);

                GetZipPostalResult zipPostalResult = _zipPostalClient
                    .Get(expression, ClientConfiguration.IDENTITYWORKID);

                // With no match the caller gets a non-null result whose fields are unset, not an
                // exception.
                if (zipPostalResult.ZipPostal.Count < 1)
                {
                    return result;
                }

                // Only the first matching row is used; its CodeState and CodeDelegation drive the
                // next two queries.
                var item = zipPostalResult.ZipPostal.FirstOrDefault();

                Expression<Func<State, bool>> stateExpression = e => e.Code.Equals(item.CodeState);

                var state = _stateClient
                    .Get(stateExpression, ClientConfiguration.IDENTITYWORKID)
                    .State
                    .FirstOrDefault();

                // A zip whose state code has no State row also returns the unfilled result, so
                // ZipCode stays unset even though the zip was found.
                if (state == null)
                    return result;

                // The delegation code is matched together with the state code, so the same
                // delegation code under two states resolves to the one for this state.
                Expression<Func<Delegation, bool>> delegationExpression = e => e.Code.Equals(item.CodeDelegation) && e.CodeState.Equals(state.Code);

                var delegation = _delegationClient
                    .Get(delegationExpression, ClientConfiguration.IDENTITYWORKID)
                    .Delegation.FirstOrDefault();

                result.ZipCode = item.ZipCode;
                result.State = state.Name;
                // A missing delegation does not end the lookup: ZipCode and State are still set
                // and Delegation becomes an empty string.
                result.Delegation = delegation != null ? delegation.Name : String.Empty;
                
            }
            catch (AddressException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        public List<LocationResult> GetAll() 
        {
            ConcurrentBag<LocationResult> locations = new ConcurrentBag<LocationResult>();
            try
            {
                // All three sets are fetched before the loop, so each zip is joined in memory
                // instead of making client calls per item.
                GetZipPostalResult zipPostalResult = _zipPostalClient.GetAll();
                List<State> states = _stateClient.GetAll().State;
                List<Delegation> delegations = _delegationClient.GetAll().Delegation;

                // The body only reads the shared lists and writes to a ConcurrentBag, so the
                // returned order need not follow the zip order.
                Parallel.ForEach(zipPostalResult.ZipPostal, (item) =>
                {
                    LocationResult currentResult = new LocationResult();
                    // Unlike GetByZipCode, a missing state or delegation does not drop the zip:
                    // the name becomes an empty string and the item is still returned.
                    State state = states.FirstOrDefault(x => x.Code.Equals(item.CodeState));
                    Delegation delegation = delegations.FirstOrDefault(x => x.Code.Equals(item.CodeDelegation) && x.CodeState.Equals(item.CodeState));
                    currentResult.ZipCode = item.ZipCode;
                    currentResult.State = state != null ? state.Name : String.Empty;
                    currentResult.Delegation = delegation != null ? delegation.Name : String.Empty;

                    locations.Add(currentResult);
                });

            }
            catch (AddressException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return locations.ToList();
        }
    }
}
