/*
 * Contract for turning free text into an action result within a command domain and session.
 */
namespace QuabeTix.CommonApp.Client
{
    public interface IAIClient
    {
        QuabeTix.CommonApp.Schema.GetActionFromTextResult GetActionFromText(QuabeTix.CommonApp.Schema.ComandAgentEnum domain, string text, System.Guid sessionID, QuabeTix.CommonApp.Schema.APIAI api);
    }
}
