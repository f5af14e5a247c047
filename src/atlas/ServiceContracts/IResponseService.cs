namespace Atlas.ServiceContracts;

/// <summary>
/// Shapes a record for sending out (event payloads): Minimum gives the record's values for the
/// members of T only, Full the record itself.
/// </summary>
public interface IResponseService
{
    object GetModel<T>(T entity, ResponseModelType modelType) where T : class;
}
