namespace LanvoDor.Common.Service.Provisioning.API
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using LanvoDor.Common.Service.Provisioning.API.Exceptions;
    using LanvoDor.Diagnostic.Tracking.Client;
    using LanvoDor.Diagnostic.Tracking.Common;
    using Microsoft.AspNetCore.Http;
    using Microsoft.AspNetCore.Mvc.Filters;
    using Newtonsoft.Json;

    /// <summary>
    /// Modela la clase base para todos los Attributes de Provisionamiento.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    [Serializable]
    public abstract class BaseAttribute : ActionFilterAttribute
    {
        /// <summary>
        /// Atributo que determina el nombre del método que se está ejecutando.
        /// </summary>
        protected string MethodName { get; set; }

        private const int BASEATTRIBUTEERRORCODE = 800;
        /// <summary>
        /// Built once, when the type is first used. It names the required base class in the error
        /// raised by GetBaseController.
        /// </summary>
        private static string CONTROLLERBASEERROR = $"Para utilizar los atributos de aprovisionamiento web de plataforma es necesario que tu controlador herede de la clase {typeof(BaseController).FullName}";

        /// <summary>
        /// Obtiene la información base contenida en un controlador de aprovisionamiento.
        /// </summary>
        /// <param name="controller">Controlador de aprovisionamiento.</param>
        /// <returns>Objeto que contiene la información base de un controlador de aprovisionamiento.</returns>
        protected object GetControllerInfo(BaseController controller)
        {
            // Only these three values go into the tracking payload. Callers serialize this
            // anonymous object with JsonConvert.
            return new { controller.IdentityID, controller.IdentityWorkID, controller.TokenID };
        }

        /// <summary>
        /// Obtiene el controlador base de la acción que se está ejecutando.
        /// </summary>
        /// <param name="context">Información del contexto de la ejecución de la acción.</param>
        /// <returns>El controlador base que se está ejecutando.</returns>
        protected BaseController GetBaseController(ActionExecutingContext context)
        {
            // A controller not derived from BaseController yields null here and ends the request
            // with code 800. ExceptionAttribute has no mapping for 800, so the response becomes
            // HTTP 500.
            BaseController controller = context.Controller as BaseController;
            if (controller == null)
            {
                throw new AuthorizationServiceException(MethodBase.GetCurrentMethod(), CONTROLLERBASEERROR, BaseAttribute.BASEATTRIBUTEERRORCODE);
            }

            return controller;
        }

        /// <summary>
        /// Inicializa la clave de transacción en el controlador base.
        /// </summary>
        /// <param name="httpContext">Información del contexto HTTP de la ejecución de la acción.</param>
        /// <param name="controller">Controlador de aprovisionamiento.</param>
        protected void InitializeTransactionKey(HttpContext httpContext, BaseController controller)
        {
            // This runs only while TransactionID is empty. A key already set on the controller is
            // kept, and the header is not read again.
            if (controller.TransactionID == Guid.Empty)
            {
                var transactionKey = httpContext.GetHeader("TransactionKey");

                // A missing or unparseable header leaves result empty, and the next branch
                // replaces it with a new GUID.
                Guid.TryParse(transactionKey, out Guid result);

                if (result == Guid.Empty)
                {
                    result = Guid.NewGuid();
                    controller.TransactionID = result;
                }
                else
                {
                    controller.TransactionID = result;
                }

                // The key is stored in HttpContext.Items so ExceptionAttribute can return it as
                // Data in error responses. A failure here is only traced and does not stop the
                // request.
                try
                {
                    httpContext.Items["TransactionKey"] = result;
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Trace.TraceError(ex.Message + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Permite registrar trazabilidad de la plataforma.
        /// </summary>
        /// <param name="controller">Controlador base.</param>
        /// <param name="title">Título del track que se va a registrar.</param>
        /// <param name="message">Mensaje que se desea registrar en el track.</param>
        /// <param name="eventType">Tipo de evento que se desea registrar.</param>
        /// <param name="extendedobject">Objeto que contiene información relevante del track que se está registrando.</param>
        protected void Log(BaseController controller, string title, string message, TraceEventType eventType, string extendedobject)
        {
            // Without a controller or a logger, nothing is written and no error is raised.
            if (controller?.Logger != null)
            {
                // A TokenID that is not a GUID leaves tokenGuid empty, and logging still goes
                // ahead.
                Guid.TryParse(controller.TokenID, out Guid tokenGuid);

                controller.Logger.SetBusinessValues(controller.ComponentID, controller.TransactionID, controller.IdentityID,
                    controller.IdentityWorkID, controller.ClientIP, controller.ClientIP, tokenGuid, controller.AppName);

                controller.Logger.Write("Authorization", title, message, eventType, extendedobject, false);
            }
        }

        /// <summary>
        /// Permite registrar trazabilidad de la plataforma.
        /// </summary>
        /// <param name="controller">Controlador base.</param>
        /// <param name="ex">Tipo de excepción que se está registrando.</param>
        /// <param name="extendedobject">Objeto que contiene información relevante del track que se está registrando.</param>
        protected void Log(BaseController controller, Exception ex, string extendedobject)
        {
            if (controller?.Logger != null)
            {
                Guid.TryParse(controller.TokenID, out Guid tokenGuid);

                controller.Logger.SetBusinessValues(controller.ComponentID, controller.TransactionID, controller.IdentityID,
                    controller.IdentityWorkID, controller.ClientIP, controller.ClientIP, tokenGuid, controller.AppName);

                controller.Logger.LogException(ex, extendedobject);
            }
        }

        /// <summary>
        /// Establece el método que está en ejecución.
        /// </summary>
        /// <param name="context">Información del contexto de la acción en ejecución.</param>
        protected void SetMethodName(ActionExecutingContext context)
        {
            try
            {
                // MethodName holds the request path, not the action name. On error it is traced
                // and MethodName keeps its previous value.
                MethodName = (string)context.HttpContext.Request.Path;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError(ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Obtiene los parámetros de la acción en ejecución.
        /// </summary>
        /// <param name="context">Información del contexto de la acción.</param>
        /// <returns>Una lista de los parámetros de entrada de la acción.</returns>
        protected List<object> GetInputParams(ActionExecutingContext context)
        {
            // Only the values are kept, in ActionArguments order. InitializeIdentityWorkParams
            // treats the first one as the input model.
            return context.ActionArguments.Select(p => p.Value).ToList();
        }

        /// <summary>
        /// Inicializa el encabezado de autorización.
        /// </summary>
        /// <param name="context">Información del contexto HTTP.</param>
        /// <param name="controller">Controlador base.</param>
        protected void InitializeAuthHeader(HttpContext context, BaseController controller)
        {
            var authHeader = string.Empty;

            // A missing request and an empty header both raise code 801, which ExceptionAttribute
            // maps to HTTP 401.
            if (context != null && context.Request != null && context.Request.Headers != null)
            {
                authHeader = context.GetHeader("Authorization");
            }
            else
            {
                throw new AuthorizationServiceException(MethodBase.GetCurrentMethod(), "No se proporcionó un token para este servicio.", 801);
            }

            if (string.IsNullOrEmpty(authHeader))
            {
                throw new AuthorizationServiceException(MethodBase.GetCurrentMethod(), "El token proporcionado es nulo o está vacío.", BaseAttribute.BASEATTRIBUTEERRORCODE + 1);
            }

            controller.AuthorizationHeader = authHeader;
        }

        /// <summary>
        /// Inicializa los parámetros de identificación del trabajo.
        /// </summary>
        /// <param name="context">Información del contexto HTTP.</param>
        /// <param name="controller">Controlador base.</param>
        /// <param name="Params">Lista de parámetros de entrada del servicio.</param>
        /// <param name="identityworkidpropertyname">Nombre del parámetro que contiene la identificación de la cuenta.</param>
        /// <param name="resid">Identificador del recurso.</param>
        protected void InitializeIdentityWorkParams(HttpContext context, BaseController controller, List<object> Params, string identityworkidpropertyname, string resid)
        {
            // Only the first action argument is inspected. With no arguments, inputModel is null
            // and both IDs fall back to their defaults.
            var inputModel = Params != null ? Params.FirstOrDefault() : null;

            controller.IdentityWorkID = InitializeIdentityWorkID(inputModel, identityworkidpropertyname);
            controller.ResourceID = InitializeResourceID(context, inputModel, resid);
        }

        private Guid InitializeIdentityWorkID(object param, string identityworkidpropertyname)
        {
            try
            {
                // Looks up a public property by exact name. Only a non-empty Guid value is used. A
                // string property, an empty Guid or any reflection error falls through to the
                // fixed GUID below.
                if (!string.IsNullOrEmpty(identityworkidpropertyname) && param != null)
                {
                    PropertyInfo propertyInfoN = param.GetType().GetProperty(identityworkidpropertyname);
                    if (propertyInfoN != null)
                    {
                        object val = propertyInfoN.GetValue(param);
                        if (val is Guid)
                        {
                            Guid gVal = (Guid)val;
                            if (gVal != Guid.Empty) return gVal;
                        }
                    }
                }
            }
            catch (Exception altEx)
            {
                System.Diagnostics.Trace.TraceError(altEx.ToString());
            }

            // This fixed fallback is returned whenever no usable identity work ID was found.
            return Guid.Parse("07d0554c-9889-441f-9f5d-f11df8e0cff5");
        }

        private Guid InitializeResourceID(HttpContext context, object param, string resourceid)
        {
            Guid guid = default(Guid);
            // Precedence is the attribute's resid string, then a Guid-typed ResourceID property on
            // the input model, then the ResourceID header. If none of them gives a value, the
            // result is Guid.Empty.
            if (Guid.TryParse(resourceid, out guid))
            {
                return guid;
            }

            // Any exception in this block is swallowed and the method returns Guid.Empty.
            try
            {
                string resourceId = string.Empty;

                if (param != null)
                {
                    PropertyInfo propertyInfoRI = param.GetType().GetProperty("ResourceID");
                    if (propertyInfoRI != null)
                    {
                        object valRI = propertyInfoRI.GetValue(param);
                        if (valRI is Guid)
                        {
                            Guid gValRI = (Guid)valRI;
                            // This value is returned even when empty, so the header is not
                            // consulted once the model has a Guid-typed ResourceID.
                            return gValRI;
                        }
                    }
                }

                resourceId = context.GetHeader("ResourceID");

                if (Guid.TryParse(resourceId, out guid))
                {
                    return guid;
                }
            }
            catch
            {
            }

            return guid;
        }
    }
}
