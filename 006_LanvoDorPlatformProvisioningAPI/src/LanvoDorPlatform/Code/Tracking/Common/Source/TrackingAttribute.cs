/*
 * Action filter that logs the start and end of each controller action through a
 * BaseAttributeManager, adding timing and either the serialized result or the exception.
 * OnActionExecuting reads the tracking key and names the method. It attaches a telemetry logger to
 * the controller if it has none, starts a Stopwatch in HttpContext.Items and logs the input
 * parameters. OnActionExecuted stops that Stopwatch and logs success or the exception, so it
 * depends on the first hook having stored it.
 */
using LanvoDor.Diagnostic.Tracking.Common;
using LanvoDor.Diagnostic.Tracking.Client;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Filters;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using TraceEventType = LanvoDor.Diagnostic.Tracking.Common.TraceEventType;

namespace LanvoDor.Common.Service.Provisioning.API {
    [AttributeUsage (AttributeTargets.Method)]
    public class TrackingAttribute : ActionFilterAttribute {
        public string AppName { get; set; }
        public IConfigManager ConfigManager {
            get {
                return this._config;
            }
            set {
                this._config = value;
            }
        }

        public IBaseAttributeManager BaseAttribute {
            get {
                return this._baseAttributeManager;
            }
            set {
                this._baseAttributeManager = value;
            }
        }

        /// <summary>
        /// AppName defaults to "Platform" and is copied onto the controller on every request.
        /// </summary>
        public TrackingAttribute () {
            this.AppName = DEFAULTAPPNAME;
            this._baseAttributeManager = new BaseAttributeManager ();
        }

        public override void OnActionExecuting (ActionExecutingContext context) {
            this._config = this._config ?? new ConfigHelper (context.HttpContext);
            this._baseAttributeManager = this._baseAttributeManager ?? new BaseAttributeManager ();

            var httpContext = context.HttpContext;
            // The config helper is rebuilt from the current request's context each time, so
            // trackingkey comes from this request's Items or configuration.
            this._config = new ConfigHelper (httpContext);
            this._trackingKey = this._config.GetValue ("trackingkey");
            var controller = this._baseAttributeManager.GetBaseController (context);
            this._baseAttributeManager.SetMethodName (context);
            controller.AppName = this.AppName;
            // The Logger must exist before the Log call just below. InitializeLogger also sets the
            // transaction key, but only when the controller has no logger yet.
            InitializeLogger (httpContext, controller);
            // Timing is kept in the request's Items rather than in a field, so each request
            // carries its own Stopwatch.
            httpContext.Items[StopwatchKey] = Stopwatch.StartNew ();
            var controllerInfo = this._baseAttributeManager.GetControllerInfo (controller);
            this._baseAttributeManager.Log (
                controller, SERVICESTARTEXECUTING, $"La petición al servicio ha iniciado.  Path: {_baseAttributeManager.MethodName}",
                TraceEventType.Information, JsonConvert.SerializeObject (new {
                    Controller = controllerInfo,
                        Method = _baseAttributeManager.GetInputParams (context)
                }));
            base.OnActionExecuting (context);
        }

        public override void OnActionExecuted (ActionExecutedContext context) {
            // as yields null for a controller not derived from BaseController, and that null is
            // what the manager then receives.
            var controller = context.Controller as BaseController;
            var sw = (Stopwatch) context.HttpContext.Items[StopwatchKey];
            sw.Stop ();
            // A null Exception means success. The result is serialized twice: as text inside the
            // formatted message, and as the Method field of the structured data.
            if (context.Exception == null) {
                var resultObj = JsonConvert.SerializeObject (context.Result);
                var controllerInfo = this._baseAttributeManager.GetControllerInfo (controller);
                this._baseAttributeManager.Log (
                    controller, SERICEENDEXECUTING, string.Format (SERVICEENDEXECUTINGMESSAGE, sw.ElapsedMilliseconds, resultObj),
                    TraceEventType.Information, JsonConvert.SerializeObject (new {
                        Controller = controllerInfo,
                            Method = context.Result
                    }));
            } else { //Cachar la ex
                LogServiceException (controller, context.Exception, context);
            }

            base.OnActionExecuted (context);
        }

        private void InitializeLogger (Microsoft.AspNetCore.Http.HttpContext httpContext, BaseController controller) {
            if (controller.Logger == null) {
                this._baseAttributeManager.InitializeTransactionKey (httpContext, controller);
                try {
                    // GetRequiredService throws when no TelemetryClient is registered. That
                    // failure, like any other here, is written to Trace, and the controller is
                    // left without a Logger.
                    var telemetryClient = httpContext.RequestServices.GetRequiredService<TelemetryClient> () ??
                        new TelemetryClient (new TelemetryConfiguration (this._trackingKey));
                    controller.Logger = new Logger (telemetryClient);
                } catch (Exception e) {
                    Trace.TraceError (e.Message + e.StackTrace);
                }
            }
        }

        private void LogServiceException (BaseController baseCntroller, Exception ex, ActionExecutedContext context) {
            var controllerInfo = this._baseAttributeManager.GetControllerInfo (baseCntroller);
            // Elapsed time is read from the Stopwatch already stopped in OnActionExecuted, so it
            // equals the action's run time.
            this._baseAttributeManager.Log (baseCntroller, ex,
                JsonConvert.SerializeObject (new {
                    ElapsedMilliseconds = ((Stopwatch) context.HttpContext.Items[StopwatchKey]).ElapsedMilliseconds,
                        Args = controllerInfo
                }));
        }

        /// <summary>
        /// Using a private object reference as the Items key means no other code can read or
        /// overwrite this entry by accident.
        /// </summary>
        private static readonly object StopwatchKey = new object ();
        /*Attribute Properties*/
        private string _trackingKey;
        private IConfigManager _config;
        private IBaseAttributeManager _baseAttributeManager;

        private const string SERVICESTARTEXECUTING = "La petición al servicio ha iniciado. ";
        private const string SERICEENDEXECUTING = "Salida éxitosa del servicio.";
        private const string DEFAULTAPPNAME = "Platform";
        /// <summary>
        /// Filled by string.Format, with {0} the elapsed milliseconds and {1} the serialized action
        /// result.
        /// </summary>
        private const string SERVICEENDEXECUTINGMESSAGE = "Ha terminado la ejecución de manera satisfactoria. Tiempo de ejecución: {0} ms. Valor de Retorno {1}";
    }
}
