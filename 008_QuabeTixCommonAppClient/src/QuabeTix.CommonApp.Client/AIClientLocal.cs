/*
 * Runs GetActionFromText in-process through the AIManager singleton, inside a TransactionScope
 * built from TransactionHelper.TransactionOptions.
 */
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;
using System;
using System.Transactions;

namespace QuabeTix.CommonApp.Client
{
    public class AIClientLocal : IAIClient
    {
        private string _authorizationHeader = string.Empty;

        public AIClientLocal(string authorizationHeader)
        {
            this._authorizationHeader = authorizationHeader;
        }

        public GetActionFromTextResult GetActionFromText(ComandAgentEnum domain, string text, Guid sessionID, APIAI api)
        {
            // Complete is never called, so when the return leaves this block the scope is disposed
            // without committing anything enlisted in it; the manager's result is already computed
            // by then.
            using (TransactionScope scope = new TransactionScope(TransactionHelper.TransactionOptions))
            {
                GetActionFromTextParams getActionFromTextParams = new GetActionFromTextParams()
                {
                    Domain = domain,
                    Text = text,
                    SessionID = sessionID,
                    Api = api
                };

                return AIManager.Instance.GetActionFromText(getActionFromTextParams);
            }
        }
    }
}
