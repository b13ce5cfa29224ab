/*
 * Error description exchanged as JSON. APICaller deserializes it from failed responses, and
 * ToServiceException builds it from exceptions. InnerServiceException links to the next error in
 * the chain.
 */
using System;
using System.Runtime.Serialization;

namespace LanvoDor.Common.Service.Provisioning.API.Utils
{
    /// <summary>
    /// Serializable class for ServiceException.  All properties
    /// must be serializable / deserializable.
    /// </summary>
    [DataContract]
    public class ServiceException
    {
        /// <summary>
        /// Used for deserialization. The other constructors fill subsets of the fields, leaving
        /// ErrorCode at 0 and strings null where not given.
        /// </summary>
        public ServiceException() { }

        public ServiceException(string exceptionType, string exceptionMessage)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
        }

        public ServiceException(string exceptionType, string exceptionMessage, int errorCode)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
            ErrorCode = errorCode;
        }

        public ServiceException(string exceptionType, string exceptionMessage, string transactionKey, string code)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
            TransactionKey = transactionKey;
            Code = code;
        }

        public ServiceException(string exceptionType, string exceptionMessage, string transactionKey, string code, int errorCode)
        {
            ExceptionType = exceptionType;
            ExceptionMessage = exceptionMessage;
            TransactionKey = transactionKey;
            Code = code;
            ErrorCode = errorCode;
        }

        /// <summary>
        /// The private setter still receives values on deserialization because the property is
        /// marked DataMember. With DataContract on the class, only DataMember properties are read
        /// and written.
        /// </summary>
        [DataMember]
        public string ExceptionType { get; private set; }
        [DataMember]
        public string ExceptionMessage { get; private set; }
        [DataMember]
        public string TransactionKey { get; set; }
        /// <summary>
        /// Null ends the chain. ApiCallException appends this member's ExceptionMessage to its own
        /// message.
        /// </summary>
        [DataMember]
        public ServiceException InnerServiceException { get; set; }
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public int ErrorCode { get; set; }
        [DataMember]
        public string ErrorLine { get; set; }
    }
}
