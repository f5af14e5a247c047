// Stand-in for the enums of the Serilog syslog sink (package Serilog.Sinks.SyslogMessages, not served
// by the package registry here). Only the values the web API's Logging/LoggingFactory names, plus the
// neighbours that give them their standard syslog numbers.
namespace Serilog.Sinks.Syslog
{
    /// <summary>How a message is laid out: "Local" is the short form a local syslog daemon reads.</summary>
    public enum SyslogFormat
    {
        RFC3164,
        RFC5424,
        Local
    }

    /// <summary>Syslog facility codes (RFC 5424 §6.2.1); Local0 is 16.</summary>
    public enum Facility
    {
        Kernel = 0,
        User = 1,
        Mail = 2,
        Daemons = 3,
        Auth = 4,
        Syslog = 5,
        Local0 = 16,
        Local1 = 17,
        Local2 = 18,
        Local3 = 19,
        Local4 = 20,
        Local5 = 21,
        Local6 = 22,
        Local7 = 23
    }

    /// <summary>How messages are separated on a TCP stream (RFC 6587).</summary>
    public enum FramingType
    {
        OCTET_COUNTING,
        LF,
        CRLF,
        NUL
    }
}
