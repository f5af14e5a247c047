/*
 * Selects whether the application runs Standalone (0) or as SaaS (1).
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Enums;

public enum LaunchMode
{
    Standalone = 0,
    SaaS = 1
}
