using QuabeTix.CommonApp.Schema;
using LanvoDor.Common.Proxy;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Define los métodos necesarios para poder comunicarse con la tabla de TagEntityFields
    /// </summary>
    public interface ITagEntityFieldsClient
    {
        /// <summary>
        /// Método para hacer un CreateTagEntityFields
        /// </summary>
        /// <param name="toCreate">Lista de etiquetas a crear</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns>resultado de etiquetas creadas</returns>
        CreateTagEntityFieldsResult Create(List<TagEntityFields> toCreate, Guid identityWorkID);

        /// <summary>
        ///     Método para hacer un UpdateTagEntityFields
        /// </summary>
        /// <param name="toUpdate">Lista de etiquetas a actualizar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        UpdateTagEntityFieldsResult Update(List<TagEntityFields> toUpdate, Guid identityWorkID);

        /// <summary>
        /// Método para hacer un GetTagEntityFields 
        /// </summary>
        /// <param name="expression">Filtros de la busqueda</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        GetTagEntityFieldsResult Get(Expression<Func<TagEntityFields, bool>> expression, Guid identityWorkID);

        /// <summary>
        ///     Método para hacer un DeleteTagEntityFields
        /// </summary>
        /// <param name="toDelete">Lista de Ids a eliminar</param>
        /// <param name="identityWorkID">id con el que se ejecuta la tarea</param>
        /// <returns></returns>
        DeleteTagEntityFieldsResult Delete(List<Guid> toDelete, Guid identityWorkID);
    }
}
