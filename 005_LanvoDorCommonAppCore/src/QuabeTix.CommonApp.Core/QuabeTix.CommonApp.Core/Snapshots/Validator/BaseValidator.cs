using LanvoDor.Platform.Policy;
using QuabeTix.CommonApp.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LanvoDor.Security.Policy.Client;
using LanvoDor.Common.ManageException;
using QuabeTix.CommonApp.Schema;
using LanvoDor.Security.Policy.Schema;

namespace QuabeTix.CommonApp.Snapshots.Validator
{
    /// <summary>
    /// Static list, property name and policy helpers shared by the snapshot and address validators.
    /// </summary>
    public class BaseValidator
    {

        /// <summary>
        /// Validates that parameters contains at least one element.
        /// </summary>
        /// <param name="listToValidate">list to validete</param>
        /// <param name="parameterName">Name of the parameter to validate, it will be showed at the exception message</param>
        /// <exception cref="SnapshotException">Thrown when the list is null or has not elements.</exception>
        public static void ValidateList<T>(List<T> listToValidate, string parameterName)
        {
            // A null list, an empty list and a list with a null entry all raise the same error
            // code.
            if (listToValidate == null || listToValidate.Count == 0 || listToValidate.Any(x => x == null))
            {

                ManagerException.Throw<SnapshotException>(MethodBase.GetCurrentMethod(), string.Format(
                    ExceptionsConstants.MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT,
                    parameterName), ExceptionsConstants.ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT);
            }
        }
        /// <summary>
        /// Same check as above, but the caller chooses the exception type U.
        /// </summary>
        protected static void ValidateList<T, U>(List<T> listToValidate, string parameterName)
            where U : BaseException, IBaseException, new()
        {
            if (listToValidate == null || listToValidate.Count == 0 || listToValidate.Any(x => x == null))
            {

                ManagerException.Throw<U>(MethodBase.GetCurrentMethod(), string.Format(
                    ExceptionsConstants.MSG_ERROR_EMPTY_LIST_OR_NULL_ELEMENT,
                    parameterName), ExceptionsConstants.ERROR_CODE_EMPTY_LIST_OR_NULL_ELEMENT);
            }
        }


        /// <summary>
        /// Gets the name of the property from an expression 
        /// </summary>
        /// <typeparam name="T">Type of the class that the property belongs</typeparam>
        /// <param name="expression">Lambda expression with the property which its name is going to be obtained</param>
        public static string GetPropertyName<T>(Expression<Func<T, object>> expression)
        {
            // A value-type property is boxed to object, so the body is a Convert UnaryExpression
            // around the member access and has to be unwrapped.
            MemberExpression body = expression.Body as MemberExpression;

            if (body == null)
            {
                body = ((UnaryExpression)expression.Body).Operand as MemberExpression;
            }

            return body.Member.Name;
        }

        /// <summary>
        /// Wraps the single object in a one-element list for the policy evaluator;
        /// TypeNameOptionalp is passed through as TypeNameOptional.
        /// </summary>
        public static List<ObjectToReturn> ExecutePolicy(object toEvaluate, Guid parentPolicy, string TypeNameOptionalp)
        {
            ValidateRequiredObjects validateObject = new ValidateRequiredObjects
            {
                Object = toEvaluate,
                TypeNameOptional = TypeNameOptionalp
            };

            List<ValidateRequiredObjects> validateObjectList = new List<ValidateRequiredObjects>();
            validateObjectList.Add(validateObject);


            List<ObjectToReturn> execPoliciesResult = PoliciesEvaluator.ExecutePolicy(validateObjectList, parentPolicy);

            return execPoliciesResult;
        }
    }
}
