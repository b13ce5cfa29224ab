using QuabeTix.CommonApp.Schema;
using System;
using System.Collections.Generic;

namespace LanvoDor.CommonApp.Core
{
    /// <summary>
    /// Interfaz para registrar el CommonAppAccountSegment
    /// </summary>
    public interface ICommonAppAccountSegmentManager
    {
        #region V2 Methods

        /// <summary>
        /// Método para registrar en la tabla CommonAppAccountSegment para tipos de configuracion de cuentas por empresa.
        /// </summary>
        /// <param name="externalId">ID del del objecto a registrar</param>
        /// <param name="exernalType">Tipo de objecto a registrar</param>
        /// <param name="companyID">Identificador de la empresas.</param>
        /// <param name="instanceID">Identificador de la instancia</param>
        void Create(Guid externalId, Guid exernalType, Guid companyID, Guid instanceID);

        #endregion

        #region V1 Methods

        /// <summary>
        /// Método para registrar el CommonAppAccountSegment.
        /// </summary>
        /// <param name="externalID">ID del del objecto a registrar</param>
        /// <param name="exernalType">Tipo de objecto a registrar</param>
        void Create(List<Guid> externalID, Guid exernalType, Guid companyID, Guid instanceID);

        #endregion

        /// <summary>
        /// Builds a CommonAppAccountSegment object from the company and instance IDs alone. Unlike
        /// both Create overloads, it takes no external ID or external type, so callers supply only
        /// the company and instance.
        /// </summary>
        CommonAppAccountSegment GenerateAccountSegmentObject(Guid companyID, Guid instanceID);
    }
}
