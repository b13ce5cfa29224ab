/*
 * Checks batches of suppliers against business rules in two modes. ValidateGeneralBR runs the
 * supplier policy file on each supplier. It then runs the in-list code and key checks, the
 * database code and key checks and the bank check, and merges their results into one
 * ValidationReport; when ThrowException is set, it goes through BuildException instead of
 * recording failures. ValidateGenerarlBRFromImport runs the same uniqueness and bank checks for
 * imports, but the uniqueness checks shown here remove the suppliers they reject from
 * parameters.SupplierList, so order matters: later checks only see the suppliers that earlier ones
 * kept. Subclasses supply Validate and the database code checks.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.ManageException;
using LanvoDor.Platform.Policy;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Validation;
using System;
using System.Linq;
using LanvoDor.Common.Library.Public;
using System.Collections.Generic;

namespace QuabeTix.CommonApp.Validator
{
    /// <summary>
    /// Supplier layer over BaseValidator&lt;Supplier&gt;; policy results are mapped to supplier
    /// exceptions and failures through SupplierExceptionFactory.
    /// </summary>
    public abstract class SupplierValidator : BaseValidator<Supplier>
    {
        /// <summary>
        /// Validates the specified proveedors.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public abstract ValidationReport Validate(ValidateSupplierParams parameters);

        #region Reglas de negocio del negocio

        /// <summary>
        /// Validates the unique code in bdd.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        protected abstract ValidationReport ValidateUniqueCodeInBDD(ValidateSupplierParams parameters);
        /// <summary>
        /// Import counterpart of ValidateUniqueCodeInBDD; it runs after both in-list import checks,
        /// so the list it receives has already lost the suppliers those checks rejected.
        /// </summary>
        protected abstract List<CreateSupplierException> ValidateUniqueCodeInBDDFromImport(ref ValidateSupplierParams parameters);

        protected virtual ValidationReport ValidateGeneralBR(ValidateSupplierParams parameters)
        {
            var vr = new ValidationReport();

            // The policy content is loaded once and reused for every supplier in the loop below.
            var supplierPolicyContent = GetPoliciesFileContent(SupplierPolicyConstants.SupplierPolicy);

            // In throw mode each supplier's policies are run directly; otherwise failures are
            // collected under the supplier's ID string, so one report holds the results of many
            // suppliers.
            if (parameters.ThrowException)
                parameters.SupplierList.ForEach(x => ExcecutePolicies<SuppliersException>(x, supplierPolicyContent, SupplierPolicyConstants.Alias));
            else
                parameters.SupplierList.ForEach(x => vr.AddValidationFailure(x.ID.ToString(), ExcecuteValidationPolicies<SuppliersException>(x, supplierPolicyContent, SupplierPolicyConstants.Alias)));

            // In report mode every rule runs even when an earlier one found failures, so the
            // caller gets all problems at once.
            vr.Merge(ValidateUniqueCodeInList(parameters));
            vr.Merge(ValidateUniqueKeyInList(parameters));
            vr.Merge(ValidateUniqueCodeInBDD(parameters));
            vr.Merge(ValidateUniqueKeyInBDD(parameters));
            // The bank check is last; after it RFC values are upper-cased and null or empty ones
            // become string.Empty, so every check above saw RFC as received.
            vr.Merge(ValidateBank(parameters));

            // Valida set Fields Data
            parameters.SupplierList.ForEach(x => x.RFC = !string.IsNullOrEmpty(x.RFC) ? x.RFC.ToUpper() : string.Empty);

            return vr;
        }

        protected virtual List<CreateSupplierException> ValidateGenerarlBRFromImport(ValidateSupplierParams parameters)
        {
            var rejectedSuppliers = new List<CreateSupplierException>();
            rejectedSuppliers.AddRange(ValidateUniqueCodeInListFromImport(ref parameters));
            rejectedSuppliers.AddRange(ValidateUniqueKeyInListFromImport(ref parameters));
            rejectedSuppliers.AddRange(ValidateUniqueCodeInBDDFromImport(ref parameters));
            rejectedSuppliers.AddRange(ValidateUniqueKeyInBDDFromImport(ref parameters));
            // ValidateBankFromImport always returns an object, so a rejection is detected by a
            // non-null Exception; this check removes no suppliers, and its rejection has no Code,
            // Id or RFC because it covers all unknown bank IDs together.
            var bankRejection = ValidateBankFromImport(parameters);
            if (bankRejection.Exception != null)
                rejectedSuppliers.Add(bankRejection);

            return rejectedSuppliers;
        }


        /// <summary>
        /// Validates the unique key in bdd.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        protected virtual ValidationReport ValidateUniqueKeyInBDD(ValidateSupplierParams parameters)
        {
            var vr = new ValidationReport();

            // Intersect yields the distinct suppliers of the incoming list that
            // SupplierKeyComparer matches in SupplierListDB; the query is deferred and
            // re-evaluated by each use below.
            var duplicatedSuppliers = parameters.SupplierList.Intersect(parameters.SupplierListDB, new SupplierKeyComparer());

            if (duplicatedSuppliers.Any())
            {
            // Throw mode puts every matched RFC and transaction type in one message with code 3814
            // and serializes the whole supplier list; report mode records code 3825 for each
            // matched supplier and flags both RFC and OperationType.
            if (parameters.ThrowException)
                BuildException(3814, string.Format("Ya existe un proveedor registrado con el RFC {0} y tipo de operación {1}.", 
                    GetFormatedString(duplicatedSuppliers.Select(x => x.RFC)), GetFormatedString(duplicatedSuppliers.Select(x => x.TransactionTypeID))), 
                parameters.SupplierList);
            else
                duplicatedSuppliers.ToList().ForEach(supplier => vr.AddValidationFailure(supplier.ID.ToString(), new ValidationFailure(new List<string>(){"RFC", "OperationType"}, 3825, "La relación que intenta guardar ya existe.")));
            }

            return vr;
        }

        /// <summary>
        /// Validate que el algún proveedores repetidos
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected virtual List<CreateSupplierException> ValidateUniqueKeyInBDDFromImport(ref ValidateSupplierParams parameters)
        {
            var rejectedSuppliers = new List<CreateSupplierException>();

            // An empty list skips the comparison and yields no rejections.
            if (parameters.SupplierList.Any())
            {
                var duplicatedSuppliers = parameters.SupplierList.Intersect(parameters.SupplierListDB, new SupplierKeyComparer());

                if (duplicatedSuppliers.Any())
                {
                    // ToList materializes the matches first, so suppliers can be removed from
                    // SupplierList without disturbing the query being iterated.
                    foreach (var supplier in duplicatedSuppliers.ToList())
                    {
                        var rejectedSup = new CreateSupplierException()
                        {
                            Code = supplier.Code,
                            Id = supplier.ID,
                            RFC = supplier.RFC,
                            Exception = new SuppliersException(3814.ToString(),
                            string.Format("Ya existe un proveedor registrado con el RFC {0} y tipo de operación {1}.", supplier.RFC, supplier.TransactionTypeID))
                        };

                        rejectedSuppliers.Add(rejectedSup);
                        parameters.SupplierList.Remove(supplier);
                    }
                }
            }

            return rejectedSuppliers;
        }

        /// <summary>
        /// Validate que el banco exista en el sistema
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected virtual ValidationReport ValidateBank(ValidateSupplierParams parameters) 
        {
            var vr = new ValidationReport();

            // Bank IDs are compared as strings with List.Contains, so a supplier's BankID must
            // match the text exactly; suppliers with a null BankID are not checked.
            var banksStr = parameters.Banks.Select(b => b.ID.ToString()).ToList();
            //Se busca los códigos existen en la lista
            var banks = parameters.SupplierList.Where(x => x.BankID != null && !banksStr.Contains(x.BankID));

            if (banks.Any())
            {
                if (parameters.ThrowException)
                {
                    var lstBanks = banks.Select(x => x.BankID);
                    // The message lists every unknown BankID, and the same IDs are the data
                    // serialized with the exception.
                    BuildException(3824, string.Format("Alguno de los identificadores de los bancos no se encontraron {0}.", BaseValidator<Supplier>.GetFormatedString(lstBanks)), lstBanks);
                }
                else
                    banks.ToList().ForEach(supplier => vr.AddValidationFailure(supplier.ID.ToString(), new ValidationFailure("Bank", 3824, "Alguno de los identificadores de los bancos no se encontraron {0}.")));
            }

            return vr;
        }

        /// <summary>
        /// Validate que el banco exista en el sistema
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected virtual CreateSupplierException ValidateBankFromImport(ValidateSupplierParams parameters)
        {
            // Returned even when nothing is wrong; only Exception is set on failure.
            var exception = new CreateSupplierException();

            if (parameters.SupplierList.Any())
            {
                var banksStr = parameters.Banks.Select(b => b.ID.ToString()).ToList();
                //Se buscan los códigos existentes que no estén en la lista
                var banks = parameters.SupplierList.Where(x => x.BankID != null).Select(x => x.BankID).Except(banksStr).ToList();

                if (banks.Any())
                {
                    exception.Exception = new SuppliersException(3824.ToString(),
                        string.Format("Alguno de los identificadores de los bancos no se encontraron {0}.", BaseValidator<Supplier>.GetFormatedString(banks)));
                }
            }

            return exception;
        }

        /// <summary>
        /// Validates the unique code in list.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        protected virtual ValidationReport ValidateUniqueCodeInList(ValidateSupplierParams parameters)
        {
            var vr = new ValidationReport();

            // Suppliers whose Code is 0 are left out, so they never collide; every member of a
            // group sharing a nonzero code is flagged, e.g. codes 4, 4, 0, 0 flag both suppliers
            // with code 4.
            var clientesRep = parameters.SupplierList.Where(x => x.Code != 0).GroupBy(x => x.Code).Where(g => g.Count() > 1).SelectMany(y => y).ToList();

            if (clientesRep.Any(x => x.Code != 0))
            {
                // Throw mode raises 3812 once for the whole batch, with the full supplier list as
                // data.
                if (parameters.ThrowException)
                    BuildException(3812, "El código ya se encuentra registrado.", parameters.SupplierList);
                else
                    clientesRep.ForEach(item => vr.AddValidationFailure(item.ID.ToString(), new ValidationFailure("Codigo", 3812, "El código ya se encuentra registrado.")));
            }

            return vr;
        }

        protected virtual List<CreateSupplierException> ValidateUniqueCodeInListFromImport(ref ValidateSupplierParams parameters)
        {
            var rejectedSuppliers = new List<CreateSupplierException>();

            // Only the duplicated code values are collected here, not the suppliers themselves.
            var clientesRep = parameters.SupplierList.Where(x => x.Code != 0).GroupBy(x => x.Code).Where(g => g.Count() > 1).Select(y => y.Key).ToList();
            if (clientesRep.Any(x => x != 0))
            {
                foreach (var item in clientesRep)
                {
                    var rejectedSup = new CreateSupplierException()
                    {
                        Code = item,
                        Exception = new SuppliersException(3812.ToString(), string.Format("El código ya se encuentra registrado."))
                    };

                    rejectedSuppliers.Add(rejectedSup);
                    // Only the first supplier with each duplicated code is removed, and one
                    // rejection is recorded per code; e.g. codes 5, 5, 7 leave 5, 7 in the list.
                    // The rejection carries the code but no Id or RFC.
                    var supplierToRemove = parameters.SupplierList.Where(x => x.Code == item).FirstOrDefault();
                    parameters.SupplierList.Remove(supplierToRemove);
                }

            }
            return rejectedSuppliers;
        }

        /// <summary>
        /// Validar solo en el envío de Excel si hay proveedores repetidos
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        protected virtual ValidationReport ValidateUniqueKeyInList(ValidateSupplierParams parameters)
        {
            var vr = new ValidationReport();

            for (int i = 0; i < parameters.SupplierList.Count; i++)
            {
                var supplier = parameters.SupplierList[i];
                // A supplier matches another when RFC is equal ignoring case, TransactionTypeID is
                // equal and ID differs; suppliers with a null or empty RFC are never matched
                // against, and both members of a matching pair are reported.
                if (parameters.SupplierList.Where(b => !string.IsNullOrEmpty(b.RFC)).Any(b => b.RFC.Equals(supplier.RFC, StringComparison.InvariantCultureIgnoreCase)
                                                            && b.TransactionTypeID == supplier.TransactionTypeID
                                                           && b.ID != supplier.ID))
                {
                    // Throw mode raises on the first supplier that matches, with its own RFC and
                    // transaction type in the message.
                    if (parameters.ThrowException)
                        BuildException(3814, string.Format("Ya existe un proveedor registrado con el RFC {0} y tipo de operación {1}.", supplier.RFC, supplier.TransactionTypeID), parameters.SupplierList);
                    else
                        vr.AddValidationFailure(supplier.ID.ToString(), new ValidationFailure(new List<string>(){"RFC", "OperationType"}, 3814, "Ya existe un proveedor registrado con el RFC {0} y tipo de operación {1}."));

                }
            }

            return vr;
        }

        protected virtual List<CreateSupplierException> ValidateUniqueKeyInListFromImport(ref ValidateSupplierParams parameters)
        {
            var rejectedSuppliers = new List<CreateSupplierException>();

            if (parameters.SupplierList.Any())
            {
                // The loop walks a snapshot while removing from the live list, and compares each
                // supplier with the live list, so only the earlier supplier of a matching pair is
                // rejected: for A and B sharing RFC and type, A is removed when B is found, and
                // then B finds no partner.
                var tmpSuppliers = parameters.SupplierList.ToList();
                for (int i = 0; i < tmpSuppliers.Count; i++)
                {
                    // Unlike the report-mode check, the other supplier must also have a nonzero
                    // Code to count as a match.
                    if (parameters.SupplierList.Where(b => !string.IsNullOrEmpty(b.RFC)).Any(b => b.RFC.Equals(tmpSuppliers[i].RFC, StringComparison.InvariantCultureIgnoreCase)
                                                               && b.TransactionTypeID == tmpSuppliers[i].TransactionTypeID
                                                              && b.ID != tmpSuppliers[i].ID && b.Code != 0))
                    {
                        var errorCode = 3814;
                        var exception = new SuppliersException(errorCode.ToString(), string.Format("Ya existe un proveedor registrado con el RFC {0} y tipo de operación {1}.",tmpSuppliers[i].RFC, tmpSuppliers[i].TransactionTypeID));
                        var rejectedSup = new CreateSupplierException()
                        {
                            Code = tmpSuppliers[i].Code,
                            Id = tmpSuppliers[i].ID,
                            RFC = tmpSuppliers[i].RFC,
                            Exception = exception
                        };

                        rejectedSuppliers.Add(rejectedSup);
                        parameters.SupplierList.Remove(tmpSuppliers[i]);

                    }
                }
            }

            return rejectedSuppliers;
        }

        /// <summary>
        /// Validates the mandatory fields.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        /// <returns></returns>
        protected virtual ValidationReport ValidateMandatoryFields(ValidateSupplierParams parameters)
        {
            // Whatever ValidateList finds, the report returned here is always empty.
            ValidateList(parameters.SupplierList, GetPropertyName<ValidateSupplierParams>(x => x.SupplierList));
            return new ValidationReport();
        }

        #endregion

        #region Core Methods

        /// <summary>
        /// Gets the exception from policy identifier.
        /// </summary>
        /// <param name="policyId">The policy identifier.</param>
        /// <returns></returns>
        protected override BaseException GetExceptionFromPolicyId(Guid policyId)
        {
            // Maps a policy identifier to the supplier exception through the shared factory
            // instance.
            return SupplierExceptionFactory.Instance.GetExceptionByPolicyId(policyId);
        }

        /// <summary>
        /// Same mapping as above, but it yields a ValidationFailure for report mode instead of an
        /// exception.
        /// </summary>
        protected override ValidationFailure GetValidationFailureFromPolicyId(Guid policyID)
        {
            return SupplierExceptionFactory.Instance.GetValidationFailureByPolicyId(policyID);
        }

        protected void BuildException<T>(int errorCode, string message, T data)
        {
            // The second constructor argument is left empty; the data is serialized to JSON and
            // handed to ManagerException.Throw with the exception, so each caller chooses the
            // context that goes with it, from the whole supplier list to just the unknown bank
            // IDs.
            var be = new SuppliersException(errorCode, "", message);
            ManagerException.Throw<SuppliersException>(be, LanvoDor.Common.Library.Public.JsonSerializer.SerializeObject(data));
        }
        #endregion
    }
}
