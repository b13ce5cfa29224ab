/*
 * Declares the contract for turning text into an action result.
 */
using Api.AI.Provider.Schema;
using QuabeTix.CommonApp.Schema;

namespace LanvoDor.CommonApp.Core
{
    interface IAIManager
    {
        GetActionFromTextResult GetActionFromText(GetActionFromTextParams getActionFromTextParams);
    }
}
