/*
 * Handles create, read, update and delete requests for banks, each scoped to a company by
 * IdentityWorkID, on top of the RecordBase2 repository. Each write goes through a Before step
 * first. Create runs BankCreateValidator. Update and import load the stored rows, require every
 * incoming ID to exist, copy each stored RFC onto the incoming bank and then run
 * BankUpdateValidator, and import also checks that codes are unique. Delete refuses stored banks
 * whose fiscal code is not "999". Save errors that mention IX_BankUniqueCode are rethrown as
 * duplicate-code errors.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.Library.Public.Linq;
using LanvoDor.Common.ManageException;
using LanvoDor.CommonApp.Core.Logger;
using LanvoDor.CommonEntities.Client.Extensions;
using LanvoDor.CommonEntities.Client.Parameters;
using LanvoDor.LocalStorage.Common;
using QuabeTix.CommonApp.Client.Clients;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Storage.CommonApp.Provider;
using Serialize.Linq.Extensions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace LanvoDor.CommonApp.Core
{
    public class BankManager : RecordBase2<Bank>, IBankManager
    {
        /// <summary>
        /// Each access builds a new manager with its own context, so no state is shared between
        /// callers.
        /// </summary>
        public static BankManager Instance
        {
            get { return new BankManager(); }
        }

        private BankManager()
        {
            InitializeContext<BritevexContext>(null);
        }

        /// <summary>
        /// Validation runs before the insert and may throw first, so no insert is attempted for an
        /// invalid bank.
        /// </summary>
        public  CreateBankResult Create(CreateBankParams param)
        {
            BeforeCreate(param);
            try
            {
                Create(param.Bank, param.IdentityWorkID);
            }
            catch (Exception e)
            {
                // The unique index on the bank code is recognised only by its name appearing in
                // the exception text, including inner exceptions; the text becomes a clearer
                // duplicate-code error.
                if (e.ToString().Contains("IX_BankUniqueCode"))
                {
                    ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(),
                BankExceptionConstants.MSG_ERROR_BANK_DUPLICATED_CODE,
                BankExceptionConstants.ERROR_CODE_BANK_DUPLICATED_CODE);
                }
                // Any other failure is rethrown unchanged with its original stack trace.
                throw;
            }
            return new CreateBankResult();
        }

        /// <summary>
        /// Same insert and duplicate-code translation as Create, but without BeforeCreate, so none
        /// of the validator's rules or the "999" RFC replacement applies here.
        /// </summary>
        public CreateBankResult CreateBulk(CreateBankParams param)
        {
            try
            {
                Create(param.Bank, param.IdentityWorkID);
            }
           catch (Exception e)
            {
                if (e.ToString().Contains("IX_BankUniqueCode"))
                {
                    ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(),
                                           BankExceptionConstants.MSG_ERROR_BANK_DUPLICATED_CODE,
                                           BankExceptionConstants.ERROR_CODE_BANK_DUPLICATED_CODE);
                }
                throw;
            }
            return new CreateBankResult();
        }

        /// <summary>
        /// BeforeUpdate replaces each incoming RFC with the stored one before saving, so an RFC
        /// sent by the caller is not persisted unless the validator sets the generic value.
        /// </summary>
        public UpdateBankResult Update(UpdateBankParams param)
        {
            BeforeUpdate(param);

            Update(param.Bank, param.IdentityWorkID);
            return new UpdateBankResult();
        }

        /// <summary>
        /// Differs from Update only in the extra code-uniqueness check done by BeforeUpdateImport.
        /// </summary>
        public UpdateBankResult UpdateImport(UpdateBankParams param)
        {
            BeforeUpdateImport(param);

            Update(param.Bank, param.IdentityWorkID);
            return new UpdateBankResult();
        }

        /// <summary>
        /// Filters on the company column as well as passing the company ID to Find.
        /// </summary>
        public GetBankResult GetAll(GetAllBankParams param)
        {
            Expression<Func<Bank, bool>> caseExpression = (e) => e.company == param.IdentityWorkID;

            var entitys = Find(
                expression: caseExpression,
                page: param.Paging.PageNumber,
                limit: param.Paging.PageSize,
                identityWorkID: param.IdentityWorkID
            );

            // Se retornan los resultados
            return new GetBankResult()
            {
                Bank = entitys
            };

        }

        /// <summary>
        /// The caller supplies the filter expression; only the company ID is added here.
        /// </summary>
        public GetBankResult Get(GetBankParams param)
        {
            var entitys = Find(
                expression: param.Expression,
                identityWorkID: param.IdentityWorkID
            );

            // Se retornan los resultados
            return new GetBankResult()
            {
                Bank = entitys
            };
        }

        public DeleteBankResult Delete(DeleteBankParams param)
        {
            BeforeDelete(param.BankIds, param.IdentityWorkID);

            Delete(param.BankIds, param.IdentityWorkID);
            return new DeleteBankResult();
        }

        /// <summary>
        /// Returns only the rows whose ID is in the list and that belong to companyId; IDs that are
        /// missing or belong to another company are left out of the result.
        /// </summary>
        private List<Bank> GetActualBanks(List<Guid> banks, Guid companyId)
        {
            Expression<Func<Bank, bool>> expression = (e) => e.company == companyId && banks.Contains(e.ID);
            var node = expression.ToExpressionNode();
            var ser = JsonSerializer.SerializeObjectNewtonsoft(node);
            var result = repository.Find(expression,null, identityWorkID: companyId);
            return result;
        }

        /// <summary>
        /// Any single stored bank whose fiscal code is not "999" stops the whole delete; IDs with
        /// no stored row are skipped without error.
        /// </summary>
        protected void BeforeDelete(List<Guid> IdEntity, Guid companyID)
        {
            var actualBanks = GetActualBanks(IdEntity, companyID);

            foreach (var id in IdEntity)
            {
                var actualBank = actualBanks.FirstOrDefault(x => x.ID == id);
                if(actualBank != null)
                {
                    if (actualBank.FiscalCode != FOREIGN_BANK_FISCAL_CODE)
                    {
                        ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), BankExceptionConstants.MSG_ERROR_BANK_CANNOT_DELETE_PRELOADED_BANKS,
                                               BankExceptionConstants.ERROR_CODE_BANK_CANNOT_DELETE_PRELOADED_BANKS);
                    }
                }
            }           
        }

        private void BeforeCreate(CreateBankParams parameters)
        {
            BankCreateValidator validator = new BankCreateValidator();
            BankValidatorCreateParams paramsValidator = new BankValidatorCreateParams()
            {
                Banks = parameters.Bank,
                ActualBanks = null
            };
            validator.Validate(paramsValidator);
        }

        private void BeforeUpdate(UpdateBankParams parameters)
        {
            BankUpdateValidator validator = new BankUpdateValidator();
            BankValidatorUpdateParams paramsValidator = new BankValidatorUpdateParams()
            {
                Banks = parameters.Bank,
                ActualBanks = GetActualBanks(parameters.Bank.Select(e => e.ID).ToList(), parameters.IdentityWorkID)
            };

            // A count mismatch means some ID was not found: three incoming banks with only two
            // stored matches throws. The same ID sent twice also throws, since the stored list
            // holds that row once.
            if (paramsValidator.Banks.Count != paramsValidator.ActualBanks.Count)
            {
                ManagerException.Throw<BankException>(MethodBase.GetCurrentMethod(), BankExceptionConstants.MSG_CODE_BANK_DONT_EXIST,
                                              BankExceptionConstants.ERROR_CODE_BANK_DONT_EXIST);
            }

            // Runs after the count check, so First finds a match here for each incoming bank.
            foreach (var bank in parameters.Bank)
            {
                bank.RFC = paramsValidator.ActualBanks.First(x => x.ID == bank.ID).RFC;
            }
            
            validator.Validate(paramsValidator);
        }

        private void BeforeUpdateImport(UpdateBankParams parameters)
        {
            BankUpdateValidator validator = new BankUpdateValidator();
            BankValidatorUpdateParams paramsValidator = new BankValidatorUpdateParams()
            {
                Banks = parameters.Bank,
                ActualBanks = GetActualBanks(parameters.Bank.Select(e => e.ID).ToList(), parameters.IdentityWorkID)
            };

            if (paramsValidator.Banks.Count != paramsValidator.ActualBanks.Count)
            {
                ManagerException.Throw<BankException>(MethodBase.GetCurrentMethod(), BankExceptionConstants.MSG_CODE_BANK_DONT_EXIST,
                                              BankExceptionConstants.ERROR_CODE_BANK_DONT_EXIST);
            }

            // Loads the company's stored banks to compare codes against.
            var allBanks = GetAll(new GetAllBankParams()
            {
                IdentityWorkID = parameters.IdentityWorkID,
                Paging = new PagingParams()
                {
                    PageNumber = Int32.MaxValue,
                    PageSize = Int32.MaxValue
                },

            }).Bank;

            foreach (var bank in parameters.Bank)
            {
                bank.RFC = paramsValidator.ActualBanks.First(x => x.ID == bank.ID).RFC;
                // Each incoming code is compared with the stored codes of all other banks. Keeping
                // a bank's own code passes, while taking a code that another stored bank has
                // throws. Two incoming banks that swap codes are compared only with the stored
                // values.
                ValidateCode(bank.Code, allBanks.Where(x => x.ID != bank.ID).ToList());
            }

            validator.Validate(paramsValidator);
        }

        /// <summary>
        /// Throws on the first stored bank with an equal code; the comparison is an exact string
        /// match.
        /// </summary>
        private void ValidateCode(string code, List<Bank> currentBanks)
        {
            var bank = currentBanks.Where(x => x.Code == code)
                                    .FirstOrDefault();

            if (bank != null)
            {
                ManagerException.Throw<BankException>(MethodBase.GetCurrentMethod(),
                                                      BankExceptionConstants.MSG_ERROR_BANK_DUPLICATED_CODE,
                                                      BankExceptionConstants.ERROR_CODE_BANK_DUPLICATED_CODE);
            }
        }

        public override Bank GetById(Guid IdEntity, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetById(IdEntity, objectsToInclude, identityWorkID);
        }

        public override List<Bank> GetAll(PagingParams paging, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return base.GetAll(paging, objectsToInclude, identityWorkID);
        }

        public List<Bank> FindByExpression(Expression<Func<Bank, bool>> expression, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        /// <summary>
        /// Unlike GetActualBanks, this filter has no company condition and relies only on
        /// identityWorkID passed to the repository.
        /// </summary>
        public List<Bank> GetByIds(List<Guid> IdEntitys, string[] objectsToInclude = null, Guid identityWorkID = new Guid())
        {
            Expression<Func<Bank, bool>> expression = (e) => IdEntitys.Contains(e.ID);
            return repository.Find(expression, objectsToInclude, identityWorkID: identityWorkID);
        }

        protected override string GetRepositoryName()
        {
            return "BankRepository";
        }

        /// <summary>
        /// Duplicates the validator's protected fields because BeforeDelete needs the fiscal code
        /// rule here.
        /// </summary>
        private const string FOREIGN_BANK_FISCAL_CODE = "999";
        private const string GENERIC_RFC = "XEXX010101000";
    }
}
