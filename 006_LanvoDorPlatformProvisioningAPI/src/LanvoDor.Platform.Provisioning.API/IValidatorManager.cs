using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using LanvoDor.Common.Service.Provisioning.API.DependencesDTO;

namespace LanvoDor.Common.Service.Provisioning.API
{
    /// <summary>
    /// Every call receives its target URI and the raw Authorization header from the caller.
    /// ValidateSession takes the token ID as a Guid, while ValidatePermission takes it as a string,
    /// so callers convert between the two. Session data stays in memory for sessioncacheminutes, so
    /// a larger value means fewer calls to validateSessionUri but older session status.
    /// </summary>
    public interface IValidatorManager
    {
        /// <summary>
        /// Valida el token de seguridad.
        /// </summary>
        /// <param name="authorizationHeader">Token de seguridad incluido en el Authorization Header.</param>
        /// <param name="tokenValidationUri">URI que es consumida para validar el token de seguridad.</param>
        /// <param name="transactionKey">Llave de control de transacciones.</param>
        Task<AccessToken> ValidateToken(string authorizationHeader, string tokenValidationUri, Guid transactionKey);

        /// <summary>
        /// Valida el estatus de la sesión.
        /// </summary>
        /// <param name="authorizationHeader">Token de seguridad incluido en el Authorization Header.</param>
        /// <param name="validateSessionUri">URI que es consumida para validar el estatus de la sesión.</param>
        /// <param name="identityID">ID de la identidad que está realizando la solicitud.</param>
        /// <param name="tokenID">ID del token.</param>
        /// <param name="transactionKey">Llave de control de transacciones.</param>
        /// <param name="sessioncacheminutes">Minutos que la información de la sesión permanece en memoria.</param>
        Task<Session> ValidateSession(string authorizationHeader, string validateSessionUri, Guid identityID, Guid tokenID, Guid transactionKey, int sessioncacheminutes);

        /// <summary>
        /// Valida los permisos y licenciamiento para utilizar un servicio en específico.
        /// </summary>
        /// <param name="authorizationHeader">Token de seguridad incluido en el Authorization Header.</param>
        /// <param name="permissionValidationUri">URI que es consumida para realizar la validación de permisos.</param>
        /// <param name="tokenid">ID del token utilizado por el cliente.</param>
        /// <param name="identityID">ID de la identidad que está realizando la solicitud.</param>
        /// <param name="serviceID">ID del servicio al que se pretende acceder.</param>
        /// <param name="permissions">Lista de Guids que contiene los permisos necesarios para acceder al servicio indicado.</param>
        /// <param name="transactionKey">Llave de control de transacciones.</param>
        Task<bool> ValidatePermission(string authorizationHeader, string permissionValidationUri, string tokenid, Guid identityID,
            Guid identityworkID, Guid serviceID, Guid ResourceID, List<Guid> permissions, Guid transactionKey, DateTime tokenExpiration);
    }
}
