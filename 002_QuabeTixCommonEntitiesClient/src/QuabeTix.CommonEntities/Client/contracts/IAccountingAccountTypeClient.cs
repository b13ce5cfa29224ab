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
    public interface IAccountingAccountTypeClient
    {
        /// <summary>
        /// Define el método Create for the AccountingAccountType model
        /// </summary>
        /// <param name="toCreate"></param>
        CreateAccountingAccountTypeResult Create(List<AccountingAccountType> toCreate);
        /// <summary>
        /// Define el método Update for the AccountingAccountType model
        /// </summary>
        /// <param name="toUpdate"></param>
        UpdateAccountingAccountTypeResult Update(List<AccountingAccountType> toUpdate);

        /// <summary>
        /// Define el método Get for the AccountingAccountType model
        /// </summary>
        /// <param name="expression"></param>
        GetAccountingAccountTypeResult Get(Expression<Func<AccountingAccountType, bool>> expression);

        /// <summary>
        /// Define el método Delete for the AccountingAccountType model
        /// </summary>
        /// <param name="toDelete"></param>
        DeleteAccountingAccountTypeResult Delete(List<Guid> toDelete);

    }
}
