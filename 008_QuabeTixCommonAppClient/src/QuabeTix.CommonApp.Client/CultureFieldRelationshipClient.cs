using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using QuabeTix.CommonApp.Client;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Client
{
    /// <summary>
    /// Clase de ayuda los métodos del CultureFieldRelationship Manager.
    /// </summary>
    public class CultureFieldRelationshipClient : ICultureFieldRelationshipClient
    {
        #region Atributos
        /// <summary>
        /// Campo que contiene una instancia de la interfaz ICultureFieldRelationshipClient que define un adaptador de la clase.
        /// </summary>
        private ICultureFieldRelationshipClient clientAdapter = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor que detecta si se estará comunicando en modo local o remoto.
        /// </summary>
        /// <param name="authorizationHeader">Autorización a nivel portal por medio de un token.</param>
        public CultureFieldRelationshipClient(string authorizationHeader, ClientConfiguration.ClientAdapter clientadapter = ClientConfiguration.ClientAdapter.Local)
        {
            // iniciar instancia de la clase adaptadora del cliente
            clientAdapter = ClientAdapterFactory.GetInstance<ICultureFieldRelationshipClient>(this.GetType(), authorizationHeader, clientadapter);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Método para generar un objeto CultureFieldRelationship de prueba.
        /// </summary>
        public CultureFieldRelationship GenerateCultureFieldRelationshipObject()
        {
            // Builds sample data. Every Guid is new on each call except company, which is always
            // ClientConfiguration.IDENTITYWORKID, so two generated objects never share an ID but
            // always share the company. Field and Value are the same fixed strings on every call.
            CultureFieldRelationship toAddFileItem = new CultureFieldRelationship()
            {
                ID = Guid.NewGuid(),
                company = ClientConfiguration.IDENTITYWORKID,
                user = Guid.NewGuid(),
                CultureID = Guid.NewGuid(),
                ExternalID = Guid.NewGuid(),
                Field = "Exd6c5346738f0465f890716f566d09e65",
                Value = "Ex5ce768ad38914cce94e5123057577c17",
                InstanceID = Guid.NewGuid(),
            };

            return toAddFileItem;
        }
        #endregion

        #region Interface Method Implementation
        /// <summary>
        /// Metodo para crear uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toCreate">Lista de CultureFieldRelationship a crear</param>
        public CreateCultureFieldRelationshipResult Create(List<CultureFieldRelationship> toCreate, Guid identityWorkID)
        {
            // Invocar el método correspondiente en el adaptador
            return ((ICultureFieldRelationshipClient)clientAdapter).Create(toCreate, identityWorkID);
        }

        /// <summary>
        /// Metodo para actualizar uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toUpdate">Lista CultureFieldRelationship a actualizar</param>
        public UpdateCultureFieldRelationshipResult Update(List<CultureFieldRelationship> toUpdate, Guid identityWorkID)
        {
            // Invocar el método correspondiente en el adaptador
            return ((ICultureFieldRelationshipClient)clientAdapter).Update(toUpdate, identityWorkID);
        }

        /// <summary>
        /// Metodo para obtener uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="expression">Expresión a cumplir para filtrar CultureFieldRelationship</param>
        public GetCultureFieldRelationshipResult Get(Expression<Func<CultureFieldRelationship, bool>> expression, Guid identityWorkID)
        {
            // Invocar el método correspondiente en el adaptador
            return ((ICultureFieldRelationshipClient)clientAdapter).Get(expression, identityWorkID);
        }

        /// <summary>
        /// Metodo para eliminar uno o más CultureFieldRelationship
        /// </summary>
        /// <param name="toDelete">Lista de llaves primarias de CultureFieldRelationship a eliminar</param>
        public DeleteCultureFieldRelationshipResult Delete(List<Guid> toDelete, Guid identityWorkID)
        {
            // Invocar el método correspondiente en el adaptador
            return ((ICultureFieldRelationshipClient)clientAdapter).Delete(toDelete, identityWorkID);
        }


        #endregion
    }
}
