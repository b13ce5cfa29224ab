/*
 * Declares the helper that works on MVC action-executing contexts around controller actions. It
 * finds the BaseController behind an ActionExecutingContext and records the action's method name
 * and input arguments. It sets the transaction key, auth header and identity work ID on that
 * controller from the HttpContext, and writes trace or exception logs.
 */
using System;
using LanvoDor.Diagnostic.Tracking.Common;
using Microsoft.AspNetCore.Http;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Filters;

namespace LanvoDor.Common.Service.Provisioning.API
{
    public interface IBaseAttributeManager
    {
        string MethodName { get; set; }

        #region Métodos principales

        object GetControllerInfo(BaseController controller);

        BaseController GetBaseController(ActionExecutingContext context);

        void InitializeTransactionKey(HttpContext httpContext, BaseController controller);

        void Log(BaseController controller, string title, string message, TraceEventType eventType, 
            string extendedobject = "");

        void Log(BaseController controller, Exception ex, string extendedobject);

        void SetMethodName(ActionExecutingContext context);

        List<object> GetInputParams(ActionExecutingContext context);

        void InitializeAuthHeader(HttpContext context, BaseController controller);

        /// <summary>
        /// Params has the same type as the result of GetInputParams, so that list can be passed
        /// here with the property name to read.
        /// </summary>
        void InitializeIdentityWorkID(HttpContext context, BaseController controller, List<object> Params, string identityworkidpropertyname, string resourcename);

        #endregion
    }
}
