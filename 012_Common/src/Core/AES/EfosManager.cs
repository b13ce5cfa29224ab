/*
 * Reads EFOS rows and their totals from the SQL Server database mapped by BritevexContext. The
 * constructor prepares the base record context. GetAll takes the base class's connection, opens it
 * if needed and wraps it in a short-lived context. GetAllTotals hands off to a separate
 * EfosTotalsManager that is created and disposed on each call. Neither method filters or caches,
 * so every call queries again.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using Microsoft.EntityFrameworkCore;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonEntities.Core
{
    public class EfosManager : RecordBase2<EfosEntity>
    {
        /// <summary>
        /// Init ms sql context for default data manager
        /// </summary>
        public EfosManager() : base()
        {
            base.InitializeContext<BritevexContext>();
        }

        /// <summary>
        /// Recupera todos los valores de la lista EFOS
        /// </summary>
        /// <returns></returns>
        public List<EfosEntity> GetAll()
        {
            List<EfosEntity> entities = new List<EfosEntity>();
            using (var connection = base.GetConnection())
            {
                // The connection may already be open when the base class returns it, so it is
                // opened only when its state says otherwise; calling Open on an open connection
                // would throw.
                if (connection.State != System.Data.ConnectionState.Open)
                {
                    connection.Open();
                }
                var optionsBuilder = new DbContextOptionsBuilder<BritevexContext>();
                // Passing the DbConnection rather than a string makes the context run on this same
                // connection instead of opening its own.
                optionsBuilder.UseSqlServer(connection);
                var options = optionsBuilder.Options;

                using (BritevexContext context = new BritevexContext(options, connection.ConnectionString))
                {
                    // ToList materializes the rows here, while the context and connection are
                    // still alive; a deferred query returned past the using blocks would run
                    // against disposed objects.
                    entities = context.EfosEntity.ToList();
                }
            }
            return entities;
        }

        /// <summary>
        /// Recupera todas las propiedades de los valores de EfosTotals
        /// </summary>
        /// <returns></returns>
        public List<EfosTotals> GetAllTotals()
        {
            // The totals manager lives only for this call, and its GetAll already returns a List,
            // so nothing is read after disposal.
            using (var totalsManager = new EfosTotalsManager())
            {
                return totalsManager.GetAll();
            }            
        }

        #region IPolicyEntity

        protected override string GetRepositoryName()
        {
            // Repository name supplied to the base class through this override.
            return "EfosEntityRepository";
        }
        #endregion IPolicyEntity
    }

}
