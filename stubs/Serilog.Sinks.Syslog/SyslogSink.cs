// Stand-in for the Serilog syslog sink (package Serilog.Sinks.SyslogMessages, not served by the
// package registry here): the UdpSyslog/TcpSyslog calls of Logging/LoggingFactory, writing each event
// as a syslog line to the server over UDP or TCP with System.Net.Sockets.
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting.Display;

namespace Serilog.Sinks.Syslog
{
    public static class SyslogLoggerConfigurationExtensions
    {
        public static LoggerConfiguration UdpSyslog(this LoggerSinkConfiguration sinkConfiguration, string host,
            int port = 514, string appName = null, SyslogFormat format = SyslogFormat.RFC3164,
            Facility facility = Facility.Local0)
        {
            return sinkConfiguration.Sink(new SyslogSink(host, port, appName, format, facility, null));
        }

        /// <summary>
        /// This TcpSyslog has no secureProtocols or certificate parameters, so the TCP stream is
        /// always plain text; the library's TcpSyslog can wrap the connection in TLS.
        /// </summary>
        public static LoggerConfiguration TcpSyslog(this LoggerSinkConfiguration sinkConfiguration, string host,
            int port = 514, string appName = null, FramingType framingType = FramingType.OCTET_COUNTING,
            SyslogFormat format = SyslogFormat.RFC5424, Facility facility = Facility.Local0)
        {
            return sinkConfiguration.Sink(new SyslogSink(host, port, appName, format, facility, framingType));
        }
    }

    /// <summary>
    /// Sends each event as one syslog message: over UDP when no framing is given, else over one TCP
    /// connection kept open, with the framing between messages.
    /// </summary>
    public sealed class SyslogSink : ILogEventSink, IDisposable
    {
        private readonly string _host;
        private readonly int _port;
        private readonly string _appName;
        private readonly SyslogFormat _format;
        private readonly Facility _facility;
        private readonly FramingType? _framing;
        private readonly MessageTemplateTextFormatter _formatter = new("{Message:lj}{NewLine}{Exception}");
        private readonly object _lock = new();
        private UdpClient _udp;
        private TcpClient _tcp;

        public SyslogSink(string host, int port, string appName, SyslogFormat format, Facility facility, FramingType? framing)
        {
            _host = host;
            _port = port;
            _appName = string.IsNullOrEmpty(appName) ? Process.GetCurrentProcess().ProcessName : appName;
            _format = format;
            _facility = facility;
            _framing = framing;
        }

        /// <summary>
        /// Each event is written at once, under the lock, on the thread that logs it; the library's
        /// syslog sinks instead queue events and send them in batches from a background worker.
        /// </summary>
        public void Emit(LogEvent logEvent)
        {
            var payload = Encoding.UTF8.GetBytes(Format(logEvent));
            lock (_lock)
            {
                try
                {
                    if (_framing is null)
                    {
                        _udp ??= new UdpClient();
                        _udp.Send(payload, payload.Length, _host, _port);
                        return;
                    }

                    if (_tcp is null || !_tcp.Connected)
                    {
                        _tcp?.Dispose();
                        _tcp = new TcpClient(_host, _port);
                    }
                    var stream = _tcp.GetStream();
                    if (_framing == FramingType.OCTET_COUNTING)
                    {
                        var count = Encoding.ASCII.GetBytes(payload.Length + " ");
                        stream.Write(count, 0, count.Length);
                    }
                    stream.Write(payload, 0, payload.Length);
                    var trailer = _framing switch
                    {
                        FramingType.LF => new byte[] { 10 },
                        FramingType.CRLF => new byte[] { 13, 10 },
                        FramingType.NUL => new byte[] { 0 },
                        _ => Array.Empty<byte>()
                    };
                    stream.Write(trailer, 0, trailer.Length);
                }
                catch (SocketException)
                {
                    // A syslog server that is down loses the message, as a log sink must not stop the program.
                    _tcp?.Dispose();
                    _tcp = null;
                }
                catch (IOException)
                {
                    _tcp?.Dispose();
                    _tcp = null;
                }
            }
        }

        /// <summary>The syslog line for one event: priority, time, host, app and process, message.</summary>
        public string Format(LogEvent logEvent)
        {
            var severity = logEvent.Level switch
            {
                LogEventLevel.Verbose => 7,
                LogEventLevel.Debug => 7,
                LogEventLevel.Information => 6,
                LogEventLevel.Warning => 4,
                LogEventLevel.Error => 3,
                _ => 2
            };
            var priority = (int)_facility * 8 + severity;
            var writer = new StringWriter();
            _formatter.Format(logEvent, writer);
            var message = writer.ToString().TrimEnd();
            var pid = Environment.ProcessId;
            var ts = logEvent.Timestamp;
            var shortTime = ts.ToString("MMM ", CultureInfo.InvariantCulture) + ts.Day.ToString().PadLeft(2) + ts.ToString(" HH:mm:ss", CultureInfo.InvariantCulture);
            return _format switch
            {
                SyslogFormat.RFC5424 =>
                    $"<{priority}>1 {ts.ToString("yyyy-MM-ddTHH:mm:ss.ffffffzzz", CultureInfo.InvariantCulture)} {Environment.MachineName} {_appName} {pid} - - {message}",
                SyslogFormat.RFC3164 =>
                    $"<{priority}>{shortTime} {Environment.MachineName} {_appName}[{pid}]: {message}",
                _ => $"<{priority}>{shortTime} {_appName}[{pid}]: {message}"
            };
        }

        public void Dispose()
        {
            _udp?.Dispose();
            _tcp?.Dispose();
        }
    }
}
