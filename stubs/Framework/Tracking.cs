// Stand-in for the maker's LanvoDor.Diagnostic.Tracking (Client.Logger, Common.TraceEventType), not available anywhere:
// the platform's trackings go to Application Insights as traces and exceptions through the real TelemetryClient.
using System;
using System.Collections.Generic;
using LanvoDor.Diagnostic.Tracking.Common;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;

namespace LanvoDor.Diagnostic.Tracking.Common
{
    /// <summary>Tipo de evento de un tracking; el nombre es el del SeverityLevel de Application Insights.</summary>
    public enum TraceEventType
    {
        Information
    }
}

namespace LanvoDor.Diagnostic.Tracking.Client
{
    public class Logger
    {
        private readonly TelemetryClient _client;
        private readonly Dictionary<string, string> _businessValues = new Dictionary<string, string>();

        public Logger(TelemetryClient client)
        {
            _client = client;
        }

        public void SetBusinessValues(Guid componentID, Guid transactionID, Guid identityID, Guid identityWorkID,
            string clientIP, string clientHostName, Guid tokenID, string appName)
        {
            _businessValues["ComponentID"] = componentID.ToString();
            _businessValues["TransactionID"] = transactionID.ToString();
            _businessValues["IdentityID"] = identityID.ToString();
            _businessValues["IdentityWorkID"] = identityWorkID.ToString();
            _businessValues["ClientIP"] = clientIP;
            _businessValues["ClientHostName"] = clientHostName;
            _businessValues["TokenID"] = tokenID.ToString();
            _businessValues["AppName"] = appName;
        }

        public void Write(string category, string title, string message, TraceEventType eventType, string extendedObject, bool flush)
        {
            var trace = new TraceTelemetry(title, Enum.Parse<SeverityLevel>(eventType.ToString()));
            AddProperties(trace.Properties, extendedObject);
            trace.Properties["Category"] = category;
            trace.Properties["Message"] = message;
            _client.TrackTrace(trace);
            if (flush)
            {
                _client.Flush();
            }
        }

        public void LogException(Exception ex, string extendedObject)
        {
            var telemetry = new ExceptionTelemetry(ex);
            AddProperties(telemetry.Properties, extendedObject);
            _client.TrackException(telemetry);
        }

        private void AddProperties(IDictionary<string, string> properties, string extendedObject)
        {
            foreach (var value in _businessValues)
            {
                properties[value.Key] = value.Value;
            }

            properties["ExtendedObject"] = extendedObject;
        }
    }
}
