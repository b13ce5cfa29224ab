using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{

    internal class AIManagerFactory
    {
        public static IAIManager GetManager(APIAI api)
        {
            switch (api)
            {
                case APIAI.API_AI:
                    return APIAIManager.Instance;
                default:                    
                    return APIAIManager.Instance;

            }
           
        }

    }
}
