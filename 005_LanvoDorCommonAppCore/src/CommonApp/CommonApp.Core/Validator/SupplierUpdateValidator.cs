/*
 * Validates suppliers being updated, through Validate for a ValidationReport or ValidateImport for
 * a list of CreateSupplierException entries. The duplicate-code checks use
 * SupplierUpdateValidatorComparer, which matches an incoming supplier to a database supplier with
 * the same Code but a different ID, so a supplier keeping its own code is not flagged. Depending
 * on ThrowException, the report path builds an exception or records failures under the field
 * "Codigo". The import path records each conflict and takes it out of parameters.SupplierList.
 */
using Serialize.Linq.Serializers;
using System;
using QuabeTix.CommonApp.Schema;
using QuabeTix.CommonApp.Schema.Validation;
using System.Collections.Generic;
using System.Linq;
using QuabeTix.CommonApp.Constants;

namespace QuabeTix.CommonApp.Validator
{
    /// <summary>
    /// Clase para validar un proveedor x
    /// </summary>
    public class SupplierUpdateValidator : SupplierValidator
    {
        public override ValidationReport Validate(ValidateSupplierParams parameters)
        {
            ValidationReport report = new ValidationReport();
            report.Merge(ValidateMandatoryFields(parameters));
            report.Merge(ValidateGeneralBR(parameters));

            return report;
        }

        public List<CreateSupplierException> ValidateImport(ValidateSupplierParams parameters)
        {
            List<CreateSupplierException> report = new List<CreateSupplierException>();
            // A null or empty list, or any null element, adds one entry with no supplier data; the
            // business rules below still run.
            if (parameters.SupplierList == null || (!(parameters.SupplierList?.Count > 0) || parameters.SupplierList.Any(x => x == null)))
            {
                var excepcion = new SuppliersException(ExceptionsConstants.ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT.ToString(), string.Format(ExceptionsConstants.MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT, parameters.SupplierList));

                report.Add(new CreateSupplierException()
                {
                    Exception = excepcion,
                });
            }

            report.AddRange(ValidateGenerarlBRFromImport(parameters));

            return report;
        }


        /// <summary>
        /// Validates that no exist a supplier with the same code 
        /// </summary>
        /// <param name="parameters"></param>
        protected override ValidationReport ValidateUniqueCodeInBDD(ValidateSupplierParams parameters)
        {
            ValidationReport result = new ValidationReport();
            // Example: incoming {ID A, Code 5} against a database holding only {ID B, Code 5} is
            // yielded; against {ID A, Code 5} alone it is not.
            var sameCode = parameters.SupplierList.Intersect(parameters.SupplierListDB, new SupplierUpdateValidatorComparer());
            // The branch is entered only when some match has a nonzero code; the else branch then
            // reports every match, keyed by supplier ID.
            if (sameCode.Any(x => x.Code != 0))
            {
                if (parameters.ThrowException)
                    this.BuildException(3812, string.Format("El código ya se encuentra registrado.", GetFormatedString(sameCode.Select(x => x.Code.ToString()))), parameters.SupplierList);
                else
                    sameCode.ToList().ForEach(
                        supplier => result.AddValidationFailure(supplier.ID.ToString()
                        , new ValidationFailure("Codigo", 3812, "El código ya se encuentra registrado.")));
            }

            return result;
        }

        protected override List<CreateSupplierException> ValidateUniqueCodeInBDDFromImport(ref ValidateSupplierParams parameters)
        {
            List<CreateSupplierException> report = new List<CreateSupplierException>();
            // An empty list yields an empty report.
            if (parameters.SupplierList.Any())
            {
                var sameCode = parameters.SupplierList.Intersect(parameters.SupplierListDB, new SupplierUpdateValidatorComparer());

                // Copied to a list before the loop, since the loop removes items from
                // SupplierList, which is the source of the deferred Intersect.
                var list = sameCode.Where(x => x.Code != 0).Select(u => u).ToList();

                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        // Each entry carries the supplier's Code, ID and RFC with a message naming
                        // the code, e.g. "El código 5 ya se encuentra registrado.".
                        CreateSupplierException model = new CreateSupplierException
                        {
                            Code = list[i].Code,
                            Id = list[i].ID,
                            RFC = list[i].RFC,
                            Exception = new SuppliersException(3812.ToString(), string.Format("El código {0} ya se encuentra registrado.", list[i].Code))
                        };

                        report.Add(model);

                        // Changes the list held by parameters, so the caller's object no longer
                        // holds the conflicting supplier.
                        parameters.SupplierList.Remove(list[i]);
                    }
                }
            }

            return report;
        }
    }
}
