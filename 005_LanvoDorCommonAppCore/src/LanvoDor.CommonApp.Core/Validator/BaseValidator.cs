/*
 * Abstract generic base for validators of a record type T. It checks that a list of records is
 * present, has elements and holds no nulls, and runs per-record hooks. It also evaluates policy
 * rules through PoliciesEvaluator, either from XML text or from a policy Guid. A result whose
 * ResultToReturn parses as true "fires". A firing result is turned into an exception by
 * GetExceptionFromPolicyId, which each subclass supplies, or into a validation failure by
 * GetValidationFailureFromPolicyId. Policy XML is read from resources embedded in the executing
 * assembly, named from a fixed prefix plus the policy Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanvoDor.Common.ManageException;
using LanvoDor.Security.Policy.Client;
using LanvoDor.Security.Policy.Schema;
using ValidationResult = QuabeTix.CommonApp.Schema.Validation.ValidationFailure;

namespace QuabeTix.CommonApp.Validator
{
    using System.Linq.Expressions;
    using System.Reflection;
    using System.IO;
    using LanvoDor.Common.Library.Public;
    using Constants;
    using Schema.Validation;

    public abstract partial class BaseValidator<T>
    {
        #region Private Fields

        /// <summary>
        /// Prefix of the embedded resource names. GetPoliciesFileContent appends ".{guid}.xml" to
        /// it, so every policy file must sit under this namespace in the assembly.
        /// </summary>
        private const string RESOURCE_EMBEDDED_NAMESPACE
            = "LanvoDor.CommonApp.Core.Validator.Policies";

        /// <summary>
        /// Assembly whose manifest resources hold the policy XML. It is set once per instance in
        /// the constructor and read only by GetPoliciesFileContent.
        /// </summary>
        private Assembly assembly;

        #endregion

        #region Constructors

        public BaseValidator()
        {
            // GetExecutingAssembly returns the assembly that contains this constructor's code.
            // Subclasses built elsewhere therefore still read resources from this one.
            assembly = Assembly.GetExecutingAssembly();
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Hook that ValidateBussinessRules runs after ValidateRequiredData for each record. It is
        /// empty by default, so overriding it adds checks without touching the loop.
        /// </summary>
        protected virtual void AfterValidateData(T data)
        {
        }

        /// <summary>
        /// Instance wrapper so subclasses can call the static list check. parameterName is only
        /// inserted into the error message.
        /// </summary>
        protected void ValidateList(List<T> listToValidate, string parameterName)
        {
            ValidateArgumentList(listToValidate, parameterName);
        }

        public static void ValidateArgumentList(List<T> listToValidate, string parameterName)
        {
            // Throws BaseException through ManagerException when the list is null, has zero
            // elements, or holds any null element. The null test comes first, so Any never runs on
            // a null list.
            if (!(listToValidate != null && listToValidate.Count != 0) || listToValidate.Any(x => x == null)) ManagerException.Throw<BaseException>(MethodInfo.GetCurrentMethod(), string.Format(ExceptionsConstants.MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT, parameterName),
                            ExceptionsConstants.ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT);
        }

        public void ValidateBussinessRules(List<T> toEvaluate)
        {
            // The list's runtime type name, for example "List`1", is what ends up in the error
            // message. A null list throws NullReferenceException at GetType, before ValidateList
            // runs.
            ValidateList(toEvaluate, toEvaluate.GetType().Name);

            // Records are checked in list order, and the first record that throws stops the rest.
            foreach (var record in toEvaluate)
            {
                ValidateRequiredData(record);
                AfterValidateData(record);
            }
        }
        /// <summary>
        /// Single-record form of the same two steps, without the list check, so data reaches
        /// ValidateRequiredData as given.
        /// </summary>
        public void ValidateBussinessRules(T data)
        {
            ValidateRequiredData(data);
            AfterValidateData(data);
        }
        #endregion

        /// <summary>
        /// Wraps the object in a one-element ValidateRequiredObjects list tagged with the alias,
        /// evaluates it against XML policy text, and returns the evaluator's result list.
        /// </summary>
        protected List<ObjectToReturn> ExecutePolicy(object toEvaluate, string policyFileContent, string TypeNameOptionalp)
        {

            var validateObject = new ValidateRequiredObjects { Object = toEvaluate, TypeNameOptional = TypeNameOptionalp };
            var requiredObjects = new List<ValidateRequiredObjects>();
            requiredObjects.Add(validateObject);
            var result = PoliciesEvaluator.ExecutePolicy(requiredObjects, policyFileContent);
            return result;
        }

        /// <summary>
        /// Same as the text overload, except the evaluator receives the policy Guid instead of XML
        /// content.
        /// </summary>
        protected List<ObjectToReturn> ExecutePolicy(object toEvaluate, Guid parentPolicy, string TypeNameOptionalp)
        {
            var validateObject = new ValidateRequiredObjects { Object = toEvaluate, TypeNameOptional = TypeNameOptionalp };
            var requiredObjects = new List<ValidateRequiredObjects>();
            requiredObjects.Add(validateObject);
            var result = PoliciesEvaluator.ExecutePolicy(requiredObjects, parentPolicy);
            return result;

        }

        public void ExcecutePolicies<TException>(T data, string policyFileContent, string alias)
            where TException : BaseException, new()
        {
            var evaluationResult = ExecutePolicy(data, policyFileContent, alias);

            // Picks the first result whose ResultToReturn text is "true". bool.Parse ignores case
            // and surrounding whitespace, and throws FormatException for any text other than true
            // or false.
            var firstvalueTrue = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            // No policy fired, so the record passes.
            if (firstvalueTrue == null)
            {
                return;
            }

            var exception = GetExceptionFromPolicyId(firstvalueTrue.PolicyID);

            // The exception mapped from the firing policy is thrown as TException, along with the
            // record serialized to JSON.
            ManagerException.Throw<TException>(exception, JsonSerializer.SerializeObject(data));
        }

        /// <summary>
        /// Import variant: instead of throwing, it returns the mapped exception for the first
        /// firing policy, or null when none fired. Throwing or collecting is left to the caller.
        /// </summary>
        public Exception ExcecutePoliciesFromImport<TException>(T data, string policyFileContent, string alias)
            where TException : BaseException, new()
        {
            var evaluationResult = ExecutePolicy(data, policyFileContent, alias);

            var firstvalueTrue = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (firstvalueTrue == null)
            {
                return null;
            }

            var exception = GetExceptionFromPolicyId(firstvalueTrue.PolicyID);

            return exception;
        }

        /// <summary>
        /// Guid overload of ExcecutePolicies; policyId goes to the evaluator directly rather than
        /// being loaded as XML.
        /// </summary>
        public void ExcecutePolicies<TException>(T data, Guid policyId, string alias)
            where TException : BaseException, new()
        {
            var evaluationResult = ExecutePolicy(data, policyId, alias);

            var firstvalueTrue = evaluationResult.FirstOrDefault(x => bool.Parse(x.ResultToReturn.ToString()));

            if (firstvalueTrue == null)
            {
                return;
            }

            var exception = GetExceptionFromPolicyId(firstvalueTrue.PolicyID);

            ManagerException.Throw<TException>(exception, JsonSerializer.SerializeObject(data));
        }

        /// <summary>
        /// Returns one validation failure per firing policy, in result order, instead of stopping
        /// at the first. An empty list means no policy fired.
        /// </summary>
        public List<ValidationResult> ExcecuteValidationPolicies<TException>(T data, string policyFileContent, string alias)
            where TException : BaseException, new()
        {
            var evaluationResult = ExecutePolicy(data, policyFileContent, alias);

            return this.MapObjectToReturnToValidationResult(evaluationResult);
        }

        private List<ValidationResult> MapObjectToReturnToValidationResult(List<ObjectToReturn> evaluationResult)
        {
            List<ValidationResult> validacionResult = new List<ValidationResult>();

            // Where is lazy, so bool.Parse runs only while the loop below enumerates. A result
            // that is not "true" or "false" throws there.
            var objetoToReturnTrue = evaluationResult.Where(x => bool.Parse(x.ResultToReturn.ToString()));

            foreach (var objetoRetorno in objetoToReturnTrue)
            {
                validacionResult.Add(this.GetValidationFailureFromPolicyId(objetoRetorno.PolicyID));
            }

            return validacionResult;
        }

        /// <summary>
        /// Guid counterpart of the text overload above, mapped the same way.
        /// </summary>
        public List<ValidationResult> ExcecuteValidationPolicies<TException>(T data, Guid policyId, string alias)
            where TException : BaseException, new()
        {
            var evaluationResult = ExecutePolicy(data, policyId, alias);

            return this.MapObjectToReturnToValidationResult(evaluationResult);
        }

        /// <summary>
        /// Joins the Guids' default hyphenated strings with newlines, so two Guids g1 and g2 give
        /// "g1\ng2". Aggregate without a seed throws InvalidOperationException on an empty
        /// sequence.
        /// </summary>
        public static string GetFormatedGuid(IEnumerable<Guid> guids)
        {
            List<string> stringGuids = guids.Select(x => x.ToString()).ToList();
            string aggregateGuids = stringGuids.Aggregate(
                (workingSentence, next) => workingSentence.ToString() + "\n" + next.ToString());
            return aggregateGuids;
        }
        /// <summary>
        /// Same newline join for strings. A single element comes back unchanged, and an empty
        /// sequence throws InvalidOperationException.
        /// </summary>
        public static string GetFormatedString(IEnumerable<string> strings)
        {
            List<string> stringData = strings.ToList();
            string aggregateData = stringData.Aggregate(
                (workingSentence, next) => workingSentence.ToString() + "\n" + next.ToString());
            return aggregateData;
        }
        /// <summary>
        /// Returns the member name from a lambda such as x =&gt; x.Contact. For a value-type
        /// member, the conversion to object wraps the body in a UnaryExpression, so its Operand is
        /// unwrapped instead. Any other body shape throws.
        /// </summary>
        public string GetPropertyName<T0>(Expression<Func<T0, object>> expression)
        {
            MemberExpression body = expression.Body as MemberExpression;
            if (body == null)
                body = ((UnaryExpression)expression.Body).Operand as MemberExpression;
            return body.Member.Name;
        }

        protected string GetPoliciesFileContent(Guid parentPolicy)
        {
            string xmlResult = string.Empty;
            // For a Guid g, the name becomes the prefix followed by ".{g}.xml", with g in its
            // default lowercase hyphenated form.
            string resourceName = string.Format("{0}.{1}.xml", RESOURCE_EMBEDDED_NAMESPACE, parentPolicy.ToString());
            // GetManifestResourceStream returns null when no resource has that name, and the
            // StreamReader constructor then throws ArgumentNullException.
            using (Stream rootPolicyFile = assembly.GetManifestResourceStream(resourceName))
            {
                using (StreamReader streamReader = new StreamReader(rootPolicyFile))
                {
                    xmlResult = streamReader.ReadToEnd();
                }
            }
            return xmlResult;
        }

        /// <summary>
        /// Each concrete validator maps a firing policy's Guid to the exception that the
        /// ExcecutePolicies methods throw or return.
        /// </summary>
        protected abstract BaseException GetExceptionFromPolicyId(Guid policyId);

        /// <summary>
        /// Per-record check that ValidateBussinessRules runs before AfterValidateData; empty by
        /// default.
        /// </summary>
        protected virtual void ValidateRequiredData(T data)
        {
        }
    }
}
