using System;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para actualizacion de userInfo
    /// </summary>
    [Serializable]
    [DataContract]
    public class UpdateUserInfoParams
    {
        /// <summary>
        /// Empty constructor
        /// </summary>
        public UpdateUserInfoParams()
        {
        }
        /// <summary>
        /// Constructor method
        /// </summary>
        /// <param name="identityID">Identity to update</param>
        /// <param name="phoneNumber">Phone number</param>
        /// <param name="twoFactorAuth">Two factor auth</param>
        public UpdateUserInfoParams(Guid identityID, string phoneNumber, bool twoFactorAuth)
        {
            // Copies all three arguments. The parameterless constructor instead leaves IdentityID
            // as Guid.Empty, PhoneNumber null and TwoFactorAuth false.
            IdentityID = identityID;
            PhoneNumber = phoneNumber;
            TwoFactorAuth = twoFactorAuth;
        }
        /// <summary>
        /// Identity ID
        /// </summary>
        [DataMember]
        public Guid IdentityID { get; set; }
        /// <summary>
        /// User's telephone number
        /// </summary>
        [DataMember]
        public string PhoneNumber { get; set; }
        /// <summary>
        /// Two factor auth property
        /// </summary>
        [DataMember]
        public bool TwoFactorAuth { get; set; }
    }
}
