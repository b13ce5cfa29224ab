using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Library.Public.ExpressionLambda;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Utility = LanvoDor.Common.Library.Public.ExpressionLambda.Utility;
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Clase constructora para la administración de TaxRateBase.
    /// </summary>
    public class TaxRateBaseManager : RecordBase2<TaxRateBase>
    {
        #region Members

        /// <summary>
        /// Propiedad para obtener la instancia de TaxRateBase.
        /// </summary>
        public static TaxRateBaseManager CreateInstance => new TaxRateBaseManager();

        /// <summary>
        /// Get and GetByTaxCodeAndTaxType return rates with TaxType loaded; the other read methods
        /// load only what the caller passes.
        /// </summary>
        string[] includes = new string[]
        {
            nameof(TaxRateBase.TaxType),
        };

        #endregion

        #region Constructor

        private TaxRateBaseManager() => InitializeContext<BritevexContext>();

        #endregion

        #region Métodos

        /// <summary>
        /// Obtiene una lista de tasas unitarias
        /// </summary>
		/// <param name="searchParams">Parámetro de búsqueda de tasas unitarias.</param>
        /// <returns>Lista activa de las tasas unitarias.</returns>
        public GetTaxRateBaseResult Get(GetTaxRateBaseParams searchParams)
        {
            // The status filter is written back into the caller's parameters, so the caller's
            // Expression is changed after the call. Reusing the same parameters adds the filter
            // again, which does not change the result.
            searchParams.Expression = Utility.And(searchParams.Expression, (p) => p.StatusID == 1);
            List<TaxRateBase> records = repository.Find(searchParams.Expression, includes, identityWorkID: searchParams.IdentityWorkID);
            return new GetTaxRateBaseResult
            {
                TaxRateBase = records
            };
        }

		/// <summary>
        /// Obtiene la tasa unitaria por su código y tipo de impuesto.
        /// </summary>
        /// <param name="arguments">Parámetros de búsqueda.</param>
        /// <returns>Tasa de impuestos unitaria.</returns>
        public GetTaxRateBaseResult GetByTaxCodeAndTaxType(GetByTaxCodeAndTaxTypeParams arguments)
        {
            // Code, type and active status must all match. The result is a list and may hold zero
            // or several rates.
            Expression<Func<TaxRateBase, Boolean>> expression = (p) => p.TaxCode == arguments.TaxCode && p.TaxTypeID == arguments.TaxType && p.StatusID == 1;

            List<TaxRateBase> records = repository.Find(expression, includes);
            return new GetTaxRateBaseResult
            {
                TaxRateBase = records
            };
        }
        #endregion

        #region Métodos Heredados

        /// <summary>
        /// Obtiene una tasa unitaria por su identificador.
        /// </summary>
        /// <param name="IdEntity">Identificador de la tasa unitaria.</param>
        /// <param name="objectsToInclude">Incluye el tipo de impuesto.</param>
        /// <returns>TaxRateBase.</returns>
        public override TaxRateBase GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene una lista paginada de tasas unitarias.
        /// </summary>
        /// <param name="paging">Información de paginación.</param>
        /// <param name="objectsToInclude">Sub registros a incluir en la tasa unitaria.</param>
        /// <returns>Lista paginada de tasas unitarias.</returns>
        public override List<TaxRateBase> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene la lista de todas las tasas de impuestos unitarias.
        /// </summary>
        /// <param name="expression">Expresión lambda.</param>
        /// <param name="objectsToInclude">Incluye el tipo de impuesto.</param>
        /// <returns>Lista de objetos TaxRateBase.</returns>
        public List<TaxRateBase> FindByExpression(System.Linq.Expressions.Expression<Func<TaxRateBase, Boolean>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // The expression is applied as given, so inactive rates are returned too.
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Obtiene el nombre del repositorio que implementa los métodos para acceso a la BD.
        /// </summary>
        /// <returns>Regresa el nombre del repositorio a utilizar.</returns>
        protected override string GetRepositoryName()
        {
            return "TaxRateBaseRepository";
        }

        #endregion
    }
}
