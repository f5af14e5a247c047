/*
 * Holds the one name string for a compliance default setting.
 */
namespace Atlas.Application.Enums;

public static class ComplianceSettingsEnums
{
    public const string RenlaRenDefaultSetting = "RenlaRen Default Setting";
}
