namespace Atlas.Application.Enums;

/// <summary>
/// The maturity levels of a control objective (ControlObjective.MaturityLevel).
/// </summary>
public static class OBJECTIVE_MATURITY_LEVEL
{
    public const int BASIC = 1;
}
