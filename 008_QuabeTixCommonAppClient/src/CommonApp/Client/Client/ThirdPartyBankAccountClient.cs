using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.Proxy;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Define los métodos necesarios para poder comunicarse con la tabla de ThirdPartyBankAccount
    /// </summary>
    public interface IThirdPartyBankAccountClient
    {
        /// <summary>
        /// Método para hacer un CreateThirdPartyBankAccount
        /// </summary>
        /// <param name="toCreate">Lista de ThirdPartyBankAccounts a crear</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id de la empresa</param>
        /// <returns></returns>
        CreateThirdPartyBankAccountResult Create(List<ThirdPartyBankAccount> toCreate, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para Actualizar una lista de CuentaBancarias de un tercero
        /// </summary>
        /// <param name="toUpdate">Lista a actualizar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id de la empresa</param>
        /// <returns></returns>
        UpdateThirdPartyBankAccountResult Update(List<ThirdPartyBankAccount> toUpdate, Guid identityWorkID, Guid instanceID);

        /// <summary>
        /// Método para hacer un DeleteThirdPartyBankAccount
        /// </summary>
        /// <param name="toDelete">Lista de IDs a eliminar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <param name="instanceID">id de la empresa</param>
        /// <returns></returns>
        DeleteThirdPartyBankAccountResult Delete(List<Guid> toDelete, Guid identityWorkID, Guid instanceID);

    }
}
