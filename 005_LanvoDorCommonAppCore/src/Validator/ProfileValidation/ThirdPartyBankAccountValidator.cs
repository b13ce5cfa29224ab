/*
 * Validates third-party bank accounts for create or update. ValidateCreationUpdateFields checks
 * the list, then walks each account through fixed rules. Each broken rule is reported through
 * ManagerException.Throw with a ThirdPartyBankAccountException, a Spanish message and a numeric
 * code from 5900 to 5904 or 5908. The policy lookup hook throws NotSupportedException, so policy
 * files play no part here.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using LanvoDor.Common.ManageException;
using LanvoDor.Platform.Policy;
using QuabeTix.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    [SuppressMessage("Style", "IDE1006:Estilos de nombres", Justification = "MEtodos deben seguir las convenciones de nombres antigua.")]
    public class ThirdPartyBankAccountValidator : BaseValidator<ThirdPartyBankAccount>
    {

        private void ValidateMandatoryFields(ValidateThirdPartyBankAccountParams parameters)
        {
            ValidateList(parameters.ThirdPartyBankAccount, nameof(parameters.ThirdPartyBankAccount));
        }


        private void ValidateBussinessLogic(ValidateThirdPartyBankAccountParams parameters)
        {
            // Rules are checked in this order for each account: customer ID, CLABE length, account
            // number length, presence of one of the two, bank ID, then company, ID and instance
            // ID.
            parameters.ThirdPartyBankAccount.ForEach(p =>
           {
               if (p.CustomerID == Guid.Empty)
               {
                   ManagerException.Throw<ThirdPartyBankAccountException>(MethodBase.GetCurrentMethod(), "El identficador del usuario es obligatorio", 5908);
               }

               // The limit is 20 characters, so a 21-character CLABE gives code 5900. A blank or
               // whitespace value skips this rule and is caught by the presence rule below.
               if (!string.IsNullOrWhiteSpace(p.CLABE) && p.CLABE.Length > 20)
               {
                   ManagerException.Throw<ThirdPartyBankAccountException>(MethodBase.GetCurrentMethod(), "La CLABE proporcionada no es válida.", 5900);
               }

               if (!string.IsNullOrWhiteSpace(p.AccountNumber) && p.AccountNumber.Length > 20)
               {
                   ManagerException.Throw<ThirdPartyBankAccountException>(MethodBase.GetCurrentMethod(), "El número de cuenta proporcionado no es válido.", 5901);
               }

               // Either a CLABE or an account number is enough. Both blank or whitespace gives
               // code 5902.
               if (string.IsNullOrWhiteSpace(p.AccountNumber) && string.IsNullOrWhiteSpace(p.CLABE))
               {
                   ManagerException.Throw<ThirdPartyBankAccountException>(MethodBase.GetCurrentMethod(), "No se proporciono un número de cuenta o CLABE.", 5902);
               }

               // A missing bank is accepted. Only a bank ID that is present but equal to
               // Guid.Empty gives code 5903.
               if (p.BankID.HasValue && p.BankID == Guid.Empty)
               {
                   ManagerException.Throw<ThirdPartyBankAccountException>(MethodBase.GetCurrentMethod(), "EL banco proporcionado no es válido.", 5903);
               }


               // An empty company, ID or instance ID gives the same code, 5904, so the message
               // does not say which one failed.
               if (p.company == Guid.Empty || p.ID == Guid.Empty || p.InstanceID == Guid.Empty)
               {
                   ManagerException.Throw<ThirdPartyBankAccountException>(MethodBase.GetCurrentMethod(), "Se proporciono un identificador no es válido.", 5904);
               }

           });
        }


        public static void ExcecutePolicies(ThirdPartyBankAccount toValidate)
        {
        }


        /// <summary>
        /// The mandatory check runs before the loop, whose ForEach needs a non-null list.
        /// </summary>
        public void ValidateCreationUpdateFields(ValidateThirdPartyBankAccountParams parameters)
        {
            this.ValidateMandatoryFields(parameters);
            this.ValidateBussinessLogic(parameters);
        }


        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            throw new NotSupportedException();
        }
    }
}
