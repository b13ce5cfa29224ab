/*
 * Checks new customer entities before creation and finds those whose Number already appears in the
 * database list. Validate runs the inherited mandatory-field check first and ValidateRN second.
 * Both duplicate checks match the incoming CustomerEntities against CustomerEntityDB using
 * CustomerEntityCreateValidatorComparer, and they ignore matches whose Number is the string "0".
 * ValidateUniqueNumberInBDD passes all matches to BuildException at once with code 2812. The
 * import variant records one CreateCustomerException per match and removes that entity from the
 * incoming list, so the caller keeps only the entities that passed.
 */
using System;
using System.Linq;
using LanvoDor.CommonApp.Core.Validator;
using QuabeTix.CommonApp.Schema;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Validator;

namespace LanvoDor.CommonApp.Validator
{
    /// <summary>
    /// Validadores de creación de cliente.
    /// </summary>
    public class CustomerEntityCreateValidator : CustomerEntityValidator
    {
        public CustomerEntityCreateValidator()
        {
        }

        public override void Validate(ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            //validate mandatory fields
            ValidateMandatoryFields(parameters);

            //validate RN
            ValidateRN(parameters);
        }

        protected override void ValidateUniqueNumberInBDD(ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            // Intersect yields each matching incoming entity once, in the order of
            // CustomerEntities, and it is evaluated again on each use below.
            var rfcsInDB = parameters.CustomerEntities.Intersect(parameters.CustomerEntityDB,new CustomerEntityCreateValidatorComparer());

            if (rfcsInDB.Any(x=>x.Number!="0"))
            {
                BuildException(2812,
                    string.Format("El código ya se encuentra registrado.", GetFormatedString(rfcsInDB.Select(x => x.Code.ToString()))),
                    parameters.CustomerEntities);
            }
        }

        protected override List<CreateCustomerException> ValidateUniqueNumberInBDDFromImport(ref ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            List<CreateCustomerException> exceptions = new List<CreateCustomerException>();

            // An empty incoming list returns an empty error list without running the comparison.
            if (parameters.CustomerEntities.Any())
            {
                var rfcsInDB = parameters.CustomerEntities.Intersect(parameters.CustomerEntityDB, new CustomerEntityCreateValidatorComparer());

                // ToList fixes the matches before the loop. Remove below changes CustomerEntities,
                // which the lazy Intersect reads from, and changing a List while it is being
                // enumerated throws InvalidOperationException.
                var exceptionsList = rfcsInDB
                    .Where(x => x.Number != "0")
                    .Select(u => u).ToList();

                if (exceptionsList.Count > 0)
                {
                    for (int i = 0; i < exceptionsList.Count; i++)
                    {
                        // Each error carries the entity's ID, its Number as Code and its Code as
                        // RFC, so the caller can point at the rejected row.
                        var newException = new CreateCustomerException()
                        {
                            Code = exceptionsList[i].Number,
                            Exception = new CustomerException(2812.ToString(),
                            "El código ya se encuentra registrado.: " + exceptionsList[i].Number),
                            Id = exceptionsList[i].ID,
                            RFC = exceptionsList[i].Code
                        };
                        exceptions.Add(newException);
                        // This changes the list the caller also holds. With three incoming
                        // entities of which one matches, two remain and one error is returned.
                        parameters.CustomerEntities.Remove(exceptionsList[i]);
                    }
                }
            }

            return exceptions;
        }
    }
}
