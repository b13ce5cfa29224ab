using LanvoDor.Common.Base.Schema.Result.Base;
using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de resultado para actualizar userInfo
    /// </summary>
    [Serializable]
    [DataContract]
    public class UpdateUserInfoResult
    {
        /// <summary>
        /// Constructor method
        /// </summary>
        /// <param name="_phoneVerificationCode">Phone verification code</param>
        public UpdateUserInfoResult(string _phoneVerificationCode)
        {
            // No parameterless constructor exists, so code must supply the verification code,
            // which may still be null.
            PhoneVerificationCode = _phoneVerificationCode;
        }
        /// <summary>
        /// Phone verification code
        /// </summary>
        [DataMember]
        public string PhoneVerificationCode { get; set; }
    }
}
