/*
 * Exposes text-to-action lookup through IAIClient and forwards each call to an adapter picked once
 * at construction; unlike the address client, the default mode here is Local.
 */
namespace QuabeTix.CommonApp.Client
{
    public class AIClient : IAIClient
    {
        private IAIClient clientAdapter = null;

        public AIClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // The factory gets this runtime type, the header and the mode.
            this.clientAdapter = ClientAdapterFactory.GetInstance<IAIClient>(GetType(), authorizationHeader, clientadapter);
        }

        public QuabeTix.CommonApp.Schema.GetActionFromTextResult GetActionFromText(QuabeTix.CommonApp.Schema.ComandAgentEnum domain, string text, System.Guid sessionID, QuabeTix.CommonApp.Schema.APIAI api)
        {
            return this.clientAdapter.GetActionFromText(domain, text, sessionID, api);
        }
    }
}
