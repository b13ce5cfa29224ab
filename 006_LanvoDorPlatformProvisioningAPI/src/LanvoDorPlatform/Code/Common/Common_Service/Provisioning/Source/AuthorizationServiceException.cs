/*
 * Exception thrown by the validators for bad configuration. It carries a numeric ErrorCode and a
 * Code naming its source, and ToServiceException reads both properties by reflection.
 */
using System;
using System.Reflection;

namespace LanvoDor.Common.Service.Provisioning.API.Exceptions
{
    public class AuthorizationServiceException : Exception
    {
        public AuthorizationServiceException() : base()
        {

        }

        /// <summary>
        /// Code takes the Name of the given MethodBase. The validators pass GetCurrentMethod() with
        /// codes 802 and 803.
        /// </summary>
        public AuthorizationServiceException(MethodBase method, string message, int errorcode) : base(message)
        {
            this.ErrorCode = errorcode;
            this.Code = method.Name;
        }

        public AuthorizationServiceException(string method, string message, int errorcode) : base(message)
        {
            this.ErrorCode = errorcode;
            this.Code = method;
        }

        public int ErrorCode
        {
            get;
            set;
        }
        public string Code
        {
            get;
            set;
        }
    }
}
