/*
 * Sends a user's text to the API.AI provider and converts the reply into a
 * GetActionFromTextResult. The client token is chosen from the request's Domain, the language is
 * fixed to Spanish, and the session ID is passed as a string. When the reply has no Result, each
 * field that depends on it gets a default value: false, an empty dictionary, an empty string or
 * Guid.Empty.
 */
using System;
using System.Collections.Generic;
using Api.AI.Provider;
using Api.AI.Provider.Core;
using Api.AI.Provider.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonApp.Provider;
using QuabeTix.CommonApp.Schema;


namespace LanvoDor.CommonApp.Core
{
    public class APIAIManager : IAIManager
    {
        public static APIAIManager Instance { get { return new APIAIManager(); } }

        public GetActionFromTextResult GetActionFromText(GetActionFromTextParams getActionFromTextParams)
        {
            List<ActionMessages> tmpListMessages = new List<ActionMessages>();
            // Only ComandAgentEnum.Accounting maps to a token; any other agent gets an empty
            // string.
            string token = GetClientTokenByAgent(getActionFromTextParams.Domain);
            AIConfiguration aIConfiguration = new AIConfiguration(token, SupportedLanguage.Spanish, getActionFromTextParams.SessionID.ToString());
            ApiAIRequest aPIAIRequest = new ApiAIRequest();
            var result = aPIAIRequest.TextRequest(getActionFromTextParams.Text, aIConfiguration);
            
            if (result.Result != null)
            {
                // The provider's message objects become the local ActionMessages type through a
                // JSON round trip, so the two types only need matching JSON shapes.
                var strMessages = JsonSerializer.SerializeObjectNewtonsoft(result.Result.Fulfillment.Messages);
                tmpListMessages = JsonSerializer.DeserializeObject<List<ActionMessages>>(strMessages);
            }
                


            // result.id and SessionId are parsed even when Result is null, so both must be GUID
            // strings or Guid.Parse throws FormatException.
            return new GetActionFromTextResult {

                    ID = Guid.Parse(result.id),
                    ActionIncomplete = result.Result != null? result.Result.ActionIncomplete : false,
                    Parameters = result.Result != null ? (Dictionary<string, object>)result.Result.Parameters : new Dictionary<string, object>(),
                    ResolvedQuery = result.Result != null ? result.Result.ResolvedQuery : "",
                    SessionID= Guid.Parse(result.SessionId),
                    Messages =tmpListMessages,
                    IntentID = result.Result != null ? Guid.Parse(result.Result.Metadata.IntentId) : Guid.Empty,
                    IntentName = result.Result != null ? result.Result.Metadata.IntentName : string.Empty
            };

        }

        private string GetClientTokenByAgent(ComandAgentEnum agent)
        {
            string strToken = string.Empty;
            switch (agent)
            {

                case ComandAgentEnum.Accounting:
                    strToken = "YOUR_API_AI_CLIENT_TOKEN";
                    break;
            }

            return strToken;
        }
    }
}
