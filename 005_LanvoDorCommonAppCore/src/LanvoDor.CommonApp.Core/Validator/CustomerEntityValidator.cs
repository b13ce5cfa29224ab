/*
 * Validates batches of CustomerEntity records in two modes, always comparing the batch with
 * parameters.CustomerEntityDB. ValidateRN runs the entity policy file on each record, then checks
 * Number and RFC (held in Code) within the batch and against stored data, reporting problems
 * through BuildException. ValidateImport instead collects CreateCustomerException entries, and
 * each import step removes the records it rejects from parameters.CustomerEntities, so later steps
 * see only the survivors. Derived classes supply the stored-number checks for both modes.
 */
using LanvoDor.Common.ManageException;
using LanvoDor.Common.Library.Public;

using LanvoDor.CommonApp.Validator;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonApp.Constants;
using QuabeTix.CommonApp.Core.Validator;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Exceptions;
using QuabeTix.CommonApp.Validator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuabeTix.CommonApp.Validator
{
    public abstract class CustomerEntityValidator : BaseValidator<CustomerEntity>
    {
        public abstract void Validate(
            ValidateCustomerParams<List<CustomerEntity>> parameters);

        /// <summary>
        /// Derived classes check Number against stored data; ValidateRN calls it after the in-batch
        /// Number and RFC checks.
        /// </summary>
        protected abstract void ValidateUniqueNumberInBDD(
           ValidateCustomerParams<List<CustomerEntity>> parameters);

        /// <summary>
        /// Import counterpart that returns one entry per rejected record; ValidateImport calls it
        /// after the in-batch RFC step, so it sees only records that passed the earlier steps.
        /// </summary>
        protected abstract List<CreateCustomerException> ValidateUniqueNumberInBDDFromImport(
          ref ValidateCustomerParams<List<CustomerEntity>> parameters);

        protected virtual void ValidateMandatoryFields(ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            // The reported property name is taken from
            // CreateUpdateCustomerEntityParams.CustomerEntities, not from ValidateCustomerParams.
            ValidateList(parameters.CustomerEntities, GetPropertyName((CreateUpdateCustomerEntityParams x) => x.CustomerEntities));
        }

        protected virtual void ValidateRN(ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            // The policy file is read once and reused for every entity in the batch.
            var policiesFileContent = GetPoliciesFileContent(
                CustomerEntityPolicyConstant.CustomerEntityPolicy);

            parameters.CustomerEntities.ForEach(x => ExcecutePolicies<CustomerException>(x, policiesFileContent, CustomerEntityPolicyConstant.Alias));

            // The checks inside the batch run before the checks against stored data.
            ValidateUniqueNumberInList(parameters);
            ValidateUniqueRFCInList(parameters);
            ValidateUniqueNumberInBDD(parameters);
            ValidateUniqueRFCInBDD(parameters);
        }

        public List<CreateCustomerException> ValidateImport(ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            var listExceptions = new List<CreateCustomerException>();
            // Empty, null or null-containing input yields a single error entry and returns at
            // once, because the later steps dereference every element.
            if (parameters.CustomerEntities == null || parameters.CustomerEntities.Count == 0 || parameters.CustomerEntities.Any(x => x == null))
            {
                BaseException emptyException = new CustomerException(ExceptionsConstants.ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT, parameters.CustomerEntities));
                listExceptions.Add(new CreateCustomerException() { Exception = emptyException});
            }

            if (listExceptions.Any())
            {
                return listExceptions;
            }

            var policiesFileContent = GetPoliciesFileContent(
                CustomerEntityPolicyConstant.CustomerEntityPolicy);

            parameters.CustomerEntities.ForEach(x => ExcecutePoliciesFromImport<CustomerException>(x, policiesFileContent, CustomerEntityPolicyConstant.Alias));

            // Order matters because each step removes what it rejects: a record with a bad name is
            // dropped before the Number and RFC checks and is reported only once. Example: in a
            // batch of three where one record has an empty Name and another repeats a stored RFC,
            // the result holds two entries and one record is left.
            listExceptions.AddRange(ValidateName(ref parameters));
            listExceptions.AddRange(ValidateUniqueNumberInListFromImport(ref parameters));
            listExceptions.AddRange(ValidateUniqueRFCInListFromImport(ref parameters));
            listExceptions.AddRange(ValidateUniqueNumberInBDDFromImport(ref parameters));
            listExceptions.AddRange(ValidateUniqueRFCInBDD(ref parameters));

            return listExceptions;
        }

        public void ExcecutePoliciesCustomer(CustomerEntity customer, string policy)
        {
            var policiesCustomerReturn = ExecutePolicy(customer, policy, CustomerEntityPolicyConstant.Alias);
            // Picks the first policy whose result reads as true; bool.Parse throws FormatException
            // if the result text is neither "True" nor "False".
            var policyReturnValidate = policiesCustomerReturn.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (policyReturnValidate != null)
            {
                // The ID of the triggered policy selects the exception that is thrown; if every
                // result is false, nothing is thrown.
                CustomerException policiesCustomers = CustomerEntityExceptionFactory.GetExceptionByPolicyId(policyReturnValidate.PolicyID);

                throw policiesCustomers;
            }
        }

        /// <summary>
        /// Maps a policy ID to its customer-entity exception for use by BaseValidator.
        /// </summary>
        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            return CustomerEntityExceptionFactory.GetExceptionByPolicyId(policyId);
        }

        protected void BuildException<T>(int errorCode, string message, T data)
        {
            // Wraps the numeric code and message in a CustomerException, then passes it to
            // ManagerException.Throw along with the JSON form of data, so the offending batch
            // travels with the error.
            BaseException customerException = new CustomerException(errorCode, "", message, null);
            ManagerException.Throw<CustomerException>(customerException, JsonSerializer.SerializeObject(data));
        }

        protected virtual void ValidateUniqueNumberInList(
            ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            // Groups by Number and keeps each key that occurs more than once. Example: Numbers 7,
            // 9, 7 give [7]. A group for "0" alone passes the Any below, but it is still listed
            // when a real duplicate also exists.
            List<string> existingCodes = parameters.CustomerEntities
                .GroupBy(x => x.Number).Where(g => g.Count() > 1).Select(y => y.Key).ToList();
            var stringListReturn = new List<string>();
            if (existingCodes.Any(x => x != "0"))
            {
                foreach (var text in existingCodes)
                {
                    stringListReturn.Add(text);
                }

                // One 2812 error covers the whole batch rather than each duplicated number.
                BuildException(2812, $"El código ya se encuentra registrado.", parameters.CustomerEntities);
            }
        }

        protected virtual List<CreateCustomerException> ValidateUniqueNumberInListFromImport(
           ref ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            var createCustomerExceptions = new List<CreateCustomerException>();
            List<string> existingCodes = parameters.CustomerEntities
                .GroupBy(x => x.Number).Where(g => g.Count() > 1 && g.Key != "0").Select(y => y.Key).ToList();
            var stringListReturn = new List<string>();

            if (existingCodes.Any(x => x != "0"))
            {
                foreach (var text in existingCodes)
                {
                    stringListReturn.Add(text);
                    CreateCustomerException createCustomerException = new CreateCustomerException()
                    {
                        Code = text,
                        Exception = new CustomerException(2812.ToString(), $"El código ya se encuentra registrado.")
                    };
                    createCustomerExceptions.Add(createCustomerException);
                    // Collects every occurrence of the duplicated number except the first and
                    // removes them, so one record per number survives. Example: Numbers A, B, A, A
                    // leave A (the first) and B, and add one 2812 entry with Code A.
                    var codesToDelete = parameters.CustomerEntities.Where(b => b.Number.Equals(text)).Except(new List<CustomerEntity> { parameters.CustomerEntities.Where(b => b.Number.Equals(text)).FirstOrDefault() });

                    parameters.CustomerEntities.RemoveAll(e => codesToDelete.Contains(e));
                }

            }
            return createCustomerExceptions;
        }

        protected virtual void ValidateUniqueRFCInList(ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            for (int i = 0; i < parameters.CustomerEntities.Count; i++)
            {
                // Each batch record is compared with CustomerEntityDB: a stored customer with the
                // same Code, compared case-insensitively, but a different ID is a clash. Stored
                // records whose Code is empty or in GenericRFC.GetGenericRFC() are skipped, so
                // generic RFCs never clash.
                if (parameters.CustomerEntityDB
                        .Where(b => !GenericRFC.GetGenericRFC().Contains(b.Code) && !string.IsNullOrEmpty(b.Code))
                        .Any(b => b.Code.Equals(parameters.CustomerEntities[i].Code, StringComparison.InvariantCultureIgnoreCase)
                           && b.ID != parameters.CustomerEntities[i].ID)
                    )
                {
                    BuildException(2814, $"Ya existe un cliente registrado con el RFC {parameters.CustomerEntities[i].Code}.", parameters.CustomerEntities);
                }
            }
        }

        protected virtual List<CreateCustomerException> ValidateUniqueRFCInListFromImport(ref ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            var createCustomerExceptions = new List<CreateCustomerException>();
            if (parameters.CustomerEntities.Any())
            {
                // tempCustomer is the same list object as parameters.CustomerEntities, so removing
                // from one also changes the other.
                List<CustomerEntity> tempCustomer = parameters.CustomerEntities;
                for (int i = 0; i < tempCustomer.Count; i++)
                {
                    if (parameters.CustomerEntityDB
                        .Where(b => !GenericRFC.GetGenericRFC().Contains(b.Code) && !string.IsNullOrEmpty(b.Code))
                        .Any(b => b.Code.Equals(tempCustomer[i].Code, StringComparison.InvariantCultureIgnoreCase)
                           && b.ID != tempCustomer[i].ID)
                    )
                    {
                        var errorCode = 2814;
                        var customerException = new CustomerException(errorCode.ToString(), $"Ya existe un cliente registrado con el RFC {parameters.CustomerEntities[i].Code}.");
                        var createCustomerException = new CreateCustomerException
                        {
                            Code = tempCustomer[i].Number,
                            Id = tempCustomer[i].ID,
                            RFC = tempCustomer[i].Code,
                            Exception = customerException
                        };
                        createCustomerExceptions.Add(createCustomerException);
                        parameters.CustomerEntities.Remove(tempCustomer[i]);
                        // After a removal the next record shifts down to index i, so stepping back
                        // makes the loop test that index again instead of skipping that record.
                        i--;
                    }
                }
            }
            return createCustomerExceptions;
        }

        protected virtual void ValidateUniqueRFCInBDD(ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            // Yields the batch records that CustomerEntityRFCComparer treats as equal to some
            // stored record; the query is lazy and runs again for the Select in the message.
            IEnumerable<CustomerEntity> duplicatesRFC = parameters.CustomerEntities
            .Intersect(parameters.CustomerEntityDB, new CustomerEntityRFCComparer());

            if (duplicatesRFC.Any())
            {
                BuildException(2824, $"Ya existe un cliente registrado con el RFC {GetFormatedString(duplicatesRFC.Select(x => x.Code))}.", parameters.CustomerEntities);
            }
        }

        protected virtual List<CreateCustomerException> ValidateUniqueRFCInBDD(ref ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            var createCustomerExceptions = new List<CreateCustomerException>();
            // ToList builds the matches before the loop removes them from
            // parameters.CustomerEntities; looping over the lazy Intersect while removing from its
            // source list would throw InvalidOperationException.
            IEnumerable<CustomerEntity> duplicatesRFC = parameters.CustomerEntities
            .Intersect(parameters.CustomerEntityDB, new CustomerEntityRFCComparer()).ToList();

            if (duplicatesRFC.Any())
            {
                foreach (var entity in duplicatesRFC)
                {
                    var createCustomerException = new CreateCustomerException
                    {
                        Code = entity.Number,
                        Exception = new CustomerException(2824.ToString(), $"Ya existe un cliente registrado con el RFC {entity.Code }.")
                        ,
                        Id = entity.ID,
                        RFC = entity.Code            
                    };
                    createCustomerExceptions.Add(createCustomerException);
                    // As the last import step, this leaves only the accepted records in
                    // parameters.CustomerEntities.
                    parameters.CustomerEntities.Remove(entity);
                }
            }
            return createCustomerExceptions;
        }

        protected virtual List<CreateCustomerException> ValidateName(ref ValidateCustomerParams<List<CustomerEntity>> parameters)
        {
            var createCustomerExceptions = new List<CreateCustomerException>();
            // Picks records whose Name is null, empty, whitespace or contains '|'. ToList copies
            // them, so removing from parameters.CustomerEntities inside the loop does not disturb
            // this loop.
            List<CustomerEntity> tempEntities = parameters.CustomerEntities.Where(x => string.IsNullOrWhiteSpace(x.Name) || x.Name.Contains('|')).ToList();
            if (tempEntities.Count > 0)
            {
                for (int i = 0; i < tempEntities.Count; i++)
                {
                    var code = 2809.ToString();
                    var message = $"El nombre proporcionado tiene caracteres inválidos o esta vació.";
                    // A blank name gets code 2825 with the record's Number in the message; a name
                    // with '|' keeps 2809. Example: Name "" gives 2825, Name "A|B" gives 2809.
                    if (string.IsNullOrWhiteSpace(tempEntities[i].Name))
                    {
                        code = 2825.ToString();
                        message = $"El cliente con código {tempEntities[i].Number}, contiene el nombre vació.";
                    }
                    CreateCustomerException createCustomerException = new CreateCustomerException
                    {
                        Code = tempEntities[i].Number,
                        RFC = tempEntities[i].Code,
                        Exception = new CustomerException(code, message)
                    };
                    parameters.CustomerEntities.Remove(tempEntities[i]);
                    createCustomerExceptions.Add(createCustomerException);
                }
            }
            return createCustomerExceptions;
        }

    }
}
