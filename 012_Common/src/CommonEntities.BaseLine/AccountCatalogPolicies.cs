/*
 * Builds a parent policy for preloaded account catalogs and uploads the whole tree once through
 * the base class. Its seven child rules are boolean expressions over an accountCat variable, and
 * each is true when a field breaks its rule. Three further methods run the stored parent policy
 * against a valid object, an all-null object and an over-length object. They look it up by its
 * constant ID and the Alias name, and print how many child results came back true, which is the
 * number of broken rules.
 */
using System;
using System.Collections.Generic;

using LanvoDor.Security.Policy.Schema;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.BaseLine
{
    public class AccountCatalogPolicies : BasePolicy
    {
        public void CreateAccountCatalogPolicies()
        {
            // The parent has a null expression and sets executeAll. Its ID is the same constant
            // the test methods below pass to ExecutePolicy, and it keeps the base overload's
            // default expression type and parallel flag.
            Policy policies = CreatePolicy(
                    "AccountCatalogPolicies",
                    AccountingAccountCatalogPolicyConstants.AccountCatalogPolicies,
                    "Políticas para entidad de catálogos de cuentas precargados", null,
                    "1.0", executeAll: true);

            // Children are added to this list before the upload, so they are serialized nested
            // under the parent.
            policies.PoliciesList = new List<Policy>();

            // True means broken: a null or empty name fails, and so does one longer than 30, so 30
            // characters pass and 31 fail.
            policies.PoliciesList.Add(CreatePolicy("NameFormat",
                AccountingAccountCatalogPolicyConstants.AccountCatalogName.Format,
                $@"El nombre es obligatorio y puede contener hasta 30 caracteres",
                @"string.IsNullOrEmpty(accountCat.Name) || accountCat.Name.Length > 30",
                "1.0"));

            policies.PoliciesList.Add(CreatePolicy("DescriptionFormat",
               AccountingAccountCatalogPolicyConstants.AccountCatalogDescription.Format,
               $@"La descripción es obligatoria y puede contener hasta 50 caracteres",
               @"string.IsNullOrEmpty(accountCat.Description) || accountCat.Description.Length > 50",
               "1.0"));

            // Only the default DateTime.MinValue counts as missing; any other date, past or
            // future, passes.
            policies.PoliciesList.Add(CreatePolicy("CreationDateEmpty",
               AccountingAccountCatalogPolicyConstants.AccountCatalogCreationDate.Empty,
               $@"La fecha de creación es incorrecta",
               @"accountCat.CreationDate == DateTime.MinValue",
               "1.0"));

            // Same shape as the description rule with a 50-character limit, so the 40-character
            // file name in CreateNoValidLengthObject passes.
            policies.PoliciesList.Add(CreatePolicy("FileNameFormat",
               AccountingAccountCatalogPolicyConstants.AccountCatalogFileName.Format,
               $@"El nombre de archivo es obligatorio y puede contener hasta 50 caracteres",
               @"string.IsNullOrEmpty(accountCat.FileName) || accountCat.FileName.Length > 50",
               "1.0"));

            // Level must lie between 1 and 4 inclusive, so both 0 and 5 break the rule.
            policies.PoliciesList.Add(CreatePolicy("LevelValues",
               AccountingAccountCatalogPolicyConstants.AccountCatalogLevel.Values,
               $@"El nivel es obligatorio y solo permite los valores {{1, 2, 3, 4}}",//Hay que ponerle estos signo como caracteres literales
               @"accountCat.Level < 1 || accountCat.Level > 4",
               "1.0"));

            // Allows up to 50 characters; the 101-character structure in CreateNoValidLengthObject
            // breaks it.
            policies.PoliciesList.Add(CreatePolicy("StructureFormat",
               AccountingAccountCatalogPolicyConstants.AccountCatalogStructure.Format,
               $@"La estructura de la cuenta es obligatoria y la longitud debe ser menor a 50 caracteres",
               @"string.IsNullOrEmpty(accountCat.Structure) || accountCat.Structure.Length > 50",
               "1.0"));            

            // Any Type other than exactly 1 or 2 breaks the rule, including the default 0.
            policies.PoliciesList.Add(CreatePolicy("TypeValues",
               AccountingAccountCatalogPolicyConstants.AccountCatalogType.Values,
               $@"El tipo de catálogo es obligatorio y solo permite los valores {{1, 2}}",//Hay que ponerle estos signo como caracteres literales
               @"accountCat.Type != 1 && accountCat.Type != 2",
               "1.0"));

            // The upload runs once, after every child has been added, so the stored blob holds the
            // full tree.
            FillPolicyBlob(policies);

        }

        #region UT Policies
        public void UTAccountingCatalogValidPolicies()
        {
            AccountingAccountCatalog entityObj = CreateValidObject();

            var blobResult = this.ExecutePolicy(entityObj, AccountingAccountCatalogPolicyConstants.AccountCatalogPolicies, AccountingAccountCatalogPolicyConstants.Alias);
            // Counts results whose ResultToReturn text parses as true; Boolean.Parse throws if any
            // result is neither true nor false text.
            var objResults = blobResult.FindAll(x => Boolean.Parse(x.ResultToReturn.ToString())).Count;

            // GetCurrentMethod supplies the running method's name, so each output line shows which
            // test object produced the count.
            Console.WriteLine(string.Format("{0} Entity errors: {1}", System.Reflection.MethodBase.GetCurrentMethod().Name, objResults));
        }

        public void UTAccountingCatalogNullValidPolicies()
        {
            AccountingAccountCatalog entityObj = CreateNoValidNullObject();

            var blobResult = this.ExecutePolicy(entityObj, AccountingAccountCatalogPolicyConstants.AccountCatalogPolicies, AccountingAccountCatalogPolicyConstants.Alias);
            var objResults = blobResult.FindAll(x => Boolean.Parse(x.ResultToReturn.ToString())).Count;

            Console.WriteLine(string.Format("{0} Entity errors: {1}", System.Reflection.MethodBase.GetCurrentMethod().Name, objResults));
        }

        public void UTAccountingCatalogNoValidPolicies()
        {
            AccountingAccountCatalog entityObj = CreateNoValidLengthObject();

            var blobResult = this.ExecutePolicy(entityObj, AccountingAccountCatalogPolicyConstants.AccountCatalogPolicies, AccountingAccountCatalogPolicyConstants.Alias);
            var objResults = blobResult.FindAll(x => Boolean.Parse(x.ResultToReturn.ToString())).Count;

            Console.WriteLine(string.Format("{0} Entity errors: {1}", System.Reflection.MethodBase.GetCurrentMethod().Name, objResults));
        }
        #endregion

        #region Util functions

        /// <summary>
        /// Every field stays inside its rule: a 19-character name, a 17-character description, a
        /// 24-character file name, level 1, type 1 and a current date. All seven expressions are
        /// false, so the printed count should be 0.
        /// </summary>
        private AccountingAccountCatalog CreateValidObject()
        {
            AccountingAccountCatalog entity = new AccountingAccountCatalog()
            {
                ID = Guid.NewGuid(),
                Name = "PreinstalledCatalog",
                FileName = "PreinstalledCatalog.json",
                Description = "Valid description",
                CreationDate = DateTime.UtcNow,
                Structure = "3-4",
                Level = 1,
                Type = 1
            };

            return entity;
        }

        /// <summary>
        /// Null strings, the MinValue date, level 0 and type 0 break all seven rules, giving a
        /// count of 7; no rule looks at ID.
        /// </summary>
        private AccountingAccountCatalog CreateNoValidNullObject()
        {
            AccountingAccountCatalog entity = new AccountingAccountCatalog()
            {
                ID = Guid.Empty,
                Name = null,
                FileName = null,
                Description = null,
                CreationDate = DateTime.MinValue,
                Structure = null,
                Level = 0,
                Type = 0
            };

            return entity;
        }

        /// <summary>
        /// Name and file name have 40 characters, the description 80 and the structure 101. Name,
        /// description and structure exceed their limits, while the file name fits within 50.
        /// Adding the MinValue date, level 0 and type 0 gives 6 broken rules.
        /// </summary>
        private AccountingAccountCatalog CreateNoValidLengthObject()
        {
            AccountingAccountCatalog entity = new AccountingAccountCatalog()
            {
                ID = Guid.Empty,
                Name = "1234567890123456789012345678901234567890",
                FileName = "1234567890123456789012345678901234567890",
                Description = "12345678901234567890123456789012345678901234567890123456789012345678901234567890",
                CreationDate = DateTime.MinValue,
                Structure = "12345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901",
                Level = 0,
                Type = 0
            };

            return entity;
        }

        #endregion
    }
}
