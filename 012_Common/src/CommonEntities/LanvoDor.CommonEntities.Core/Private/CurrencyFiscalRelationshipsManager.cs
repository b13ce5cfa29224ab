/*
 * Stores links between currencies and fiscal codes and answers lookups in both directions by
 * returning the linked CurrencyEntity records. Create, Update and Delete forward to RecordBase2 on
 * the Britevex context. The two query methods first find matching relationship rows in this
 * manager's repository. They then pass the CurrencyID values of those rows to GetCurrencies, which
 * opens a CurrencyEntityManager to load the currencies themselves.
 */
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LanvoDor.CommonEntities.Core
{
    public partial class CurrencyFiscalRelationshipsManager : RecordBase2<CurrencyFiscalRelationships>
    {
        public static CurrencyFiscalRelationshipsManager CreateInstance
        {
            get
            {
                return new CurrencyFiscalRelationshipsManager();
            }
        }

        private CurrencyFiscalRelationshipsManager()
        {
            InitializeContext<Storage.CommonEntities.Provider.BritevexContext>();
        }

        public CreateCurrencyFiscalRelationshipsResult Create(CreateCurrencyFiscalRelationshipsParams arguments)
        {
            base.Create(arguments.CurrencyFiscalRelationships);
            return new CreateCurrencyFiscalRelationshipsResult();
        }

        public UpdateCurrencyFiscalRelationshipsResult Update(UpdateCurrencyFiscalRelationshipsParams arguments)
        {
            base.Update(arguments.CurrencyFiscalRelationships);
            return new UpdateCurrencyFiscalRelationshipsResult();
        }

        public DeleteCurrencyFiscalRelationshipsResult Delete(DeleteCurrencyFiscalRelationshipsParams arguments)
        {
            base.Delete(arguments.Ids);
            return new DeleteCurrencyFiscalRelationshipsResult();
        }

        public GetByCurrencyIdResult GetByCurrencyId(GetByCurrencyIdParams arguments)
        {
            List<CurrencyEntity> currencies = new List<CurrencyEntity>();
            // Only currencies that appear in at least one relationship row survive. For example,
            // with CurrencyIds {A, B} and rows only for A, the result holds A alone.
            System.Linq.Expressions.Expression<Func<CurrencyFiscalRelationships, bool>> predicate = u => arguments.CurrencyIds.Contains(u.CurrencyID);
            List<CurrencyFiscalRelationships> result = base.repository.Find(predicate);
            // The second query is skipped when nothing matched, which leaves the result as an
            // empty list instead of null.
            if (result.Any())
            {
                currencies.AddRange(GetCurrencies(result.Select(x => x.CurrencyID).ToList()));
            }
            return new GetByCurrencyIdResult()
            {
                CurencyFiscal = currencies
            };
        }

        private List<CurrencyEntity> GetCurrencies(List<Guid> ids)
        {
            // A new CurrencyEntityManager is created per call and disposed by the using block once
            // the currencies are read.
            using (CurrencyEntityManager currencyEntityManager = CurrencyEntityManager.CreateInstance)
            {
                // Repeated IDs, as when several rows share a currency, do not change which
                // currencies this predicate matches.
                System.Linq.Expressions.Expression<Func<CurrencyEntity, bool>> predicate = u => ids.Contains(u.ID);
                var response = currencyEntityManager.Get(new GetCurrencyEntityParams()
                {
                    Expression = predicate
                });

                return response.CurrencyEntity;
            }
        }

        public GetByFIscalCodeResult GetByFiscalCode(GetByFiscalCodeParams arguments)
        {
            List<CurrencyEntity> currencies = new List<CurrencyEntity>();
            // A fiscal code may link to several currencies, and all of their IDs go to
            // GetCurrencies together.
            System.Linq.Expressions.Expression<Func<CurrencyFiscalRelationships, bool>> predicate = u => arguments.FiscalCodes.Contains(u.FiscalCode);
            List<CurrencyFiscalRelationships> result = base.repository.Find(predicate);
            if (result.Any())
            {
                currencies.AddRange(GetCurrencies(result.Select(x => x.CurrencyID).ToList()));
            }
            return new GetByFIscalCodeResult()
            {
                CurencyFiscal = currencies
            };
        }

        protected override string GetRepositoryName()
        {
            return "CurrencyFiscalRelationshipsRepository";
        }
    }
}
