/*
 * Parameterless delegates and events signalling that a repository queried, deleted, or created or
 * updated data; handlers receive no details of the affected records.
 */
namespace Atlas.RepositoryContracts;

public delegate void QueryEventDelegate();
public delegate void DeleteEventDelegate();
public delegate void CreateOrUpdateEventDelegate();

public interface IRepoEventSource
{
    event QueryEventDelegate QueryEvent;
    event DeleteEventDelegate DeleteEvent;
    event CreateOrUpdateEventDelegate CreateOrUpdateEvent;
}
