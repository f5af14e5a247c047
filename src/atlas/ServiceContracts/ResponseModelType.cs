namespace Atlas.ServiceContracts;

/// <summary>
/// How much of a record a response carries: only the members of the type asked for, or the whole
/// record.
/// </summary>
public enum ResponseModelType
{
    Minimum,
    Full
}
