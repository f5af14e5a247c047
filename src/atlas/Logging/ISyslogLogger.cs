/*
 * Generic logger contract with message-template methods at information, warning and error levels;
 * an error may also carry an exception.
 */
using System;

namespace Atlas.Logging;

public interface ISyslogLogger<T>
{
    void Information(string messageTemplate, params object?[] propertyValues);
    void Warning(string messageTemplate, params object?[] propertyValues);
    void Error(string messageTemplate, params object?[] propertyValues);
    void Error(Exception exception, string messageTemplate, params object?[] propertyValues);
}
