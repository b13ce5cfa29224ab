#region

using System;
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Linq.Expressions;

#endregion

namespace QuabeTix.CommonEntities.Client
{
    /// <summary>
    /// Define las operaciones de casos de uso locales
    /// </summary>
    public interface IAccountingNatureClient
    {
        /// <summary>
        /// Define el método Create for the AccountingNature model
        /// </summary>
        /// <param name="toCreate"></param>
        CreateAccountingNatureResult Create(List<AccountingNature> toCreate);
        /// <summary>
        /// Define el método Update for the AccountingNature model
        /// </summary>
        /// <param name="toUpdate"></param>
        UpdateAccountingNatureResult Update(List<AccountingNature> toUpdate);

        /// <summary>
        /// Define el método Get for the AccountingNature model
        /// </summary>
        /// <param name="expression"></param>
        GetAccountingNatureResult Get(Expression<Func<AccountingNature, bool>> expression);

        /// <summary>
        /// Define el método Delete for the AccountingNature model
        /// </summary>
        /// <param name="toDelete"></param>
        DeleteAccountingNatureResult Delete(List<Guid> toDelete);

    }
}
