using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.Proxy;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Define los métodos necesarios para poder comunicarse con la tabla de ThirdParty
    /// </summary>
    public interface IThirdPartyClient
    {
        /// <summary>
        /// Método para hacer un CreateThirdParty
        /// </summary>
        /// <param name="toCreate">Lista de ThirdParty a crear</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        CreateThirdPartyResult Create(List<ThirdParty> toCreate, Guid identityWorkID);

        /// <summary>
        /// Método para Actualizar una lista de Terceros
        /// </summary>
        /// <param name="toUpdate">Lista a actualizar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        UpdateThirdPartyResult Update(List<ThirdParty> toUpdate, Guid identityWorkID);

        /// <summary>
        /// Método para hacer un DeleteThirdParty
        /// </summary>
        /// <param name="toDelete">Lista de IDs a eliminar</param>
        /// <param name="instanceID">Id del cliente al que le eliminaré el terceros</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        DeleteThirdPartyResult Delete(List<Guid> toDelete, Guid instanceID, Guid identityWorkID);

        /// <summary>
        /// Obtiene los terceros con base a algunos filtros
        /// </summary>
        /// <param name="expression">Filtros de la busqueda</param>
        /// <param name="instanceID">ID de la empresa</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        GetThirdPartyResult Get(Expression<Func<ThirdParty, bool>> expression, Guid instanceID, Guid identityWorkID);

        /// <summary>
        /// Obtiene todos las terceros
        /// </summary>
        /// <param name="instanceID">ID de la empresa</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        GetThirdPartyResult GetAll(Guid instanceID, Guid identityWorkID);

        /// <summary>
        /// Obtiene los terceros por id
        /// </summary>
        /// <param name="id">ID del tercero</param>
        /// <param name="instanceID">ID de la empresa</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        GetThirdPartyByIDResult GetById(Guid id, Guid instanceID, Guid identityWorkID);

    }
}
