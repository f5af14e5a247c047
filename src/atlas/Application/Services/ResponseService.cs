using Atlas.ServiceContracts;

namespace Atlas.Application.Services;

/// <summary>
/// Shapes a record for sending out. Minimum reads, off the record, the public properties that T
/// declares (for an interface, those of T and the interfaces it extends), keyed by name.
/// </summary>
public class ResponseService : IResponseService
{
    public object GetModel<T>(T entity, ResponseModelType modelType) where T : class
    {
        if (entity == null || modelType == ResponseModelType.Full)
            return entity;

        var members = typeof(T).IsInterface
            ? typeof(T).GetInterfaces().Append(typeof(T)).SelectMany(i => i.GetProperties())
            : typeof(T).GetProperties();
        var model = new Dictionary<string, object>();
        foreach (var member in members)
            model[member.Name] = member.GetValue(entity);
        return model;
    }
}
