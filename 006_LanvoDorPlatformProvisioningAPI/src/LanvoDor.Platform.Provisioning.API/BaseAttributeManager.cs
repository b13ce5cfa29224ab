/*
 * Exposes the protected helpers of BaseAttribute as public members of IBaseAttributeManager, which
 * is how SecurityAttribute, itself not derived from BaseAttribute, reaches them; it builds one
 * when none is assigned. Every member forwards straight to the base member and adds no logic.
 */
namespace LanvoDor.Common.Service.Provisioning.API
{
    using System;
    using System.Collections.Generic;
    using LanvoDor.Diagnostic.Tracking.Common;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.Filters;

    /// <summary>
    /// Clase que administra la lógica de la clase BaseAttribute.
    /// </summary>
    public class BaseAttributeManager : BaseAttribute, IBaseAttributeManager
    {
        /// <inheritdoc/>
        public string MethodName
        {
            get
            {
                // Null until SetMethodName stores the request path on this same instance.
                return base.MethodName;
            }

            set
            {
                base.MethodName = value;
            }
        }

        /// <inheritdoc/>
        public object GetControllerInfo(BaseController controller)
        {
            return base.GetControllerInfo(controller);
        }

        /// <inheritdoc/>
        public BaseController GetBaseController(ActionExecutingContext context)
        {
            // Throws code 800 when the controller does not derive from BaseController.
            return base.GetBaseController(context);
        }

        /// <inheritdoc/>
        public void InitializeTransactionKey(HttpContext httpContext, BaseController controller)
        {
            // Acts only while TransactionID is empty: takes a GUID from the TransactionKey header
            // or a new one, and also stores it in HttpContext.Items for ExceptionAttribute.
            base.InitializeTransactionKey(httpContext, controller);
        }

        /// <inheritdoc/>
        public void Log(BaseController controller, string title, string message, TraceEventType eventType, string extendedobject = "")
        {
            base.Log(controller, title, message, eventType, extendedobject);
        }

        /// <inheritdoc/>
        public void SetMethodName(ActionExecutingContext context)
        {
            base.SetMethodName(context);
        }

        /// <inheritdoc/>
        public List<object> GetInputParams(ActionExecutingContext context)
        {
            return base.GetInputParams(context);
        }

        /// <inheritdoc/>
        public void InitializeAuthHeader(HttpContext context, BaseController controller)
        {
            // Both failures throw code 801, which ExceptionAttribute maps to 401 by default.
            base.InitializeAuthHeader(context, controller);
        }

        /// <inheritdoc/>
        public void InitializeIdentityWorkID(HttpContext context, BaseController controller, List<object> Params, string identityworkidpropertyname, string resid)
        {
            // Sets ResourceID as well as IdentityWorkID; only the first action argument is
            // inspected.
            base.InitializeIdentityWorkParams(context, controller, Params, identityworkidpropertyname, resid);
        }

        /// <inheritdoc/>
        public void Log(BaseController controller, Exception ex, string extendedobject)
        {
            base.Log(controller, ex, extendedobject);
        }
    }
}
