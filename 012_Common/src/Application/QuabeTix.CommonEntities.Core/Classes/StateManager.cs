using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.LocalStorage.ManageException;
using QuabeTix.CommonEntities.Core;
using QuabeTix.CommonEntities.CatalogReader;
using static QuabeTix.CommonEntities.CatalogReader.RepositoryConfiguration;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using Serialize.Linq.Extensions;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Clase que realiza las acciones para el catálogo de Estados
    /// </summary>    
    public class StateManager : StaticRepository<State>
    {        
        #region Constructor

        /// <summary>
        /// Each access builds a new manager, which runs the repository initialization again.
        /// </summary>
        public static StateManager Instance
        {
            get { return new StateManager(); }
        }

        private StateManager()            
        {
            // The catalog is read through the SelectDefinition repository configuration.
            base.Initialize(RepositoryType.SelectDefinition);
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Obtiene los estados que cumplen el criterio de búsqueda.
        /// </summary>
        /// <param name="searchParams">Parámetros de obtener estados.</param>
        /// <returns>Resultado de obtener los estados.</returns>
        public GetStateResult Get(GetStateParams searchParams)
        {
            // The caller's predicate is applied as given, with no status filter added.
            List<State> records = Find(searchParams.predicate);

            return new GetStateResult
            {
                State = records
            };
        }

        /// <summary>
        /// Obtiene la lista de todos los estados.
        /// </summary>
        /// <returns>Resultado de obtener todos los estados.</returns>
        public GetStateResult GetAll()
        {
            List<State> records = base.GetAll();

            return new GetStateResult
            {
                State = records
            };
        }

        /// <summary>
        /// States are keyed by a string code, not a Guid.
        /// </summary>
        public State GetByID(string code)
        {            
            State state = base.Get(code);            
            return state;
        }
        #endregion
    }
}
