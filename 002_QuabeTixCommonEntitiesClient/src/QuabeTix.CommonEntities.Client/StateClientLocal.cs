using System;
using System.Linq.Expressions;
using LanvoDor.CommonEntities.Core;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Clase StateClientLocalclass.
    /// </summary>
    public class StateClientLocal : IStateClient
    {
        #region LocalClient
        private string _authorizationHeader = string.Empty;

        /// <summary>
        ///  Constructor de la clase StateClientLocal.
        /// </summary>
        /// <param name="authorizationHeader"></param>
        public StateClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }


        #endregion

        #region IStateClient
        /// <summary>
        /// Listar los estados filtrados por par치metros de b칰squeda.
        /// </summary>
        /// <param name="predicate">Recibe el predicado del listado de estados.</param>
        /// <param name="identityWorkID"></param>
        /// <returns></returns>
        public Schema.GetStateResult Get(Expression<Func<Schema.State, bool>> predicate, Guid identityWorkID)
        {
            // Taken from the static Instance property rather than a CreateInstance manager, and it
            // is not wrapped in using, so nothing is disposed here.
            var state = StateManager.Instance;

            // The predicate travels as an expression object, not as a serialized string; note the
            // lower-case property name on GetStateParams.
            var parameters = new Schema.GetStateParams
            {
                predicate = predicate,
                IdentityWorkID = identityWorkID
            };

            var result = state.Get(parameters);
            return result;
        }

        /// <summary>
        /// Listar los estados filtrados por par치metros de b칰squeda.
        /// </summary>     
        /// <returns></returns>
        public GetStateResult GetAll()
        {
            // GetAll takes no filter and no identity ID, so every caller gets the same unfiltered
            // call.
            var manager = StateManager.Instance;            

            GetStateResult state = manager.GetAll();

            return state;
        }

        /// <summary>
        /// Obtiene un Estado por ID de estado.
        /// </summary>
        /// <param name="code">Recibe el c칩digo del estado.</param>
        /// <returns></returns>
        public Schema.State GetByID(string code)
        {
            // The code is passed through unchanged; what comes back for an unknown code is up to
            // the manager.
            var state = StateManager.Instance;

            Schema.State state1 = state.GetByID(code);

            return state1;
        }
        #endregion
    }
}
