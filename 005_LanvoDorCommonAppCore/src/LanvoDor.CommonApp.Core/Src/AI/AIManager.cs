/*
 * Routes a text-to-action request to an IAIManager chosen from the request's Api value and returns
 * that manager's result unchanged. Instance creates a new AIManager on every access.
 */
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Constants;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using Api.AI.Provider;
using Api.AI.Provider.Core;
using Api.AI.Provider.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.LocalStorage.Common;

namespace LanvoDor.CommonApp.Core
{
    public class AIManager : IAIManager
    {

        /// <summary>
        /// Holds the manager picked by the latest GetActionFromText call and is overwritten on each
        /// call.
        /// </summary>
        private IAIManager mgr;
        public static AIManager Instance { get { return new AIManager(); } }
        public GetActionFromTextResult GetActionFromText(GetActionFromTextParams getActionFromTextParams)
        {
            mgr = GetManager(getActionFromTextParams);
            return mgr.GetActionFromText(getActionFromTextParams);
        }

        private IAIManager GetManager( GetActionFromTextParams getActionFromTextParams)
        {
            
            return AIManagerFactory.GetManager(getActionFromTextParams.Api);
        }
    }
}
