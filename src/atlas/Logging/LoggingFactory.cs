/*
 * Builds the application's Serilog logger from configuration. It reads CoreSettings for the
 * minimum level, database engine and connection strings, then attaches a console sink, a SQL
 * Server table sink and an OpenTelemetry exporter. When their hosts are configured, it also adds
 * UDP and TCP syslog sinks. The syslog sinks pass only events carrying the LogType property that
 * SyslogLogger pushes onto the log context. Errors while setting up the SQL and OpenTelemetry
 * sinks are swallowed, so logging still starts.
 */
using System;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Serilog;
using Serilog.Context;
using Serilog.Events;
using Serilog.Sinks.MSSqlServer;
using Serilog.Sinks.OpenTelemetry;
using Serilog.Sinks.Syslog;
using Atlas.Launcher;

namespace Atlas.Logging
{
    public class LoggingFactory
    {
        public Serilog.ILogger Create(IConfiguration configuration)
        {
            var coreSettings = configuration.GetSection("CoreSettings").Get<CoreSettings>();

            // The level defaults to Error when LoggingMinimumLevel is missing or empty. A value of
            // "Warning" parses to LogEventLevel.Warning; the parse is case-sensitive, and a name
            // that matches no level makes Enum.Parse throw out of Create.
            var minLevel = LogEventLevel.Error;
            if (coreSettings?.LoggingMinimumLevel?.Length > 0)
                minLevel = (LogEventLevel)Enum.Parse(typeof(LogEventLevel), coreSettings?.LoggingMinimumLevel!);

            // The console sub-logger receives every level, but its sink is restricted to Error, so
            // only Error and Fatal reach the console. The Microsoft.AspNetCore override drops
            // framework events below the configured level.
            var logConfig =
                new LoggerConfiguration()
                    .Enrich.FromLogContext()
                    // Console logger
                    .WriteTo.Logger(lc => lc
                            .WriteTo.Console(LogEventLevel.Error,
                                "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}")
                        , LogEventLevel.Verbose)
                    // Logger to filter out entries by Microsoft.AspNetCore.
                    .MinimumLevel.Override("Microsoft.AspNetCore", minLevel)
                    .WriteTo.Logger(lc =>
                    {
                        // A failure to configure the SQL sink is swallowed, so logging still
                        // starts without the database table. The sink is SQL Server's: it is
                        // left out when the database is SQLite.
                        if (coreSettings?.DatabaseEngine == CoreSettings.SqliteEngine) return;
                        try
                        {
                            // The connection string comes from SQLConn. Events below the
                            // configured minimum level are ignored by this sink, and the LogEvents
                            // table is created if it does not exist.
                            lc.WriteTo.MSSqlServer(connectionString: coreSettings?.SQLConn,
                                sinkOptions: new MSSqlServerSinkOptions { TableName = "LogEvents", AutoCreateSqlTable = true },
                                restrictedToMinimumLevel: minLevel);
                        }
                        catch
                        {

                        }
                    }, LogEventLevel.Verbose)
                    .WriteTo.OpenTelemetry(options =>
                        {
                            // AppInsightsConn takes precedence over the
                            // OTEL_EXPORTER_OTLP_ENDPOINT key. Both paths use HTTP protobuf with
                            // the same service-name header; when neither is set, the exporter
                            // keeps its default options.
                            try
                            {
                                if (!string.IsNullOrEmpty(coreSettings?.AppInsightsConn))
                                {
                                    options.Endpoint = coreSettings.AppInsightsConn!;
                                    options.Protocol = OtlpProtocol.HttpProtobuf;
                                    options.Headers.Add(
                                        "Resource-Service-Name",
                                        "RenlaRen");
                                }
                                else if (!string.IsNullOrEmpty(configuration["OTEL_EXPORTER_OTLP_ENDPOINT"]))
                                {
                                    // Use environment variables for OTEL configuration
                                    options.Endpoint = configuration["OTEL_EXPORTER_OTLP_ENDPOINT"]!;
                                    options.Protocol = OtlpProtocol.HttpProtobuf;
                                    options.Headers.Add(
                                        "Resource-Service-Name",
                                        "RenlaRen");
                                }
                            }
                            catch
                            {

                            }
                        });

            // Add a syslog logger if the syslog fields are defined in appsettings.json
            var syslogUDPServer = configuration["SysLogUDPServer"];
            // A missing or non-numeric port falls back to 514: "1514" gives 1514, while "abc"
            // gives 514.
            if (!int.TryParse(configuration["SysLogUDPServerPort"], out var syslogUDPServerPort))
            {
                syslogUDPServerPort = 514;
            }

            // The sink keeps Information and above, and only events whose LogType renders as the
            // quoted string "SysLog", which is how a scalar string property prints.
            if (!string.IsNullOrEmpty(syslogUDPServer))
            {
                logConfig.WriteTo.Logger(lc => lc
                    .MinimumLevel.Information()
                    .Filter.ByIncludingOnly(e =>
                        e.Properties.ContainsKey("LogType") && e.Properties["LogType"].ToString() == "\"SysLog\"")
                    .WriteTo.UdpSyslog(syslogUDPServer, syslogUDPServerPort, "RenlaRen", format: SyslogFormat.Local,
                        Facility.Local0)
                );
            }

            var syslogTCPServer = configuration["SysLogTCPServer"];

            // The TCP port uses the same fallback, resolved separately so the two sinks can use
            // different ports.
            if (!int.TryParse(configuration["SysLogTCPServerPort"], out var syslogTCPServerPort))
            {
                syslogTCPServerPort = 514;
            }

            // This sink uses the same level and LogType filter as the UDP sink, and ends each
            // message with a NUL byte.
            if (!string.IsNullOrEmpty(syslogTCPServer))
            {
                logConfig.WriteTo.Logger(lc => lc
                    .MinimumLevel.Information()
                    .Filter.ByIncludingOnly(e =>
                        e.Properties.ContainsKey("LogType") && e.Properties["LogType"].ToString() == "\"SysLog\"")
                    .WriteTo.TcpSyslog(syslogTCPServer, syslogTCPServerPort, "RenlaRen", framingType: FramingType.NUL, format: SyslogFormat.Local)
                );
            }

            // Sinks are fixed when the logger is built, so every WriteTo must come before this
            // call.
            return logConfig.CreateLogger();
        }
        
        /// <summary>
        /// Configures the serilog settings from the appSettings.json file
        /// </summary>
        /// <param name="configuration">The configuration to pull the settings from</param>
        /// <returns>A configured logger</returns>
        public static Serilog.ILogger Configure(IConfiguration configuration)
        {
            return new LoggingFactory().Create(configuration);
        }
    }
}
