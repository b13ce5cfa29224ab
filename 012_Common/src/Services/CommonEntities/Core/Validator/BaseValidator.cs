/*
 * Provides shared helpers for the entity validators. Two list checks throw through
 * ManagerException, and GetPropertyName turns a lambda into the property name used to label those
 * checks. Two ExecutePolicy wrappers hand one object, under an alias, to PoliciesEvaluator, either
 * by parent policy ID or by policy XML text. The instance method GetPoliciesFileContent reads that
 * text from XML resources embedded in this assembly, so policies can be loaded by GUID and then
 * evaluated from their text.
 */
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using LanvoDor.Security.Policy.Schema;
using QuabeTix.CommonEntities.Schema;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace QuabeTix.CommonEntities.Validator
{
    public class BaseValidator
    {
        /// <summary>
        /// Resource names are built as this prefix, a dot, the policy GUID and ".xml".
        /// </summary>
        private const string RESOURCE_EMBEDDED_NAMESPACE = "QuabeTix.CommonEntities.Core.QuabeTix.CommonEntities.Validator.Policies";
        private Assembly assembly;
        public BaseValidator()
        {
            // GetExecutingAssembly returns the assembly that holds BaseValidator, so subclasses in
            // other assemblies still read resources from this one.
            assembly = Assembly.GetExecutingAssembly();
        }

        #region Validation methods
        /// <summary>
        /// Valida que una lis(genérica) no esté vacía y no contenga elementos null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="listToValidate">Lista a la cual se le aplicara la validación</param>
        /// <param name="parameterName">Nombre de la lista que se valida</param>
        public static void ValidateList<T>(IEnumerable<T> listToValidate, string parameterName)
        {
            // The null test short-circuits before Count() runs, and Count() may enumerate the
            // sequence. Null, empty, or any null element all throw; for example, {a, null} fails
            // on the Any check.
            if (listToValidate == null || listToValidate.Count() == 0 || listToValidate.Any(x => x == null))
            {
                ManagerException.Throw<CommonEntitiesException>(
                    MethodBase.GetCurrentMethod(),
                    string.Format(ExceptionConstants.MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT, parameterName),
                    ExceptionConstants.ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT);
            }
        }

        /// <summary>
        /// Valida que una lis(genérica) no esté vacía y no contenga elementos null
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="listToValidate">Lista a la cual se le aplicara la validación</param>
        /// <param name="parameterName">Nombre de la lista que se valida</param>
        protected static void ValidateList<T, U>(List<T> listToValidate, string parameterName) where U : BaseException, IBaseException, new()
        {
            // Applies the same three checks to a List, but throws the caller's exception type U
            // with the fixed code 91001 and appends parameterName to the message.
            if (listToValidate == null || listToValidate.Count == 0 || listToValidate.Any(x => x == null))
            {
                ManagerException.Throw<U>(
                    MethodBase.GetCurrentMethod(),
                    string.Format("La lista no debe ser null, ni vacía ni contener elementos nulos {0}", parameterName),
                    91001);
            }
        }
        #endregion

        /// <summary>
        /// Returns the member name from a lambda, so x =&gt; x.Country gives "Country". For a
        /// value-type property the compiler wraps the member in a conversion to object, so that
        /// UnaryExpression is unwrapped first.
        /// </summary>
        public static string GetPropertyName<T>(Expression<Func<T, object>> expression)
        {
            var body = expression.Body as MemberExpression;

            if (body == null)
            {
                body = ((UnaryExpression)expression.Body).Operand as MemberExpression;
            }

            return body.Member.Name;
        }
        
        /// <summary>
        /// Puts the object in a one-item list with the given alias and evaluates the policy
        /// identified by parentPolicy.
        /// </summary>
        public static List<ObjectToReturn> ExecutePolicy(object toEvaluate, Guid parentPolicy, string TypeNameOptionalp)
        {
            ValidateRequiredObjects validateRequiredObject = new ValidateRequiredObjects() { Object = toEvaluate, TypeNameOptional = TypeNameOptionalp };

            List<ValidateRequiredObjects> validateRequiredObjects = new List<ValidateRequiredObjects>();

            validateRequiredObjects.Add(validateRequiredObject);

            List<ObjectToReturn> evaluationResult = PoliciesEvaluator.ExecutePolicy(validateRequiredObjects, parentPolicy);

            return evaluationResult;
        }
        /// <summary>
        /// Uses the same wrapping but evaluates the policies contained in XML text, such as the
        /// string returned by GetPoliciesFileContent.
        /// </summary>
        public static List<ObjectToReturn> ExecutePolicy(object toEvaluate, string policyFileContent, string TypeNameOptionalp)
        {
            ValidateRequiredObjects validateRequiredObject = new ValidateRequiredObjects() { Object = toEvaluate, TypeNameOptional = TypeNameOptionalp };

            List<ValidateRequiredObjects> validateRequiredObjects = new List<ValidateRequiredObjects>();

            validateRequiredObjects.Add(validateRequiredObject);

            List<ObjectToReturn> evaluationResult = PoliciesEvaluator.ExecutePolicy(validateRequiredObjects, policyFileContent);

            return evaluationResult;
        }

        protected string GetPoliciesFileContent(Guid parentPolicy)
        {
            var fileContent = string.Empty;

            // Guid.ToString() gives the lowercase hyphenated form, so an embedded file name must
            // use that exact form to be found.
            string resourcePath = string.Format("{0}.{1}.xml", RESOURCE_EMBEDDED_NAMESPACE, parentPolicy.ToString());

            // A resource name that isn't found yields a null stream, which the StreamReader
            // constructor rejects with ArgumentNullException.
            using (Stream stream = assembly.GetManifestResourceStream(resourcePath))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    fileContent = reader.ReadToEnd();
                }
            }

            return fileContent;
        }
    }
}
