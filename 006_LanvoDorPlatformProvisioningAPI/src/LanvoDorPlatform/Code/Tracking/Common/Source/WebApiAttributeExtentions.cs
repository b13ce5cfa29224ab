/*
 * Extension helpers: one turns an exception and its inner chain into linked ServiceException
 * objects, and the other reads a request header as text.
 */
using System;
using Microsoft.AspNetCore.Http;
using LanvoDor.Diagnostic.Tracking.Common;
using LanvoDor.Common.Service.Provisioning.API.Utils;
using System.Reflection;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.DependencyInjection;
using LanvoDor.Diagnostic.Tracking.Client;
using Microsoft.ApplicationInsights.Extensibility;

namespace LanvoDor.Common.Service.Provisioning.API
{
    internal static class ProvisioningExtensionMethods
    {
        internal static ServiceException ToServiceException(this Exception baseException, object transactionID = null)
        {
            if (baseException == null)
                return null;
            Type ex = baseException.GetType();
            // Properties are found by name through reflection, so any exception type with public
            // ErrorCode or Code properties contributes them. An ErrorCode that is missing or not
            // an int becomes 500, while an AuthorizationServiceException with 803 keeps 803.
            var errFieldProp = ex.GetProperty("ErrorCode");
            var codeFieldProp = ex.GetProperty("Code");
            int errorCode;
            string code;
            if (errFieldProp == null)
                errorCode = 500;
            else
            {
                var erroCodePropVal = errFieldProp.GetValue(baseException);
                errorCode = erroCodePropVal is int ? Convert.ToInt32(erroCodePropVal) : 500;
            }
            if (codeFieldProp == null)
                code = baseException.TargetSite?.Name;
            else
                code = codeFieldProp.GetValue(baseException) as string;
            string transactionkey = null;
            // Only a Guid is recorded; other values or null leave TransactionKey null. Inner
            // exceptions are converted without it, and recursion stops when InnerException is
            // null.
            if (transactionID is System.Guid)
                transactionkey = transactionID.ToString();
            ServiceException exception = new ServiceException(ex.FullName, baseException.Message, transactionkey, code, errorCode);
            exception.InnerServiceException = baseException.InnerException.ToServiceException();
            return exception;
        }

        internal static string GetHeader(this HttpContext context, string headerName)
        {
            // The StringValues cast gives null for a missing header and joins repeated values with
            // commas.
            return (string)context.Request.Headers[headerName];
        }
    }
}
