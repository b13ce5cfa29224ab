using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.CommonApp.Core;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Runs the manager calls in-process. Each method wraps exactly one manager call in a
    /// TransactionScope built from TransactionHelper.TransactionOptions.
    /// </summary>
    public class CultureFieldRelationshipClientLocal : ICultureFieldRelationshipClient
    {
        #region Attributes
        private string _authorizationHeader = string.Empty;
        #endregion

        #region Constructors
        public CultureFieldRelationshipClientLocal(string authorizationHeader)
        {
            _authorizationHeader = authorizationHeader;
        }
        #endregion

        #region Interface Method Implementation
        /// <summary>
        /// Metodo para crear uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toCreate">Lista de CultureFieldRelationship a crear</param>
        public CreateCultureFieldRelationshipResult Create(List<CultureFieldRelationship> toCreate, Guid identityWorkID)
        {
            // The scope commits only if Complete is reached; if the manager throws, disposal rolls
            // the work back.
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                #region Instance Manager
                // The manager is fetched from its static Instance property on every call rather
                // than held in a field.
                CultureFieldRelationshipManager mySolutionManager = CultureFieldRelationshipManager.Instance;
                #endregion

                #region Generate CreateCultureFieldRelationshipParams
                //Se crea una instancia de CreateCultureFieldRelationshipParams 
                CreateCultureFieldRelationshipParams toCreateParams = new CreateCultureFieldRelationshipParams();

                //Se almacenan todos los CultureFieldRelationship enviados en el método
                toCreateParams.CultureFieldRelationship = toCreate;

                //se almacena en toCreateParams el ID del usuario que esta realizando la operación
                toCreateParams.IdentityWorkID = identityWorkID;


                //Ejecutar
                //Se obtiene el resultado en un objeto de tipo CreateCultureFieldRelationshipResult.
                CreateCultureFieldRelationshipResult toCreateResult = mySolutionManager.Create(toCreateParams);
                #endregion
                // Complete runs whenever Create returns without throwing, so a result that reports
                // a failure without an exception still commits.
                scope.Complete();
                return toCreateResult;
            }


        }

        /// <summary>
        /// Metodo para actualizar uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toUpdate">Lista CultureFieldRelationship a actualizar</param>
        public UpdateCultureFieldRelationshipResult Update(List<CultureFieldRelationship> toUpdate, Guid identityWorkID)
        {
            // Same commit rule as Create: only an exception from the manager prevents Complete.
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                #region Instance Manager
                CultureFieldRelationshipManager mySolutionManager = CultureFieldRelationshipManager.Instance;
                #endregion

                #region Generate UpdateCultureFieldRelationshipParams
                //Se crea una instancia de UpdateCultureFieldRelationshipParams 
                UpdateCultureFieldRelationshipParams toUpdateParams = new UpdateCultureFieldRelationshipParams();

                //Se almacenan los CultureFieldRelationship a actualizar
                toUpdateParams.CultureFieldRelationship = toUpdate;

                //se coloca en el params el id del usuario que esta ejecutando la operación
                toUpdateParams.IdentityWorkID = identityWorkID;


                //Ejecutar
                //Se obtiene el resultado en un objeto de tipo UpdateCultureFieldRelationshipResult.
                UpdateCultureFieldRelationshipResult toUpdateResult = mySolutionManager.Update(toUpdateParams);
                #endregion
                scope.Complete();
                return toUpdateResult;
            }


        }

        /// <summary>
        /// Metodo para obtener uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="expression">Expresión a cumplir para filtrar CultureFieldRelationship</param>
        public GetCultureFieldRelationshipResult Get(Expression<Func<CultureFieldRelationship, bool>> expression, Guid identityWorkID)
        {
            // This scope is never completed, so anything done inside it is rolled back on dispose;
            // the result is returned regardless.
            using (new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                #region Instance Manager
                CultureFieldRelationshipManager mySolutionManager = CultureFieldRelationshipManager.Instance;
                #endregion

                #region Generate GetCultureFieldRelationshipParams
                //Se crea una instancia de GetCultureFieldRelationshipParams 
                GetCultureFieldRelationshipParams toSearch = new GetCultureFieldRelationshipParams();

                //Se toma la expresión que se envio al método
                toSearch.Expression = expression;
                toSearch.IdentityWorkID = identityWorkID;
                //Ejecutar
                //Se obtiene el resultado en un objeto de tipo GetCultureFieldRelationshipResult.
                GetCultureFieldRelationshipResult toSearchResult = mySolutionManager.Get(toSearch);
                #endregion
                return toSearchResult;
            }


        }

        /// <summary>
        /// Metodo para eliminar uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toDelete">Lista de llaves primarias de CultureFieldRelationship a eliminar</param>
        public DeleteCultureFieldRelationshipResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            // Same commit rule as Create: Complete only runs if Delete returns without throwing.
            using (var scope = new System.Transactions.TransactionScope(TransactionHelper.TransactionOptions))
            {
                #region Instance Manager
                CultureFieldRelationshipManager mySolutionManager = CultureFieldRelationshipManager.Instance;
                #endregion

                #region Generate DeleteCultureFieldRelationshipParams
                //Se crea una instancia de DeleteCultureFieldRelationshipParams 
                DeleteCultureFieldRelationshipParams toDeleteParams = new DeleteCultureFieldRelationshipParams();

                //Se almacenan los IDs de CultureFieldRelationship a eliminar
                toDeleteParams.CultureFieldRelationshipIds = toDelete;

                //se coloca en el params el id del usuario que esta ejecutando la operación
                toDeleteParams.IdentityWorkID = identityWorkID;

                //Ejecutar
                //Se obtiene el resultado en un objeto de tipo DeleteCultureFieldRelationshipResult.
                DeleteCultureFieldRelationshipResult toDeleteResult = mySolutionManager.Delete(toDeleteParams);
                #endregion
                scope.Complete();
                return toDeleteResult;
            }

        }
        #endregion
    }
}
