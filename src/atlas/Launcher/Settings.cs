/*
 * Plain property holders filled from configuration. ServiceSettings nests the Airflow credentials
 * together with the message-queue host, type and key pair, while ServiceLocator keeps two service
 * addresses as plain strings with no validation.
 */
using Microsoft.Extensions.Configuration;

using Newtonsoft.Json;

namespace Atlas.Launcher;

#region CLASSDEF

/// <summary>
/// This class contains the settings beans used when deserializing the configuration files
/// </summary>
public class ServiceSettings
{
    public AirflowSettings AirflowSettings { get; set; }

    public MessageQueueSettings MessageQueueSettings { get; set; }
}

public class ServiceLocator
{
    public string AirFlow { get; set; }
    public string RegML { get; set; }
}

public class AirflowSettings
{
    public string Username { get; set; }
    public string Password { get; set; }
}

public class MessageQueueSettings
{
    public string HostUrl { get; set; }
    public string HostType { get; set; }
    public string AccessKey { get; set; }
    public string SecretKey { get; set; }
}
#endregion CLASSDEF
