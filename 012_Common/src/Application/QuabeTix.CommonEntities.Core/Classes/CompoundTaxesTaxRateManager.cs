using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using Serialize.Linq.Extensions;
using System;
using System.Collections.Generic;
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Clase constructora para la administración de CompoundTaxesTaxRate.
    /// </summary>
    public class CompoundTaxesTaxRateManager : RecordBase2<CompoundTaxesTaxRate>
    {
        #region Members

        /// <summary>
        /// Propiedad para obtener la instancia de CompoundTaxesTaxRate.
        /// </summary>
        public static CompoundTaxesTaxRateManager CreateInstance => new CompoundTaxesTaxRateManager();

        /// <summary>
        /// Navigation paths that Get eager-loads: both sides of the link, each side's Status, and
        /// the rate's TaxType. Nested paths are built with nameof, so renaming a property keeps the
        /// path in step.
        /// </summary>
        string[] includes = new string[]
        {
            nameof(CompoundTaxBase),
            nameof(CompoundTaxBase) + '.' + nameof(CompoundTaxBase.Status),
            nameof(TaxRateBase),
            nameof(TaxRateBase) + '.' + nameof(TaxRateBase.Status),
            nameof(TaxRateBase) + '.' + nameof(TaxRateBase.TaxType)
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Construction happens only through CreateInstance, and every call yields a new manager
        /// bound to BritevexContext.
        /// </summary>
        private CompoundTaxesTaxRateManager() => InitializeContext<BritevexContext>();

        #endregion

        #region Métodos

        /// <summary>
        /// Obtiene la lista de registros de CompoundTaxesTaxRate.
        /// </summary>
		/// <param name="searchParams">Parámetro de búsqueda de tasas compuestas con tasas unitarias.</param>
        /// <returns>Resultado de obtener la lista de tasas compuestas con tasas unitarias.</returns>
        public GetCompoundTaxesTaxRateResult Get(GetCompoundTaxesTaxRateParams searchParams)
        {
            // The caller's filter arrives as a JSON-serialized expression tree and is rebuilt
            // here. A malformed payload fails before any query runs.
            System.Linq.Expressions.Expression<Func<CompoundTaxesTaxRate, Boolean>> expression = JsonSerializer.DeserializeObjectNewtonsoft<Serialize.Linq.Nodes.ExpressionNode>(searchParams.SerializedExpression).ToBooleanExpression<CompoundTaxesTaxRate>();

            // Only links whose compound tax has StatusID 1 are kept. The tax rate's own status is
            // not filtered, so links to inactive rates still come back.
            System.Linq.Expressions.Expression<Func<CompoundTaxesTaxRate, Boolean>> activeCompoundTax = (e => e.CompoundTaxBase.StatusID == 1);

            // The status filter is combined with the caller's filter by And, so no caller filter
            // can return links to compound taxes outside StatusID 1.
            List<CompoundTaxesTaxRate> records = repository.Find(LanvoDor.Common.Library.Public.ExpressionLambda.Utility.And(expression, activeCompoundTax), includes, 0, 0, null, identityWorkID: searchParams.IdentityWorkID);
            return new GetCompoundTaxesTaxRateResult
            {
                CompoundTaxesTaxRate = records
            };
        }
        #endregion

        #region Métodos Heredados

        /// <summary>
        /// Obtiene una tasa compuesta por su identificador.
        /// </summary>
        /// <param name="IdEntity">Identificador de la tasa compuesta.</param>
        /// <param name="objectsToInclude">Contexto de los objetos a incluir.</param>
        /// <returns>CompoundTaxesTaxRate</returns>
        public override CompoundTaxesTaxRate GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene una lista paginada de tasas compuestas.
        /// </summary>
        /// <param name="paging">Información de paginación.</param>
        /// <param name="objectsToInclude">Contexto de objetos a incluir.</param>
        /// <returns>Lista paginada de tasas compuestas.</returns>
        public override List<CompoundTaxesTaxRate> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene una lista de las tasas compuestas con tasas unitarias que cumplen la expresión.
        /// </summary>
        /// <param name="expression">Expresión lambda.</param>
        /// <param name="objectsToInclude">Contexto de los objetos a incluir.</param>
        /// <returns>Lista de objetos CompoundTaxesTaxRate.</returns>
        public List<CompoundTaxesTaxRate> FindByExpression(System.Linq.Expressions.Expression<Func<CompoundTaxesTaxRate, Boolean>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // Unlike Get, this adds no status filter and no default includes; callers get links in
            // any state.
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Obtiene el nombre del repositorio que implementa los métodos para acceso a la BD.
        /// </summary>
        /// <returns>Regresa el nombre del repositorio a utilizar.</returns>
        protected override string GetRepositoryName()
        {
            return "CompoundTaxesTaxRateRepository";
        }

        #endregion
    }
}
