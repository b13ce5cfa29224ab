/*
 * Builds and runs the validation policy set for currency entities, following the same pattern as
 * the configuration policies. CreateCurrencyEntityPolicies stores a parent with five boolean child
 * rules covering Code, Name and CreationDate, each written to be true on a violation. Three UT
 * methods load that set by name and evaluate it against a valid sample, a sample with null fields
 * and a sample with badly formed fields. Each method then prints how many expressions came out
 * true.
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
    public class CurrencyEntityPolocies : BasePolicy
    {
        /// <summary>
        /// this method creates a file with all policies for currency entity
        /// </summary>
        public void CreateCurrencyEntityPolicies()
        {
            // The container policy carries no expression and, unlike the configuration set's
            // parent, is not marked Mandatory; its ExpressionName is the key used to load the set
            // back.
            Policy policies = CreatePolicy(Name: "CurrencyPolicy",
                                           Description: "Políticas para entidad de moneda",
                                           ExpressionName: CurrencyPolicyConstants.CurrencyPolicies,
                                           ExecutionExpression: null,
                                           Version: "1.0",
                                           PType: PolicyEnums.ExpressionType.Boolean,
                                           Active: true,
                                           Mandatory: false
                                           );
            policies.PoliciesList = new List<Policy>();
            // True when Code is null or the empty string; the expressions name the evaluated
            // object currency.
            policies.PoliciesList.Add(CreatePolicy(Name: "CodeEmpty",
                                            Description: "El código no es nulo o vacío",
                                            ExpressionName: CurrencyPolicyConstants.CurrencyCode.CodeEmpty,
                                            ExecutionExpression: "string.IsNullOrEmpty(currency.Code)",
                                            Version: "1.0",
                                            PType: PolicyEnums.ExpressionType.Boolean,
                                            Active: true,
                                            Mandatory: false
                                            ));
            // Code must be exactly three ASCII letters, so "MXN" passes and "123" or "MX" are
            // flagged. A null Code is flagged here as well as by CodeEmpty, so one null field
            // counts twice.
            policies.PoliciesList.Add(CreatePolicy(Name: "CodeStructure",
                                            Description: "El código debe contener solo letras y es 3 caracteres de longitud",
                                            ExpressionName: CurrencyPolicyConstants.CurrencyCode.CodeStructure,
                                            ExecutionExpression: "currency.Code == null || !Regex.IsMatch(currency.Code, \"^[a-zA-Z]{3}$\")",
                                            Version: "1.0",
                                            PType: PolicyEnums.ExpressionType.Boolean,
                                            Active: true,
                                            Mandatory: false
                                            ));
            // True when Name is null or empty.
            policies.PoliciesList.Add(CreatePolicy(Name: "NameEmpty",
                                             Description: "El nombre no es nulo o vacío",
                                             ExpressionName: CurrencyPolicyConstants.CurrencyName.NameEmpty,
                                             ExecutionExpression: "String.IsNullOrEmpty(currency.Name)",
                                             Version: "1.0",
                                             PType: PolicyEnums.ExpressionType.Boolean,
                                             Active: true,
                                             Mandatory: false
                                             ));
            // Null also counts here, so a null name trips both name rules. An empty name trips
            // only NameEmpty, because its length of 0 is within the limit. "Peso Mexicano" (13
            // characters) passes, and the 36-character test name is flagged.
            policies.PoliciesList.Add(CreatePolicy(Name: "NameLength",
                                            Description: "El nombre debe contener máximo 30 caracteres",
                                            ExpressionName: CurrencyPolicyConstants.CurrencyName.NameLength,
                                            ExecutionExpression: "currency.Name == null || currency.Name.Length > 30",
                                            Version: "1.0",
                                            PType: PolicyEnums.ExpressionType.Boolean,
                                            Active: true,
                                            Mandatory: false
                                            ));
            // Catches a CreationDate left at its default DateTime.MinValue; every sample here sets
            // UtcNow, so none of them trips it.
            policies.PoliciesList.Add(CreatePolicy(Name: "CreationDateEmpty",
                                            Description: "La fecha de creación es requerida",
                                            ExpressionName: CurrencyPolicyConstants.CurrencyCreationDate.CreationDateEmpty,
                                            ExecutionExpression: "currency.CreationDate == DateTime.MinValue",
                                            Version: "1.0",
                                            PType: PolicyEnums.ExpressionType.Boolean,
                                            Active: true,
                                            Mandatory: false
                                            ));
            // The UT methods load this set by CurrencyPolicies, so they depend on it having been
            // stored first.
            FillPolicyBlob(policies);
        }

        public void UTCurrencyEntityValidPolicies()
        {
            var currencyEntityToTest = CreateValidCurrencyObject();
            var resultPolicies = ExecutePolicy(currencyEntityToTest,
                                               GetPoliciesFileContent(CurrencyPolicyConstants.CurrencyPolicies),
                                               CurrencyPolicyConstants.Alias);
            // The printed count is the number of expressions that came out true; for the valid
            // sample it is zero, since "MXN" and "Peso Mexicano" pass every rule.
            var policiesResultTruthy = resultPolicies.FindAll(x => bool.Parse(x.ResultToReturn.ToString()));
            Console.WriteLine($"{MethodBase.GetCurrentMethod().Name} Entity errors: {policiesResultTruthy.Count}");
        }

        /// <summary>
        /// The null sample makes four expressions true: CodeEmpty, CodeStructure, NameEmpty and
        /// NameLength. Only CreationDateEmpty stays false.
        /// </summary>
        public void UTCurrencyEntityNullValidPolicies()
        {
            var currencyEntityToTest = CreateNoValidCurrencyObject();
            var resultPolicies = ExecutePolicy(currencyEntityToTest,
                                               GetPoliciesFileContent(CurrencyPolicyConstants.CurrencyPolicies),
                                               CurrencyPolicyConstants.Alias);
            var policiesResultTruthy = resultPolicies.FindAll(x => bool.Parse(x.ResultToReturn.ToString()));
            Console.WriteLine($"{MethodBase.GetCurrentMethod().Name} Entity errors: {policiesResultTruthy.Count}");
        }

        /// <summary>
        /// CreateNoValidCurrencyObject returns a new object on each call, so the changes below do
        /// not affect the null-field test.
        /// </summary>
        public void UTCurrencyEntityNoValidPolicies()
        {
            var currencyEntityToTest = CreateNoValidCurrencyObject();
            // "123" is non-empty but not letters, so only CodeStructure is true. The 36-character
            // name trips only NameLength, so the printed count is 2.
            currencyEntityToTest.Code = "123";
            currencyEntityToTest.Name = "123456123456123456123456123456123456";
            var resultPolicies = ExecutePolicy(currencyEntityToTest,
                                               GetPoliciesFileContent(CurrencyPolicyConstants.CurrencyPolicies),
                                               CurrencyPolicyConstants.Alias);
            var policiesResultTruthy = resultPolicies.FindAll(x => bool.Parse(x.ResultToReturn.ToString()));
            Console.WriteLine($"{MethodBase.GetCurrentMethod().Name} Entity errors: {policiesResultTruthy.Count}");
        }

        /// <summary>
        /// A three-letter code, a 13-character name and a set CreationDate satisfy all five rules.
        /// </summary>
        private CurrencyEntity CreateValidCurrencyObject()
        {
            Guid entityGuid = Guid.NewGuid();
            CurrencyEntity currencyObject = new CurrencyEntity()
            {
                Code = "MXN",
                Name = "Peso Mexicano",
                CreationDate = DateTime.UtcNow
            };
            currencyObject.ID = entityGuid;
            return currencyObject;
        }

        /// <summary>
        /// Null Code and Name drive the four field rules, while CreationDate stays valid. The ID is
        /// Guid.Empty, but no rule here checks ID.
        /// </summary>
        private CurrencyEntity CreateNoValidCurrencyObject()
        {
            CurrencyEntity currencyObject = new CurrencyEntity()
            {
                Code = null,
                Name = null,
                CreationDate = DateTime.UtcNow
            };
            currencyObject.ID = Guid.Empty;
            return currencyObject;
        }
    }
}
