/*
 * Builds and runs the validation policy set for currency configurations.
 * CreateCurrencyConfigPolicies assembles a parent policy with nine boolean child rules and passes
 * the tree to FillPolicyBlob. The two UT methods load the set back under the same expression name,
 * evaluate it against a sample object with the configured alias, and print how many rules came out
 * true. Every child expression is written to be true when a field breaks its rule, so the printed
 * count is a violation count: zero is the clean result.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Policies;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeTix.CommonEntities.BaseLine
{
    public class CurrencyConfigPolicies : BasePolicy
    {
        /// <summary>
        /// This method creates a file with all policies for the currency config entity
        /// </summary>
        public void CreateCurrencyConfigPolicies()
        {
            // The parent holds no expression of its own and only groups the children. Its
            // ExpressionName is the key that GetPoliciesFileContent later uses to load the set,
            // and unlike every child it is marked Mandatory.
            Policy policies = CreatePolicy(Name: "CurrencyConfigPolicies",
                                           Description: "Políticas para entidad de configuración de monedas",
                                           ExpressionName: CurrencyConfigPolicyConstants.CurrencyConfigurationPolicies,
                                           ExecutionExpression: null,
                                           Version: "1.0",
                                           PType: PolicyEnums.ExpressionType.Boolean,
                                           Active: true,
                                           Mandatory: true
                                           );
            // The child list must be created before any Add, since the parent comes back from
            // CreatePolicy without one here.
            policies.PoliciesList = new List<Policy>();
            // Each expression refers to the evaluated object as currencyConfig. A null or empty
            // symbol is allowed; only a symbol longer than 3 characters is flagged. For example,
            // "$" passes and "Symbol not valid" (16 characters) is flagged.
            policies.PoliciesList.Add(CreatePolicy(Name: "SymbolLength",
                                                  Description: "El símbolo no es obligatorio y puede contener hasta 3 caracteres",
                                                  ExpressionName: CurrencyConfigPolicyConstants.CurrencySymbol.SymbolLength,
                                                  ExecutionExpression: "!string.IsNullOrEmpty(currencyConfig.Symbol) && currencyConfig.Symbol.Length > 3",
                                                  Version: "1.0",
                                                  PType: PolicyEnums.ExpressionType.Boolean,
                                                  Active: true,
                                                  Mandatory: false
                                                  ));
            // The accepted precision range is 2 to 10 inclusive, so 1 and 11 are flagged along
            // with the sample's 999, while 4 passes.
            policies.PoliciesList.Add(CreatePolicy(Name: "PresicionRange",
                                                 Description: "La presición puede ser hasta de 10 decimales",
                                                 ExpressionName: CurrencyConfigPolicyConstants.CurrencyPresicion.PresicionRange,
                                                 ExecutionExpression: "currencyConfig.Precision < 2 || currencyConfig.Precision > 10",
                                                 Version: "1.0",
                                                 PType: PolicyEnums.ExpressionType.Boolean,
                                                 Active: true,
                                                 Mandatory: false
                                                 ));
            // Same 2-to-10 inclusive range applied to ExchangePrecision; the invalid sample's -999
            // trips the lower bound.
            policies.PoliciesList.Add(CreatePolicy(Name: "ExchangePresicionRange",
                                               Description: "La presición puede ser hasta de 10 decimales",
                                               ExpressionName: CurrencyConfigPolicyConstants.CurrencyExchangePresicion.ExchangePresicionRange,
                                               ExecutionExpression: "currencyConfig.ExchangePrecision < 2 || currencyConfig.ExchangePrecision > 10",
                                               Version: "1.0",
                                               PType: PolicyEnums.ExpressionType.Boolean,
                                               Active: true,
                                               Mandatory: false
                                               ));
            // Only the values 1 and 2 pass; any other value, such as the sample's 69, makes the
            // expression true.
            policies.PoliciesList.Add(CreatePolicy(Name: "SymbolPositionRange",
                                                Description: "La posición del símbolo puede ser al inicio(1) o al final(2)",
                                                ExpressionName: CurrencyConfigPolicyConstants.CurrencySymbolPosition.SymbolPositionRange,
                                                ExecutionExpression: "currencyConfig.SymbolPosition != 1 && currencyConfig.SymbolPosition != 2",
                                                Version: "1.0",
                                                PType: PolicyEnums.ExpressionType.Boolean,
                                                Active: true,
                                                Mandatory: false
                                                ));
            // A null or empty singular name is allowed, and only lengths above 30 are flagged. The
            // invalid sample repeats "Singular name" four times, giving 55 characters.
            policies.PoliciesList.Add(CreatePolicy(Name: "SingularNameLength",
                                               Description: "El nombre en singular debe de contener máximo 30 caracteres",
                                               ExpressionName: CurrencyConfigPolicyConstants.CurrencySingularName.SingularNameLength,
                                               ExecutionExpression: "!string.IsNullOrEmpty(currencyConfig.SingularName) && currencyConfig.SingularName.Length > 30",
                                               Version: "1.0",
                                               PType: PolicyEnums.ExpressionType.Boolean,
                                               Active: true,
                                               Mandatory: false
                                               ));
            // Same 30-character limit for the plural name; five repetitions of "Plural name" give
            // 59 characters, so the invalid sample is flagged.
            policies.PoliciesList.Add(CreatePolicy(Name: "PluralNameLength",
                                             Description: "El nombre en plural debe de contener máximo 30 caracteres",
                                             ExpressionName: CurrencyConfigPolicyConstants.CurrencyPluralName.PluralNameLength,
                                             ExecutionExpression: "!string.IsNullOrEmpty(currencyConfig.PluralName) && currencyConfig.PluralName.Length > 30",
                                             Version: "1.0",
                                             PType: PolicyEnums.ExpressionType.Boolean,
                                             Active: true,
                                             Mandatory: false
                                             ));
            // The limit here is 20 characters, so the valid sample's "Amount description" (18)
            // passes, while three copies with spaces (56) are flagged.
            policies.PoliciesList.Add(CreatePolicy(Name: "AmountDescriptionLength",
                                            Description: "La descripción al final del importe debe de contener máximo 20 caracteres",
                                            ExpressionName: CurrencyConfigPolicyConstants.CurrencyAmountDescription.AmountDescriptionLength,
                                            ExecutionExpression: "!string.IsNullOrEmpty(currencyConfig.AmountDescription) && currencyConfig.AmountDescription.Length > 20",
                                            Version: "1.0",
                                            PType: PolicyEnums.ExpressionType.Boolean,
                                            Active: true,
                                            Mandatory: false
                                            ));
            // Flags a configuration with no currency link, whether CurrencyEntityID is null or
            // Guid.Empty; the invalid sample uses Guid.Empty.
            policies.PoliciesList.Add(CreatePolicy(Name: "CurrencyIDEmpty",
                                            Description: "El Id de la moneda es requerido para la configuración",
                                            ExpressionName: CurrencyConfigPolicyConstants.CurrencyID.CurrencyIdEmpty,
                                            ExecutionExpression: "currencyConfig.CurrencyEntityID == null || currencyConfig.CurrencyEntityID.Equals(Guid.Empty)",
                                            Version: "1.0",
                                            PType: PolicyEnums.ExpressionType.Boolean,
                                            Active: true,
                                            Mandatory: false
                                            ));
            // DateTime.MinValue is the default for an unset date, so this catches a creation date
            // that was never assigned. Both samples set UtcNow, so neither one trips this rule.
            policies.PoliciesList.Add(CreatePolicy(Name: "CreationDateEmpty",
                                            Description: "La fecha de creación es requerida",
                                            ExpressionName: CurrencyConfigPolicyConstants.CurrencyCreationDate.CreationDateEmpty,
                                            ExecutionExpression: "currencyConfig.CreationDate == DateTime.MinValue",
                                            Version: "1.0",
                                            PType: PolicyEnums.ExpressionType.Boolean,
                                            Active: true,
                                            Mandatory: false
                                            ));
            // The UT methods read the set back by CurrencyConfigurationPolicies, so they depend on
            // this tree having been stored.
            FillPolicyBlob(policies);
        }

        public void UTCurrencyConfigValidPolicies()
        {
            var currencyConfigToTest = CreateValidCurrencyConfigObject();
            var resultPolicies = ExecutePolicy(currencyConfigToTest,
                                               GetPoliciesFileContent(CurrencyConfigPolicyConstants.CurrencyConfigurationPolicies),
                                               CurrencyConfigPolicyConstants.Alias);
            // ResultToReturn is turned into text and parsed as a bool, so a result whose text is
            // not True or False makes bool.Parse throw. For the valid sample, no child expression
            // is true.
            var policiesResultTruthy = resultPolicies.FindAll(x => bool.Parse(x.ResultToReturn.ToString()));
            Console.WriteLine($"{MethodBase.GetCurrentMethod().Name} Configuration errors: {policiesResultTruthy.Count}");
        }

        public void UTCurrencyConfigNoValidPolicies()
        {
            var currencyConfigNoValidToTest = CreateNoValidCurrencyConfigObject();
            var resultPolicies = ExecutePolicy(currencyConfigNoValidToTest,
                                               GetPoliciesFileContent(CurrencyConfigPolicyConstants.CurrencyConfigurationPolicies),
                                               CurrencyConfigPolicyConstants.Alias);
            // For the invalid sample, eight of the nine child expressions are true; only
            // CreationDateEmpty is not, since CreationDate is UtcNow.
            var policiesResultTruthy = resultPolicies.FindAll(x => bool.Parse(x.ResultToReturn.ToString()));
            Console.WriteLine($"{MethodBase.GetCurrentMethod().Name} Configuration errors: {policiesResultTruthy.Count}");
        }

        /// <summary>
        /// Every field sits inside its rule's limits, so no child expression evaluates to true. The
        /// record ID and CurrencyEntityID are two separate new GUIDs.
        /// </summary>
        private CurrencyConfiguration CreateValidCurrencyConfigObject()
        {
            Guid entityGuid = Guid.NewGuid();

            CurrencyConfiguration currencyConfigObject = new CurrencyConfiguration()
            {
                Symbol = "$",
                Precision = 4,
                ExchangePrecision = 4,
                SymbolPosition = 1,
                SingularName = "Singular name",
                PluralName = "Plural name",
                AmountDescription = "Amount description",
                CurrencyEntityID = Guid.NewGuid(),
                CreationDate = DateTime.UtcNow
            };
            currencyConfigObject.ID = entityGuid;
            return currencyConfigObject;

        }

        /// <summary>
        /// Each field breaks exactly one rule except CreationDate, which stays valid. The record ID
        /// is set to Guid.Empty, but no rule in this set looks at ID.
        /// </summary>
        private CurrencyConfiguration CreateNoValidCurrencyConfigObject()
        {
            CurrencyConfiguration currencyConfigObject = new CurrencyConfiguration()
            {
                Symbol = "Symbol not valid",
                Precision = 999,
                ExchangePrecision = -999,
                SymbolPosition = 69,
                SingularName = "Singular name Singular name Singular name Singular name",
                PluralName = "Plural name Plural name Plural name Plural name Plural name",
                AmountDescription = "Amount description Amount description Amount description",
                CurrencyEntityID = Guid.Empty,
                CreationDate = DateTime.UtcNow
            };
            currencyConfigObject.ID = Guid.Empty;
            return currencyConfigObject;

        }

    }
}
