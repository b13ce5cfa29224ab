using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using QuabeTix.CommonEntities.Validator;
using Serialize.Linq.Extensions;
using System;
using System.Collections.Generic;
using LanvoDor.Storage.CommonEntities.Provider;

namespace LanvoDor.CommonEntities.Core
{
    /// <summary>
    /// Clase constructora para la administración de CompoundTaxBase.
    /// </summary>
    public class CompoundTaxBaseManager : RecordBase2<CompoundTaxBase>
    {
        #region Members

        /// <summary>
        /// Propiedad para obtener la instancia de CompoundTaxBase.
        /// </summary>
        public static CompoundTaxBaseManager CreateInstance => new CompoundTaxBaseManager();

        /// <summary>
        /// Only Get uses this list, so its results come with Status loaded. GetById, GetAll and
        /// FindByExpression load only what the caller passes.
        /// </summary>
        string[] includes = new string[]
        {
            nameof(CompoundTaxBase.Status)
        };

        #endregion

        #region Constructor

        /// <summary>
        /// Construction happens only through CreateInstance; each call yields a new manager bound
        /// to BritevexContext.
        /// </summary>
        private CompoundTaxBaseManager() => InitializeContext<BritevexContext>();

        #endregion

        #region Métodos

        /// <summary>
        /// Obtiene la lista de registros de CompoundTaxBase.
        /// </summary>
		/// <param name="searchParams">Parámetro de búsquda de tasas compuestas.</param>
        /// <returns>Resultado de obtener las tasas compuestas.</returns>
        public GetCompoundTaxBaseResult Get(GetCompoundTaxBaseParams searchParams)
        {
            // The caller's filter arrives as a JSON-serialized expression tree and is rebuilt
            // here. A malformed payload fails before any query runs.
            System.Linq.Expressions.Expression<Func<CompoundTaxBase, Boolean>> expression = JsonSerializer.DeserializeObjectNewtonsoft<Serialize.Linq.Nodes.ExpressionNode>(searchParams.SerializedExpression).ToBooleanExpression<CompoundTaxBase>();

            // Get returns only compound taxes with StatusID 1, whatever the caller's filter says.
            System.Linq.Expressions.Expression<Func<CompoundTaxBase, Boolean>> activeCompoundTaxBase = (e => e.StatusID == 1);

            // The caller's filter and the status filter are combined with And, so a caller can
            // narrow the result but never widen it.
            List<CompoundTaxBase> records = repository.Find(LanvoDor.Common.Library.Public.ExpressionLambda.Utility.And(expression, activeCompoundTaxBase), includes, 0, 0, null, identityWorkID: searchParams.IdentityWorkID);
            return new GetCompoundTaxBaseResult
            {
                CompoundTaxBase = records
            };
        }

        #endregion

        #region Métodos Heredados

        /// <summary>
        /// Previo a crear el registro.
        /// </summary>
        /// <param name="objectsToCreate">Registro a crear.</param>
        protected override void BeforeCreateUpdate(List<CompoundTaxBase> objectsToCreate)
        {
            // The same validation covers both create and update, and runs before the base hook.
            // Invalid records stop here before any write.
            ValidateCompoundTaxesParams ctValidator = new ValidateCompoundTaxesParams(objectsToCreate);
            CompoundTaxesValidator.ValidateCreationUpdateFields(ctValidator);

            base.BeforeCreateUpdate(objectsToCreate);
        }

        /// <summary>
        /// Posterior crear el registro.
        /// </summary>
        /// <param name="objectToCreate">Registro creado.</param>
        protected override void AfterCreateUpdateRecord(List<CompoundTaxBase> objectToCreate)
        {
            base.AfterCreateUpdateRecord(objectToCreate);
        }

        /// <summary>
        /// Previo a eliminar el registro.
        /// </summary>
        /// <param name="IdEntity">Id del registro a eliminar.</param>
        protected override void BeforeDelete(List<Guid> IdEntity)
        {
            base.BeforeDelete(IdEntity);
        }

        /// <summary>
        /// Posterior a eliminar el registro.
        /// </summary>
        /// <param name="IdEntity">Id del registro a eliminar.</param>
        protected override void AfterDelete(List<Guid> IdEntity)
        {
            base.AfterDelete(IdEntity);
        }

        /// <summary>
        /// Obtiene una tasa compuesta por su identificador.
        /// </summary>
        /// <param name="IdEntity">Identificador de la tasa compuesta.</param>
        /// <param name="objectsToInclude">Contexto de los objetos a incluir.</param>
        /// <returns>CompoundTaxBase.</returns>
        public override CompoundTaxBase GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene la lista de tasas compuestas.
        /// </summary>
        /// <param name="paging">Parámetros de paginación.</param>
        /// <param name="objectsToInclude">Contexto de los objetos a incluir.</param>
        /// <returns>Lista de objetos paginados.</returns>
        public override List<CompoundTaxBase> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        /// <summary>
        /// Obtiene la lista de los registros de CompoundTaxBase que cumplen la expresión.
        /// </summary>
        /// <param name="expression">Expresión lambda.</param>
        /// <param name="objectsToInclude">Contexto de los objetos a incluir.</param>
        /// <returns>Lista de objetos CompoundTaxBase.</returns>
        public List<CompoundTaxBase> FindByExpression(System.Linq.Expressions.Expression<Func<CompoundTaxBase, Boolean>> expression, string[] objectsToInclude = null, Guid identityWorkID = default(Guid))
        {
            // Unlike Get, this adds no status filter and no default includes.
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Obtiene el nombre del repositorio que implementa los métodos para acceso a la BD.
        /// </summary>
        /// <returns>Regresa el nombre del repositorio a utilizar.</returns>
        protected override string GetRepositoryName()
        {
            return "CompoundTaxBaseRepository";
        }

        #endregion

    }
}
