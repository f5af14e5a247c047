/*
 * Wraps a Microsoft ILogger so each message carries a LogType property of SysLog for the duration
 * of the call. The factory's FromLogContext enricher attaches that property, and the syslog sinks
 * keep only events that carry it.
 */
using System.Collections.Concurrent;
using AutoMapper;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.Extensions.Logging;
using Serilog.Context;
namespace Atlas.Logging
{
    public class SyslogLogger<T> : ISyslogLogger<T>
    {
        private readonly ILogger<T> _logger;

        public SyslogLogger(ILogger<T> logger)
        {
            _logger = logger;
        }

        public void Information(string messageTemplate, params object[] propertyValues)
        {
            // With destructureObjects false the value is stored as a scalar string that renders as
            // "SysLog" in quotes, the exact form the syslog filters compare against. Disposing the
            // handle pops the property, so later messages are untagged.
            using (LogContext.PushProperty("LogType", "SysLog", destructureObjects: false))
            {
                _logger.LogInformation(messageTemplate, propertyValues);
            }
        }

        public void Warning(string messageTemplate, params object[] propertyValues)
        {
            using (LogContext.PushProperty("LogType", "SysLog", destructureObjects: false))
            {
                _logger.LogWarning(messageTemplate, propertyValues);
            }
        }

        public void Error(string messageTemplate, params object[] propertyValues)
        {
            using (LogContext.PushProperty("LogType", "SysLog", destructureObjects: false))
            {
                _logger.LogError(messageTemplate, propertyValues);
            }
        }

        public void Error(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            using (LogContext.PushProperty("LogType", "SysLog", destructureObjects: false))
            {
                _logger.LogError(exception, messageTemplate, propertyValues);
            }
        }
    }
}
