/*
 * Registers MassTransit with one transport chosen by the text of MessageQueueSettings.HostType:
 * Azure Service Bus, RabbitMQ or Amazon SQS. HostUrl, AccessKey and SecretKey from the same
 * settings object configure the chosen host. An empty HostType skips MassTransit registration
 * entirely.
 */
using MassTransit;


using System;
using System.ComponentModel.DataAnnotations;

using Microsoft.Extensions.DependencyInjection;

namespace Atlas.Launcher;

/// <summary>
/// Dependency Extension for the message Queues.
/// </summary>
public static class MessageQueueExtension
{
    /// <summary>
    /// Add the message queues.
    /// </summary>
    /// <param name="services">Service Collection.</param>
    /// <param name="settings">Settings From settings.Json being utilized.</param>
    public static void AddMessageQueues(this IServiceCollection services, MessageQueueSettings settings)
    {
        // A null HostType is not equal to string.Empty, so it still enters this block.
        if (settings.HostType != string.Empty)
        {
            // The parse result is ignored. Text that does not match a member name,
            // case-sensitively, leaves hostType at its default value, RMQ. A numeric string such
            // as "7" parses to an undefined value and reaches the default branch.
            _ = Enum.TryParse(settings.HostType, out HostTypes hostType);
            _ = services.AddMassTransit(mt =>
            {
                switch (hostType)
                {
                    case HostTypes.ASB:
                        mt.UsingAzureServiceBus((ctx, cfg) =>
                        {
                            // Azure Service Bus uses HostUrl alone, without the access or secret
                            // key.
                            cfg.Host(settings.HostUrl);
                        });
                        break;
                    case HostTypes.RMQ:
                        mt.UsingRabbitMq((ctx, cfg) =>
                        {
                            // For RabbitMQ, AccessKey and SecretKey serve as the username and
                            // password.
                            cfg.Host(settings.HostUrl, h =>
                            {
                                h.Username(settings.AccessKey);
                                h.Password(settings.SecretKey);
                            });
                        });
                        break;
                    case HostTypes.ASQS:
                        mt.UsingAmazonSqs((context, cfg) =>
                        {
                            cfg.Host(settings.HostUrl, h =>
                            {
                                h.AccessKey(settings.AccessKey);
                                h.SecretKey(settings.SecretKey);
                            });
                        });
                        break;
                    default:
                        // This branch only writes to the console, so MassTransit is still added
                        // with no transport configured.
                        Console.Write("Queue host type not recognized.");
                        break;
                }
            });
        }
    }

    /// <summary>
    /// Enum for the host types.
    /// </summary>
    private enum HostTypes
    {
        /// <summary>
        /// RabbitMQ.
        /// </summary>
        [Display(Name = "RabbitMQ")]
        RMQ,

        /// <summary>
        /// Azure Service Bus.
        /// </summary>
        [Display(Name = "Azure Service Bus")]
        ASB,

        /// <summary>
        /// Amazon SQS.
        /// </summary>
        [Display(Name = "Amazon SQS")]
        ASQS,
    }
}
