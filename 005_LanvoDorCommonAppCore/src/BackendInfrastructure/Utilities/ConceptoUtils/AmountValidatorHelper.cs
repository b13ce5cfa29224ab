/*
 * Checks amount strings against digit-count limits and throws AmountException when a limit is
 * broken. Each public string validator first tries one whole-value regex. Only when that fails
 * does it split on '.' and test the integer part, then the fractional part, to pick a specific
 * error. An integer part with a leading minus yields code 5011 and every other failure yields
 * 5012, with the field name and operation put into the message. Null or empty strings are accepted
 * without any check.
 */
using QuabeTix.CommonApp.Schema;
using System;

namespace LanvoDor.CommonApp.Core
{
    public class AmountValidatorHelper
    {
        /// <summary>
        /// At most 9 integer digits, then an optional '.' followed by up to 6 digits; "1." matches
        /// because the fraction may be empty.
        /// </summary>
        private const string _patternIntegerDecimal = "^\\d{1,9}(\\.\\d{0,6})?$";
        private const string _patternIntegerTwoDecimal = "^\\d{1,9}(\\.\\d{0,2})?$";
        /// <summary>
        /// Same limits as the six-decimal pattern but allows one leading minus, so "-5.25" passes
        /// the whole-value check.
        /// </summary>
        private const string _patternIntegerDecimalWithNegative = "^(-)?\\d{1,9}(\\.\\d{0,6})?$";
        private const string _patternSixDecimal = "^\\d{0,6}?$";
        private const string _patterTwoDecimal = "^\\d{0,2}?$";
        private const string _patternIntegers = "^\\d{1,9}?$";
        private const string _patternNegativeIntegers = "^-\\d{1,9}?$";
        private const string _messageDecimalSixDigists = "Se superó el máximo permitido. El numero máximo para decimales es de 6 dígitos, para el campo {0}, {1}.";
        private const string _messageDecimalTwoDigists = "Se superó el máximo permitido. El numero máximo para decimales es de 2 dígitos, para el campo {0}, {1}.";
        private const string _messageNegativeDigists = "No se permiten números enteros negativos, para el campo {0}, {1}.";
        private const string _messageDigists = "Se superó el máximo permitido. El numero máximo para enteros es de 9 dígitos, para el campo {0}, {1}.";
        private const int _errorCode5011 = 5011;
        private const int _errorCode5012 = 5012;

        /// <summary>
        /// Example: "12.1234567" fails the whole pattern, "12" passes ValidateIntegers, and the
        /// 7-digit fraction "1234567" fails the six-digit pattern, so 5012 with the six-decimal
        /// message is thrown.
        /// </summary>
        public void ValidateAmountToSixDecimal(string amount, string operation, string fieldName)
        {
            if (!string.IsNullOrEmpty(amount))
            {
                bool checkInteger = StringValidatorHelper.RegularExpression(amount, _patternIntegerDecimal);
                if (!checkInteger)
                {
                    var decimals = amount.Split('.');
                    ValidateIntegers(operation, fieldName, decimals);
                    ValidateDecimals(operation, fieldName, decimals, _patternSixDecimal, _messageDecimalSixDigists);
                }
            }
        }

        /// <summary>
        /// Example: "12.345" fails on its three-digit fraction, while "1234567890" fails earlier in
        /// ValidateIntegers with the 9-digit message.
        /// </summary>
        public void ValidateAmountToTwoDecimal(string amount, string operation, string fieldName)
        {
            if (!string.IsNullOrEmpty(amount))
            {
                bool checkInteger = StringValidatorHelper.RegularExpression(amount, _patternIntegerTwoDecimal);
                if (!checkInteger)
                {
                    var decimals = amount.Split('.');
                    ValidateIntegers(operation, fieldName, decimals);
                    ValidateDecimals(operation, fieldName, decimals, _patterTwoDecimal, _messageDecimalTwoDigists);
                }
            }
        }

        /// <summary>
        /// When the whole-value check fails, a negative integer part is still reported by
        /// ValidateIntegers: "-5.1234567" throws the 5011 negative-integer error rather than the
        /// decimal one.
        /// </summary>
        public void ValidateTaxAmountToSixDecimal(string taxAmount, string operation, string fieldName)
        {
            if (!string.IsNullOrEmpty(taxAmount))
            {
                bool checkInteger = StringValidatorHelper.RegularExpression(taxAmount, _patternIntegerDecimalWithNegative);
                if (!checkInteger)
                {
                    var decimals = taxAmount.Split('.');
                    ValidateIntegers(operation, fieldName, decimals);
                    ValidateDecimals(operation, fieldName, decimals, _patternSixDecimal, _messageDecimalSixDigists);
                }
            }
        }

        /// <summary>
        /// Zero passes; only values below zero throw, with code 5012.
        /// </summary>
        public void ValidateAmountUtmostZero(decimal taxAmount, string fieldName)
        {
            if (taxAmount < 0)
            {
                string message = $"El valor en el campo {fieldName} debe ser mayor a 0.";
                throw new AmountException(_errorCode5012.ToString(), message);
            }
        }

        /// <summary>
        /// decimals[1] is the text between the first and second '.'; the caller passes the fraction
        /// pattern and message, which is formatted with the field name as {0} and the operation as
        /// {1}.
        /// </summary>
        private static void ValidateDecimals(string operation, string fieldName, string[] decimals,
            string regex, string message)
        {
            if(decimals[1] != null)
            {
                bool checkDecimals = StringValidatorHelper.RegularExpression(decimals[1], regex);
                if (!checkDecimals)
                {
                    string errorMessage = string.Format(message, fieldName, operation);
                    throw new AmountException(_errorCode5012.ToString(), errorMessage);
                }
            }           

        }

        /// <summary>
        /// Tells apart why the integer part failed: "-12" matches the negative pattern and gets
        /// 5011, while "1234567890" or "12a" falls through to the 9-digit message with 5012.
        /// </summary>
        private static void ValidateIntegers(string operation, string fieldName, string[] integers)
        {
            bool checkIntegers = StringValidatorHelper.RegularExpression(integers[0], _patternIntegers);
            if (!checkIntegers)
            {
                bool checkNegativeIntegers = StringValidatorHelper.RegularExpression(integers[0], _patternNegativeIntegers);
                if (checkNegativeIntegers)
                {
                    string checkNegativesErrorMessage = string.Format(_messageNegativeDigists, fieldName, operation);
                    throw new AmountException(_errorCode5011.ToString(), checkNegativesErrorMessage);
                }

                string errorMessage = string.Format(_messageDigists, fieldName, operation);
                throw new AmountException(_errorCode5012.ToString(), errorMessage);
            }
        }
    }
}
