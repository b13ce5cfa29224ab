/*
 * Hosts the controllers with a global exception filter that maps KeyNotFoundException to 404 and
 * is told whether the environment is Production. It also registers an in-memory distributed cache
 * and a singleton telemetry client, which is flushed when the application stops.
 */
using System.Collections.Generic;
using LanvoDor.Common.Service.Provisioning.API;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddControllers(options => options.Filters.Add(
    new ExceptionAttribute(builder.Environment.IsProduction(), ExceptionAttribute.Map<KeyNotFoundException>(404))));
builder.Services.AddDistributedMemoryCache();
builder.Services.AddSingleton(new TelemetryClient(new TelemetryConfiguration { ConnectionString = builder.Configuration["ApplicationInsights:ConnectionString"] }));

var app = builder.Build();
app.MapControllers();
app.Lifetime.ApplicationStopped.Register(() => app.Services.GetRequiredService<TelemetryClient>().Flush());
app.Run();
