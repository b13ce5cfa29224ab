using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonEntities.Schema;

namespace LanvoDor.CommonEntities.Core
{

    /// <summary>
    /// Carries the list that FavoriteCompanyValidator checks, so one object passes through every
    /// validation step.
    /// </summary>
    public class ValidateFavoriteCompanyParams
    {
        private List<FavoriteCompany> favoriteCompanies;

        public List<FavoriteCompany> FavoriteCompanies
        {
            get { return favoriteCompanies; }
            set { favoriteCompanies = value; }
        }
    }

    /// <summary>
    /// Clase que contiene catálogos y validaciones básicas.
    /// </summary>
    public class BaseValidator
    {
        /// <summary>
        /// Mensaje que se mostrará cuando una lista es Null, vacía o contiene elementos nulos.
        /// </summary>
        public static string MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT = "La lista no debe ser null, ni vacía ni contener elementos nulos. {0}";

        /// <summary>
        /// Mensaje que se mostrará cuando una propiedad es Null, o vacía.
        /// </summary>
        public static string MSG_ERROR_EMPTY_PROPERTY = "La propiedad no debe ser null, ni vacía. {0}";

        /// <summary>
        /// Mensaje que se mostrará cuando una lista contiene elementos duplicados.
        /// </summary>
        public static string MSG_ERROR_DUPLICATE_ITEMS = "La lista no puede tener elementos duplicados";

        /// <summary>
        /// Código de error a ser arrojado cuando una lista es Null, vacía o contiene elemeneto nulos.
        /// </summary>
        public static int ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT = 7001;

        /// <summary>
        /// Código de error a ser arrojado cuando una lista es vacía o null.
        /// </summary>
        public static int ERROR_CODE_EMPTY_PROPERTY = 7002;

        /// <summary>
        /// Valida que una lista no sea null, ni vacía ni contenga elementos null.
        /// </summary>
        /// <typeparam name="T">Tipo de elementos de la lista a validar</typeparam>
        /// <param name="listToValidate">Lista a validar</param>
        /// <param name="parameterName">Nombre de la propiedad, con fines informativos</param>
        public static void ValidateList<T>(List<T> listToValidate, string parameterName)
        {
            // The null test comes first so that Count and Any are never called on a null list. An
            // empty list fails just as a null one does.
            if (listToValidate == null || listToValidate.Count == 0 || listToValidate.Any(x => x == null))
            {
                // parameterName fills {0} in the message, and the code raised is 7001.
                ManagerException.Throw<FavoriteCompanyException>(MethodBase.GetCurrentMethod(), string.Format(MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT, parameterName), ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT);
            }
        }

        /// <summary>
        /// Valida que un Guid no sea vacío.
        /// </summary>
        /// <param name="guidToValidate">Valor a vaidar</param>
        /// <param name="parameterName">Nombre de la propiedad, con fines informativos</param>
        public static void ValidateGuidNotEmpty(Guid guidToValidate, string parameterName)
        {
            // Only Guid.Empty is rejected. Any other value passes, whether or not a matching
            // record exists.
            if (guidToValidate == Guid.Empty)
            {
                ManagerException.Throw<FavoriteCompanyException>(MethodBase.GetCurrentMethod(), string.Format(MSG_ERROR_EMPTY_PROPERTY, parameterName), ERROR_CODE_EMPTY_PROPERTY);
            }
        }

        /// <summary>
        /// Metodo que obtiene el nombre de la propiedad a la que hace referencia la expresión lambda.
        /// </summary>
        /// <typeparam name="T">Tipo de la entidad donde esta la propiedad a obntener el nombre</typeparam>
        /// <param name="expression">Expresión lambda que apunta a la propiedad a obtener su nombre</param>
        /// <returns></returns>
        public static string GetPropertyName<T>(System.Linq.Expressions.Expression<Func<T, object>> expression)
        {
            // A reference-type property gives a MemberExpression body directly. A value-type
            // property such as x => x.ID (a Guid) is boxed to object, so its body is a Convert
            // UnaryExpression and the member sits in Operand.
            System.Linq.Expressions.MemberExpression memberExpression = expression.Body as System.Linq.Expressions.MemberExpression;
            if (memberExpression == null)
            {
                memberExpression = ((System.Linq.Expressions.UnaryExpression)expression.Body).Operand as System.Linq.Expressions.MemberExpression;
            }

            return memberExpression.Member.Name;
        }
    }

    /// <summary>
    /// Valida las reglas de negocio para el proceso de validación.
    /// </summary>
    public class FavoriteCompanyValidator : BaseValidator
    {
        /// <summary>
        /// Mensaje que se mostrará cuando un campo obligatorio no tenga un valor
        /// </summary>
        public static string MSG_ERROR_MANDATORY_FIELD = "{0} no debe ser null {2} id : {3}";

        /// <summary>
        /// Código de error a ser arrojado cuando un campo obligatorio no tiene datos.
        /// </summary>
        public static int ERROR_CODE__MANDATORY_FIELD = 8001;

        /// <summary>
        /// Código de error a ser arrojado cuando se intenta inseratar un conjunto de registros duplicados
        /// </summary>
        public static int ERROR_CODE__DUPLICATE_FIELDS = 8002;

        /// <summary>
        /// Valida que los campos obligatorios tengan un valor (De acuerdo al documentro de especificación).
        /// </summary>
        /// <param name="parameters">Parámetros generales, desde donde se realizarán las validaciones</param>
        private static void ValidateMandatoryFields(ValidateFavoriteCompanyParams parameters)
        {
            //Se valida que los favoritos no sean null
            ValidateList(parameters.FavoriteCompanies, "FavoriteCompanies");
        }

        /// <summary>
        /// Valida las reglas de negocio
        /// </summary>
        /// <param name="parameters">Parámetros generales, desde donde se realizarán las validaciones</param>
        private static void ValidateRN(ValidateFavoriteCompanyParams parameters)
        {
            // This relies on ValidateMandatoryFields having already rejected a null list and null
            // items. Validation stops at the first empty Guid.
            foreach (FavoriteCompany item in parameters.FavoriteCompanies)
            {
                // The fields are checked in the order company, InstanceId, ServiceId, user, and
                // the first empty one raises the error.
                ValidateGuidNotEmpty(item.company,$"FavoriteCompany.company");
                ValidateGuidNotEmpty(item.InstanceId, $"FavoriteCompany.InstanceId");
                ValidateGuidNotEmpty(item.ServiceId, $"FavoriteCompany.ServiceId");
                ValidateGuidNotEmpty(item.user, $"FavoriteCompany.user");
            }

        }

        /// <summary>
        /// Valdia que los registros que intenta insertar en la base de datos no estén repetidos.
        /// </summary>
        /// <param name="parameters">Parámetros generales, desde donde se realizarán las válidaciones</param>
        private static void ValidateDuplicates(ValidateFavoriteCompanyParams parameters)
        {
            // The key leaves out company and ID, so two items that differ only there still count
            // as duplicates. Skip(1) keeps every repeat after the first: three items with one key
            // give two duplicates.
            IEnumerable<FavoriteCompany> duplicates = parameters.FavoriteCompanies.GroupBy(s => new { s.InstanceId, s.ServiceId, s.user }).SelectMany(grp => grp.Skip(1));
            if (duplicates != null && duplicates.Count() > 0)
            {
                ManagerException.Throw<FavoriteCompanyException>(MethodBase.GetCurrentMethod(), MSG_ERROR_DUPLICATE_ITEMS, ERROR_CODE__DUPLICATE_FIELDS);
            }
        }

        /// <summary>
        /// Valida la correctitud necesarios para crear un registro.
        /// </summary>
        /// <param name="parameters">Parámetros generales, desde donde se realizarán las validaciones</param>
        public static void ValidateCreationFields(ValidateFavoriteCompanyParams parameters)
        {
            // The order matters. The null and empty check must run before ValidateRN iterates the
            // list and before ValidateDuplicates groups it.
            ValidateMandatoryFields(parameters);
            ValidateRN(parameters);
            ValidateDuplicates(parameters);
        }
    }
}
