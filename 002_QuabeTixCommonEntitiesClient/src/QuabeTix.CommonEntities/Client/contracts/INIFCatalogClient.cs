using QuabeTix.CommonEntities.Schema;
using System;
using System.Linq.Expressions;

/// <summary>
/// Define las operaciones de casos de uso locales
/// </summary>
public interface INIFCatalogClient
{
    /// <summary>
    /// Define el método Get NIFCatalog  model
    /// </summary>
    /// <param name="expression"></param>
    /// <param name="identityWorkID"></param>
    GetNIFCatalogResult Get(Expression<Func<NIFCatalog, bool>> expression, Guid identityWorkID);
    /// <summary>
    /// Define el método Find NIFCatalog  model
    /// </summary>
    /// <param name="getAllParams"></param>
    GetAllNIFCatalogResult GetAll(GetAllNIFCatalogParams getAllParams);
    /// <summary>
    /// Define el método Load NIFCatalog  model
    /// </summary>
    /// <param name="getByIdParams"></param>
    GetByIdNIFCatalogResult GetById(GetByIdNIFCatalogParams getByIdParams);
}
