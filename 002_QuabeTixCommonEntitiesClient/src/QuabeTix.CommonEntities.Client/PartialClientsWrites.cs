/*
 * Gives several entity clients their create, update and delete calls by handing each argument
 * unchanged to the clientAdapter field of the same class and returning its result, so any checks
 * or transport live in the adapter. TaxpayerSectorsClient also passes the caller's identityWorkID
 * through to the adapter. TaxRateClientProxy works differently: its Get builds a GetTaxRateParams,
 * posts it to serviceUri plus FINDENDPOINT with the shared _authorizationHeader, and reads the
 * JSON reply itself.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using LanvoDor.Common.Proxy;
using QuabeTix.CommonEntities.Schema;
using JsonSerializer = LanvoDor.Common.Library.Public.JsonSerializer;

namespace QuabeTix.CommonEntities.Client
{
	// Rest of the partial facades: the writes of their interface, forwarded to the adapter like their reads.
	public partial class AccountingAccountCatalogClient
	{
		/// <summary>
		/// Unlike the list-based clients below, the catalog writes take one params object each and
		/// pass it on whole.
		/// </summary>
		public CreateAccountCatalogResult Create(CreateAccountCatalogParams createParams) => clientAdapter.Create(createParams);
		public UpdateAccountCatalogResult Update(UpdateAccountCatalogParams updateParams) => clientAdapter.Update(updateParams);
		public DeleteAccountCatalogResult Delete(DeleteAccountCatalogParams deleteParams) => clientAdapter.Delete(deleteParams);
	}

	public partial class AccountingAccountTypeClient
	{
		public CreateAccountingAccountTypeResult Create(List<AccountingAccountType> toCreate) => clientAdapter.Create(toCreate);
		public UpdateAccountingAccountTypeResult Update(List<AccountingAccountType> toUpdate) => clientAdapter.Update(toUpdate);
		public DeleteAccountingAccountTypeResult Delete(List<Guid> toDelete) => clientAdapter.Delete(toDelete);
	}

	public partial class AccountingNatureClient
	{
		public CreateAccountingNatureResult Create(List<AccountingNature> toCreate) => clientAdapter.Create(toCreate);
		public UpdateAccountingNatureResult Update(List<AccountingNature> toUpdate) => clientAdapter.Update(toUpdate);
		public DeleteAccountingNatureResult Delete(List<Guid> toDelete) => clientAdapter.Delete(toDelete);
	}

	public partial class TaxpayerSectorsClient
	{
		public CreateTaxpayerSectorsResult Create(List<TaxpayerSectors> toCreate, Guid identityWorkID) => clientAdapter.Create(toCreate, identityWorkID);
		public UpdateTaxpayerSectorsResult Update(List<TaxpayerSectors> toUpdate, Guid identityWorkID) => clientAdapter.Update(toUpdate, identityWorkID);
		public DeleteTaxpayerSectorsResult Delete(List<Guid> toDelete, Guid identityWorkID) => clientAdapter.Delete(toDelete, identityWorkID);
	}

	public partial class FavoriteCompanyClient
	{
		public CreateFavoriteCompanyResult Create(List<FavoriteCompany> toCreate) => clientAdapter.Create(toCreate);
		public UpdateFavoriteCompanyResult Update(List<FavoriteCompany> toUpdate) => clientAdapter.Update(toUpdate);
		public DeleteFavoriteCompanyResult Delete(List<Guid> toDelete) => clientAdapter.Delete(toDelete);
	}

	public partial class FiscalAcountingAccountClient
	{
		public CreateFiscalAcountingAccountResult Create(List<FiscalAcountingAccount> toCreate) => clientAdapter.Create(toCreate);
		public UpdateFiscalAcountingAccountResult Update(List<FiscalAcountingAccount> toUpdate) => clientAdapter.Update(toUpdate);
		public DeleteFiscalAcountingAccountResult Delete(List<Guid> toDelete) => clientAdapter.Delete(toDelete);
	}

	public partial class TaxRateClientProxy
	{
		/// <summary>
		/// Returns null when the service answers with null or an empty string, so callers must
		/// check for null before reading the result.
		/// </summary>
		public GetTaxRateResult Get(Expression<Func<TaxRate, bool>> expression, Guid identityWorkID)
		{
			var parameters = new GetTaxRateParams { Expression = expression, IdentityWorkID = identityWorkID };
			// new Uri needs an absolute address, so serviceUri plus the endpoint name must form
			// one, or this throws UriFormatException before any request is made. A fresh Guid goes
			// with each call.
			CallServiceParams serviceParams = new CallServiceParams(_authorizationHeader, new Uri(serviceUri + FINDENDPOINT), Guid.NewGuid(), parameters);
			string contextReadable = ServiceHelper.CallRestService(serviceParams);
			return string.IsNullOrEmpty(contextReadable) ? null : JsonSerializer.DeserializeObject<GetTaxRateResult>(contextReadable);
		}
	}
}
