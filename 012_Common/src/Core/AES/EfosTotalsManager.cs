/*
 * Gives read access to EfosTotals rows through the generic record base, using the BritevexContext
 * set up in the constructor.
 */
using LanvoDor.LocalStorage.Common;
using LanvoDor.Storage.CommonEntities.Provider;
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace QuabeTix.CommonEntities.Core
{
    public class EfosTotalsManager : RecordBase2<EfosTotals>
    {
        /// <summary>
        /// Init ms sql context for default data manager
        /// </summary>
        public EfosTotalsManager() : base()
        {
            base.InitializeContext<BritevexContext>();
        }

        /// <summary>
        /// Public wrapper that returns the base class's list unchanged, adding no filtering of its
        /// own.
        /// </summary>
        public List<EfosTotals> GetAll()
        {
            return base.GetAll();
        }
   

        #region IPolicyEntity

        protected override string GetRepositoryName()
        {
            return "EfosTotalsRepository";
        }
        #endregion IPolicyEntity
    }

}
