/*
 * Maps an APIAI value to an IAIManager. Google and every other value return a new APIAIManager, so
 * the switch has one outcome.
 */
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{

    internal class AIManagerFactory
    {
        public static IAIManager GetManager(APIAI api)
        {
            switch (api)
            {
                case APIAI.Google:
                    return APIAIManager.Instance;
                default:                    
                    return APIAIManager.Instance;

            }
           
        }

    }
}
