namespace LanvoDor.Common.Service.Provisioning.API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using LanvoDor.Common.Service.Provisioning.API.Exceptions;
    using Microsoft.AspNetCore.Hosting;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Newtonsoft.Json;

    /// <summary>
    /// Attribute usado para la manejar excepciones en todos los servicios.
    /// </summary>
    public class ExceptionAttribute : ExceptionFilterAttribute
    {
        private readonly bool _showStackTrace;
        private readonly List<(Type ExceptionType, Func<Exception, bool> ExceptionMapping, int StatusCode)> _exceptionHttpErrorCodesMapping;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionAttribute"/> class.
        /// </summary>
        /// <param name="environment">El estado del ambiente en el que está corriendo el servicio.</param>
        public ExceptionAttribute(IHostingEnvironment environment)
            : this(environment.IsProduction(), null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionAttribute"/> class.
        /// </summary>
        /// <param name="environment">El estado del ambiente en el que está corriendo el servicio.</param>
        /// <param name="exceptionErrorCodeMapping">Identificado del mapeo de las excepciones.</param>
        public ExceptionAttribute(IHostingEnvironment environment, params (Type ExceptionType, Func<Exception, bool> exceptionMapping, int statusCode)[] exceptionErrorCodeMapping)
            : this(environment.IsProduction(), exceptionErrorCodeMapping)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionAttribute"/> class.
        /// </summary>
        /// <param name="showStackTrace">Determina si se ignora el punto de error exacto.</param>
        public ExceptionAttribute(bool showStackTrace)
            : this(showStackTrace, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionAttribute"/> class.
        /// </summary>
        public ExceptionAttribute()
            : this(false, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionAttribute"/> class.
        /// </summary>
        /// <param name="exceptionErrorCodeMapping">Identificado del mapeo de las excepciones.</param>
        public ExceptionAttribute(params (Type ExceptionType, Func<Exception, bool> exceptionMapping, int statusCode)[] exceptionErrorCodeMapping)
            : this(false, exceptionErrorCodeMapping)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ExceptionAttribute"/> class.
        /// </summary>
        /// <param name="showStackTrace">Determina si se ignora el punto de error exacto.</param>
        /// <param name="exceptionErrorCodeMapping">Identificado del mapeo de las excepciones.</param>
        public ExceptionAttribute(bool showStackTrace, params (Type ExceptionType, Func<Exception, bool> exceptionMapping, int statusCode)[] exceptionErrorCodeMapping)
        {
            _showStackTrace = showStackTrace;
            _exceptionHttpErrorCodesMapping = new List<(Type ExceptionType, Func<Exception, bool> ExceptionMapping, int StatusCode)>()
            {
                // Built-in rules map codes 801 and 802 to 401 and code 803 to 403. Any other
                // AuthorizationServiceException code, such as 800, falls through to 500.
                Map<AuthorizationServiceException>(ex => ex.ErrorCode == 803, 403),
                Map<AuthorizationServiceException>(ex => ex.ErrorCode == 801, 401),
                Map<AuthorizationServiceException>(ex => ex.ErrorCode == 802, 401)
            };

            if (exceptionErrorCodeMapping != null && exceptionErrorCodeMapping.Any())
            {
                // Caller mappings are appended after the built-in ones. Since the first match
                // wins, they cannot change the status for codes 801 to 803.
                _exceptionHttpErrorCodesMapping = _exceptionHttpErrorCodesMapping.Concat(exceptionErrorCodeMapping).ToList();
            }
        }

        /// <inheritdoc/>
        public override void OnException(ExceptionContext context)
        {
            var exception = context.Exception;

            // This is null when no earlier filter stored a key, and the response then carries a
            // null Data.
            var transactionKey = context.HttpContext.Items.FirstOrDefault(a => a.Key.ToString() == "TransactionKey").Value;
            var errorDetail = context.Exception.ToServiceException(transactionKey);
            context.HttpContext.Response.StatusCode = GetErrorCode(exception);
            context.Result = new JsonResult(
                new
                {
                    Message = exception.Message,
                    Data = transactionKey,
                    InnerException = JsonConvert.SerializeObject(errorDetail),
                    StackTrace = _showStackTrace ? null : context.Exception.StackTrace,
                });

            // Marks the exception as handled, so MVC returns the JSON result above instead of
            // propagating the error.
            context.ExceptionHandled = true;
        }

        private int GetErrorCode(Exception exception)
        {
            // Matching uses the exact runtime type. A mapping for a base exception type does not
            // catch its subclasses.
            var exceptionData = _exceptionHttpErrorCodesMapping.FirstOrDefault(d => d.ExceptionType == exception.GetType() && d.ExceptionMapping(exception));
            // When nothing matches, FirstOrDefault returns the default tuple, whose delegate is
            // null.
            if (exceptionData.ExceptionMapping == null) return 500;

            return exceptionData.StatusCode;
        }

        /// <summary>
        /// Inicializa la función de prueba de una excepción por tipo.
        /// </summary>
        /// <typeparam name="TException">Tipo de la excepción.</typeparam>
        /// <param name="exceptionMapping">Maneja la transformación de la exepción.</param>
        /// <param name="statusCode">Código de estado.</param>
        /// <returns>Devuelve el tipo de excepción y código.</returns>
        public static (Type Exception, Func<Exception, bool> exceptionMapping, int statusCode) Map<TException>(Func<TException, bool> exceptionMapping, int statusCode)
            where TException : Exception
        {
            // The cast succeeds because GetErrorCode calls the predicate only after the exact type
            // check.
            return (typeof(TException), ex => exceptionMapping((TException)ex), statusCode);
        }

        /// <summary>
        /// Obtiene el tipo de la excepción.
        /// </summary>
        /// <typeparam name="TException">TIpo de excepción.</typeparam>
        /// <param name="statusCode">Código de estado.</param>
        /// <returns>Tipo de excepción.</returns>
        public static (Type Exception, Func<Exception, bool> exceptionMapping, int statusCode) Map<TException>(int statusCode)
            where TException : Exception
        {
            // Maps every exception of exactly this type to the given status code.
            return Map<TException>(ex => ex.GetType() == typeof(TException), statusCode);
        }

        /// <summary>
        /// Obtiene el tipo de excepción.
        /// </summary>
        /// <typeparam name="TException">Tipo de excepción.</typeparam>
        /// <param name="exceptionMapping">Mapeo de excepción.</param>
        /// <param name="statusCode">Código de estado.</param>
        /// <returns> Tipo de excepción.</returns>
        public static (Type Exception, Func<Exception, bool> exceptionMapping, int statusCode) Map(Func<Exception, bool> exceptionMapping, int statusCode)
        {
            // Registers typeof(Exception). Under exact type matching, it applies only to
            // exceptions whose runtime type is Exception itself.
            return Map<Exception>(exceptionMapping, statusCode);
        }
    }
}
