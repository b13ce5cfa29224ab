/*
 * Maps supplier business-rule identifiers, the Guids from SupplierPolicyConstants, to ready-made
 * error objects, and hands them out through one shared factory instance. The static constructor
 * fills two lookup tables with the same 18 rule keys: one holds a SuppliersException and the other
 * a ValidationFailure that adds a field label. Each key gets the same code and message in both
 * tables; for example, RfcRN gives 3807 with the RFC structure message. The tables are static and
 * filled before the type is first used, so they never depend on Instance having been read; the
 * instance only exposes the two lookups.
 */
using System;
using System.Collections.Generic;
using QuabeTix.CommonApp.Schema;
using LanvoDor.CommonApp.Schema.Exception;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema.Validation;
using LanvoDor.CommonApp.Schema;

namespace QuabeTix.CommonApp.Validator
{
    /// <summary>
    /// Clase para manejar las excepciones del proveedor
    /// </summary>
    public class SupplierExceptionFactory
    {
        /// <summary>
        /// Lazily creates the single shared factory with double-checked locking. The outer null
        /// test skips the lock once the instance exists. The inner test, taken under the lock,
        /// keeps two threads that both saw null from each creating an object.
        /// </summary>
        public static SupplierExceptionFactory Instance
        {
            get
            {
                if(instance == null)
                {
                    lock(syncRoot)
                    {
                        if(instance == null)
                            instance = new SupplierExceptionFactory();
                    }
                }

                return instance;
            }
        }


        /// <summary>
        /// Marked volatile so the unlocked first check in Instance reads the latest written
        /// reference rather than a value cached by another thread.
        /// </summary>
        private static volatile SupplierExceptionFactory instance;
        /// <summary>
        /// Lock object used only by the Instance getter while it creates the instance.
        /// </summary>
        private static object syncRoot = new object();

        /// <summary>
        /// Rule Guid to exception table, filled once in the static constructor and only read
        /// afterwards by GetExceptionByPolicyId.
        /// </summary>
        protected internal static Dictionary<Guid, SuppliersException> dictionary;

        /// <summary>
        /// Holds the same keys as dictionary with ValidationFailure values carrying a Spanish field
        /// label, the code and the message; it is read by GetValidationFailureByPolicyId.
        /// </summary>
        protected internal static Dictionary<Guid, ValidationFailure> errorDictionary;

        /// <summary>
        /// Runs once, before the first access to the type. Dictionary.Add throws ArgumentException
        /// on a repeated key, so if two SupplierPolicyConstants members shared a Guid, the type
        /// would fail to initialize and every later use would throw TypeInitializationException.
        /// </summary>
        static SupplierExceptionFactory()
        {
            dictionary = new Dictionary<Guid, SuppliersException>();

            /*** Propertie & RN Constants ***/
            dictionary.Add(SupplierPolicyConstants.ID.IDRN, new SuppliersException(3801, @"", @"El identificador del proveedor es inválido.", null));
            // Codes and messages here must match the matching errorDictionary entry below, because
            // callers may get either form for the same rule.
            dictionary.Add(SupplierPolicyConstants.Code.CodeRN, new SuppliersException(3806, @"", @"El código del proveedor es inválido.", null));
            dictionary.Add(SupplierPolicyConstants.RFC.RfcRN, new SuppliersException(3807, @"", @"El RFC proporcionado no tiene una estructura válida.", null));
            dictionary.Add(SupplierPolicyConstants.Name.NameRN, new SuppliersException(3809, @"", @"El nombre proporcionado tiene caracteres inválidos o esta vacío.", null));
            dictionary.Add(SupplierPolicyConstants.CLABE.ClabeRN, new SuppliersException(3810, @"", @"La CLABE proporcionada no tiene una estructura válida.", null));
            dictionary.Add(SupplierPolicyConstants.Company.CompanyRN, new SuppliersException(3802, @"", @"El identificador de la compañía es inválido.", null));
            dictionary.Add(SupplierPolicyConstants.InstanceID.InstanceIDRN, new SuppliersException(3803, @"", @"El identificador de la instancia es inválido.", null));
            dictionary.Add(SupplierPolicyConstants.CreationDate.CreationDateRN, new SuppliersException(3804, @"", @"La fecha de creación es inválida.", null));
            dictionary.Add(SupplierPolicyConstants.User.UserRN, new SuppliersException(3805, @"", @"El identificador del usuario es inválido.", null));
            dictionary.Add(SupplierPolicyConstants.ThirdPartyTypeID.ThirdPartyTypeIDRN, new SuppliersException(3815, @"", @"El tipo de proveedor no es válido.", null));
            dictionary.Add(SupplierPolicyConstants.TransactionTypeID.TransactionTypeIDRN, new SuppliersException(3816, @"", @"EL tipo de operación es inválido.", null));
            dictionary.Add(SupplierPolicyConstants.IdFiscalNumber.IdFiscalNumberRN, new SuppliersException(3817, @"", @"El identificador fiscal no puede contener más de 50 caracteres.", null));
            dictionary.Add(SupplierPolicyConstants.ForeignName.ForeignNameRN, new SuppliersException(3818, @"", @"El nombre extranjero no puede ser mayor a 200 caracteres", null));
            dictionary.Add(SupplierPolicyConstants.ResidentContryCode.ResidentContryCodeRN, new SuppliersException(3819, @"", @"El código del país de residencia no puede ser mayor a 100 caracteres.", null));
            dictionary.Add(SupplierPolicyConstants.Nationality.NationalityRN, new SuppliersException(3820, @"", @"La nacionalidad no puede ser mayor a 50 caracteres.", null));
            dictionary.Add(SupplierPolicyConstants.Reference.ReferenceRN, new SuppliersException(3821, @"", @"La referencia no puede ser mayor a 20 caracteres.", null));
            dictionary.Add(SupplierPolicyConstants.BranchOffice.BranchOfficeRN, new SuppliersException(3822, @"", @"La sucursal no puede ser mayor a 10 caracteres.", null));
            dictionary.Add(SupplierPolicyConstants.Bank.BankRN, new SuppliersException(3823, @"", @"El identificador del banco no es válido.", null));

            // Must carry every key added to dictionary above. A rule registered only in the first
            // table still gives an exception, but GetValidationFailureByPolicyId throws for it.
            errorDictionary = new Dictionary<Guid, ValidationFailure>();

            errorDictionary.Add(SupplierPolicyConstants.ID.IDRN, new ValidationFailure("ID", 3801, "El identificador del proveedor es inválido."));
            errorDictionary.Add(SupplierPolicyConstants.Code.CodeRN, new ValidationFailure("Codigo", 3806, "El código del proveedor es inválido."));
            errorDictionary.Add(SupplierPolicyConstants.RFC.RfcRN, new ValidationFailure("RFC", 3807, "El RFC proporcionado no tiene una estructura válida."));
            errorDictionary.Add(SupplierPolicyConstants.Name.NameRN, new ValidationFailure("Nombre", 3809, "El nombre proporcionado tiene caracteres inválidos o esta vacío."));
            errorDictionary.Add(SupplierPolicyConstants.CLABE.ClabeRN, new ValidationFailure("Clabe", 3810, "La CLABE proporcionada no tiene una estructura válida."));
            errorDictionary.Add(SupplierPolicyConstants.Company.CompanyRN, new ValidationFailure("Compañia", 3802, "El identificador de la compañía es inválido."));
            errorDictionary.Add(SupplierPolicyConstants.InstanceID.InstanceIDRN, new ValidationFailure("Instancia", 3803, "El identificador de la instancia es inválido."));
            errorDictionary.Add(SupplierPolicyConstants.CreationDate.CreationDateRN, new ValidationFailure("Fecha de creación", 3804, "La fecha de creación es inválida."));
            errorDictionary.Add(SupplierPolicyConstants.User.UserRN, new ValidationFailure("Usuario", 3805, "El identificador del usuario es inválido."));
            errorDictionary.Add(SupplierPolicyConstants.ThirdPartyTypeID.ThirdPartyTypeIDRN, new ValidationFailure("Tipo de proveedor", 3815, "El tipo de proveedor no es válido."));
            errorDictionary.Add(SupplierPolicyConstants.TransactionTypeID.TransactionTypeIDRN, new ValidationFailure("Tipo de operación", 3816, "EL tipo de operación es inválido."));
            errorDictionary.Add(SupplierPolicyConstants.IdFiscalNumber.IdFiscalNumberRN, new ValidationFailure("Identificador fiscál", 3817, "El identificador fiscal no puede contener más de 50 caracteres."));
            errorDictionary.Add(SupplierPolicyConstants.ForeignName.ForeignNameRN, new ValidationFailure("Nombre extranjero", 3818, "El nombre extranjero no puede ser mayor a 200 caracteres"));
            errorDictionary.Add(SupplierPolicyConstants.ResidentContryCode.ResidentContryCodeRN, new ValidationFailure("Pais de residencia", 3819, "El código del país de residencia no puede ser mayor a 100 caracteres."));
            errorDictionary.Add(SupplierPolicyConstants.Nationality.NationalityRN, new ValidationFailure("Nacionalidad", 3820, "La nacionalidad no puede ser mayor a 50 caracteres."));
            errorDictionary.Add(SupplierPolicyConstants.Reference.ReferenceRN, new ValidationFailure("Referencia", 3821, "La referencia no puede ser mayor a 20 caracteres."));
            errorDictionary.Add(SupplierPolicyConstants.BranchOffice.BranchOfficeRN, new ValidationFailure("Sucursal", 3822, "La sucursal no puede ser mayor a 10 caracteres."));
            errorDictionary.Add(SupplierPolicyConstants.Bank.BankRN, new ValidationFailure("Banco", 3823, "El identificador del banco no es válido."));
        }

        /// <summary>
        /// Metodo que obtiene una excepción por el identificador de su regla de negocio
        /// </summary>
        /// <param name="PolicyId">Identificador de la regla de negocio</param>
        /// <returns>Excepción relacionada con la regla de negocio</returns>
        public SuppliersException GetExceptionByPolicyId(Guid PolicyId)
        {
            // Starts at null, and TryGetValue writes the default null when the key is absent, so
            // an unknown rule id returns null instead of throwing; callers have to check for null.
            SuppliersException ex = null;

            dictionary.TryGetValue(PolicyId, out ex);

            // Returns the object stored in the table, so each call with the same id yields the
            // same SuppliersException reference, not a new one.
            return ex;
        }

        /// <summary>
        /// Uses the indexer, unlike GetExceptionByPolicyId: an id with no entry throws
        /// KeyNotFoundException instead of returning null. The stored ValidationFailure itself is
        /// returned, shared across calls.
        /// </summary>
        public ValidationFailure GetValidationFailureByPolicyId(Guid policyId)
        {
            return errorDictionary[policyId];
        }
    }
}
