/*
 * Exception for errors while validating an amount. Only the message overload of getDefault is
 * overridden here, and it builds the code from the MethodBase through HashUtils.getHash.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using System.Reflection;

namespace QuabeTix.CommonApp.Schema
{
    public class AmountException : BaseException
    {
        public AmountException() { }
        public AmountException(string code, string message) : base(code, message) { }

        public override string baseMessage => "Ocurrió un error al validar un importe";

        public override BaseException getDefault(MethodBase methodBase, string message)
        {
            return new AmountException(code: HashUtils.getHash(methodBase), message:message);
        }
    }
}
