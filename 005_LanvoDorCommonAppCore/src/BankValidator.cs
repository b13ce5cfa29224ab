/*
 * Validates bank records before they are saved, through an abstract base class and two subclasses,
 * one for creation and one for update. The base constructor loads the policy file content once.
 * ValidateRequiredData rejects an empty ID or blank text fields, forces the generic RFC onto banks
 * with the foreign fiscal code, and then runs the loaded policies. When a policy fails,
 * GetExceptionFromPolicyId maps its ID to a BankException. The update subclass reads stored banks
 * from a field that its Validate sets, so Validate must run before the AfterValidateData hook.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Client.Clients;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Validator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace LanvoDor.CommonApp.Core
{
    public abstract class BankValidator : BaseValidator<Bank>
    {
        /// <summary>
        /// Loaded once per validator instance and reused by every ExcecutePolicies call that
        /// instance makes.
        /// </summary>
        private string policiesFileContent;

        /// <summary>
        /// Initializes a new instance of the <see cref="BankValidator"/> class.
        /// </summary>
        public BankValidator() : base()
        {
            policiesFileContent = GetPoliciesFileContent(BankPolicyConstants.BankPolicies);
        }

        /// <summary>
        /// Throws the shared empty-or-null BankException with stringName put into the message, so
        /// the error names the field; whitespace-only text also fails.
        /// </summary>
        private void ValidateString(string stringName, string theString)
        {
            if (String.IsNullOrWhiteSpace(theString))
            {
                ManagerException.Throw<BankException>(MethodBase.GetCurrentMethod(), String.Format(BankExceptionConstants.MSG_ERROR_BANK_EMPTY_OR_NULL, stringName),
                                                BankExceptionConstants.CODE_ERROR_BANK_EMPTY_OR_NULL);
            }
        }

        /// <summary>
        /// Guid.Empty is the only rejected value; any other GUID passes without checking whether it
        /// exists.
        /// </summary>
        private void ValidateGuid(string guidName, Guid theGuid)
        {
            if (theGuid == Guid.Empty)
            {
                ManagerException.Throw<BankException>(MethodBase.GetCurrentMethod(), String.Format(BankExceptionConstants.MSG_ERROR_BANK_EMPTY_OR_NULL, guidName),
                                                BankExceptionConstants.CODE_ERROR_BANK_EMPTY_OR_NULL);
            }
        }

        /// <summary>
        /// Wraps the message and code in a BankException with an empty second argument, then throws
        /// it with data serialized to JSON alongside.
        /// </summary>
        protected void BuildException<T>(int errorCode, string message, T data)
        {
            var exception = new BankException(errorCode,
                                                 "",
                                                 message,
                                                 null);

            ManagerException.Throw<BankException>(exception, JsonSerializer.SerializeObject(data));
        }

        /// <summary>
        /// The checks run in order and the first failure throws, so a bank with both an empty ID
        /// and a blank Code reports only the ID.
        /// </summary>
        protected override void ValidateRequiredData(Bank data)
        {
            ValidateGuid("ID", data.ID);
            ValidateString("Código", data.Code);
            ValidateString("Clave fiscal", data.FiscalCode);
            ValidateString("Nombre corto", data.Name);
            ValidateString("Nombre", data.Description);
            // Runs before the policies so that the RFC policy sees the replaced value, and it
            // overwrites any RFC the caller sent for a bank with fiscal code "999".
            if (data.FiscalCode == FOREIGN_BANK_FISCAL_CODE)
            {
                data.RFC = GENERIC_RFC;
            }
            // The alias ties the policy definitions to the bank being checked.
            ExcecutePolicies<BankException>(data, policiesFileContent, BankPolicyConstants.Alias);
        }

        /// <summary>
        /// Builds each exception with a hash of this method as its first argument.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            MethodBase methodBase = MethodBase.GetCurrentMethod();
            var hash = HashUtils.getHash(methodBase);
            if (policyId == BankPolicyConstants.Code.CodeRN)
            {
                return new BankException(hash, BankExceptionConstants.MSG_ERROR_BANK_INVALID_CODE,
                                     BankExceptionConstants.ERROR_CODE_BANK_INVALID_CODE);
            }
            else if (policyId == BankPolicyConstants.FiscalCode.FiscalCodeRN)
            {
                return new BankException(hash, BankExceptionConstants.MSG_ERROR_BANK_INVALID_FISCAL_CODE,
                                     BankExceptionConstants.ERROR_CODE_BANK_INVALID_FISCAL_CODE);
            }
            else if (policyId == BankPolicyConstants.Name.NameRN)
            {
                return new BankException(hash, BankExceptionConstants.MSG_ERROR_BANK_INVALID_NAME,
                                     BankExceptionConstants.ERROR_CODE_BANK_INVALID_NAME);
            }
            else if (policyId == BankPolicyConstants.Description.DescriptionRN)
            {
                return new BankException(hash, BankExceptionConstants.MSG_ERROR_BANK_INVALID_DESCRIPTION,
                                     BankExceptionConstants.ERROR_CODE_BANK_INVALID_DESCRIPTION);
            }
            else if (policyId == BankPolicyConstants.RFC.RFCRN)
            {
                // The RFC policy ID maps to the national-bank RFC error.
                return new BankException(hash, BankExceptionConstants.MSG_ERROR_NATIONAL_BANK_INVALID_RFC,
                                     BankExceptionConstants.ERROR_CODE_NATIONAL_BANK_INVALID_RFC);
            }
            else
                return null;
        }

        /// <summary>
        /// Shared by ValidateRequiredData and BankUpdateValidator; BankManager keeps its own
        /// private copy of both values.
        /// </summary>
        protected static string FOREIGN_BANK_FISCAL_CODE = "999";
        protected static string GENERIC_RFC = "XEXX010101000";
    }


    /// <summary>
    /// Adds no check beyond the base rules, because creation has no stored banks to compare with.
    /// </summary>
    public class BankCreateValidator : BankValidator
    {
        public BankCreateValidator() : base()
        {

        }

        public void Validate(BankValidatorCreateParams parameters)
        {
            ValidateBussinessRules(parameters.Banks);
        }

        protected override void AfterValidateData(Bank data)
        {
        }
    }

    /// <summary>
    /// Keeps the last parameters passed to Validate, so one instance should not validate two
    /// requests at once.
    /// </summary>
    public class BankUpdateValidator : BankValidator
    {
        private BankValidatorUpdateParams bankValidatorUpdateParams;

        public BankUpdateValidator() : base()
        {

        }

        public void Validate(BankValidatorUpdateParams parameters)
        {
            bankValidatorUpdateParams = parameters;
            ValidateBussinessRules(parameters.Banks);
        }

        protected override void AfterValidateData(Bank data)
        {
            // Matched by ID against the stored banks that the caller loaded, not against the
            // database directly.
            Bank bankActual = bankValidatorUpdateParams.ActualBanks.FirstOrDefault(x => x.ID == data.ID);

            // A stored bank with any fiscal code other than "999" cannot have that code changed:
            // stored "012" with incoming "013" throws, while stored "999" accepts any new code.
            if (bankActual.FiscalCode != FOREIGN_BANK_FISCAL_CODE)
            {
                if(data.FiscalCode != bankActual.FiscalCode)
                {
                    ManagerException.Throw<BaseException>(MethodBase.GetCurrentMethod(), BankExceptionConstants.MSG_ERROR_BANK_CANNOT_UPDATE_PRELOADED_BANKS,
                    BankExceptionConstants.ERROR_CODE_BANK_CANNOT_UPDATE_PRELOADED_BANKS);
                }
            }
        }
    }

    /// <summary>
    /// ActualBanks is not read by the create path; BankManager sets it to null.
    /// </summary>
    public class BankValidatorCreateParams
    {
        public List<Bank> Banks { get; set; }

        public List<Bank> ActualBanks { get; set; }
    }

    public class BankValidatorUpdateParams
    {
        public List<Bank> Banks { get; set; }

        public List<Bank> ActualBanks { get; set; }
    }

    public class BankPolicyConstants
    {
        public static string Alias = "bank";

        /// <summary>
        /// The policy file identifier read by the constructor; the nested classes hold the
        /// individual rule IDs that GetExceptionFromPolicyId compares with.
        /// </summary>
        public static Guid BankPolicies =
            new Guid("1380ba70-3347-46ee-8e11-8de8c9e9e219");

        public class Code
        {

            public static Guid CodeRN =
                new Guid("7df5516a-f510-43d0-a699-5e23375f37ed");
        }

        public class FiscalCode
        {

            public static Guid FiscalCodeRN =
                new Guid("94c11d34-11b7-4e3d-85a4-ebcc756c578f");
        }

        public class Name
        {

            public static Guid NameRN =
                new Guid("7bd09070-1164-4d9a-b6b3-81d19d2c5a3b");
        }

        public class Description
        {

            public static Guid DescriptionRN =
                new Guid("dbc8a819-0701-4e16-b440-d05e00b675b1");
        }

        public class RFC
        {

            public static Guid RFCRN =
                new Guid("5f438cba-d273-47a8-88d2-476894a71a2c");
        }
    }
}
