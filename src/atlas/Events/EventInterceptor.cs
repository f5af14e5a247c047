/*
 * Publishes events for entity changes that Entity Framework Core's save pipeline reports. Before a
 * save, SavingChangesAsync scans the tracked entries that implement IEntity and also IEmitEvent or
 * IEmitStatusEvent. A modified entry is checked field by field and can yield status, severity,
 * questionnaire, delete and update events in the same pass, and a deleted entry yields a delete
 * event. An added entry goes into a list that all saves on this instance share. After the save,
 * SavedChangesAsync publishes create events for the queued entries whose Id is now non-zero and
 * then removes them from the list. Every handler reads the tenant and the user from the entity by
 * reflection, and it publishes only when the topic is valid and that tenant has subscribers.
 */
using Atlas.Models.Contracts;
using atlas.Helpers;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.FeatureManagement;
using Microsoft.Extensions.Logging;
using Atlas.Events.Implementations;
using Atlas.Models;
using Atlas.ServiceContracts;
using Microsoft.Extensions.DependencyInjection;

namespace Atlas.Events;

public class EventInterceptor : ISaveChangesInterceptor
{
    /// <summary>
    /// The root provider. Each handler opens its own scope from it, so the topic, subscriber and
    /// publishing services live for one event only.
    /// </summary>
    private readonly IServiceProvider _serviceProvider;
    /// <summary>
    /// Holds the added entries that wait for SavedChangesAsync. AddEntry and RemoveProcesseed
    /// change it under the write lock, and SavedChangesAsync copies it under the read lock, because
    /// every save this instance intercepts uses the same list.
    /// </summary>
    private List<EntityEntry> _addedEntities;
    /// <summary>
    /// Builds the reduced payload that is sent when the WebhookModelUpdate feature is off.
    /// </summary>
    private readonly IResponseService _responseService;
    private readonly IFeatureManager _featureManager;
    private readonly ILogger<EventInterceptor> _logger;
        
    /// <summary>
    /// Guards _addedEntities. Adds and removals take the write lock, and the snapshot in
    /// SavedChangesAsync takes the read lock.
    /// </summary>
    private ReaderWriterLockSlim rwLock = new ReaderWriterLockSlim();
        
    public EventInterceptor(
        IServiceProvider serviceProvider,
        ILogger<EventInterceptor> logger,
        IResponseService responseService,
        IFeatureManager featureManager
    )
    {
        _serviceProvider = serviceProvider;
        _responseService = responseService;
        _featureManager = featureManager;
        _addedEntities = new List<EntityEntry>();
        _logger = logger;
    }

    /// <summary>
    /// Runs before the changes are written, so update, delete, status and severity events are
    /// published ahead of the save itself. Every path returns the incoming result unchanged.
    /// </summary>
    public async ValueTask<InterceptionResult<int>> SavingChangesAsync(DbContextEventData eventData, InterceptionResult<int> result, CancellationToken cancellationToken = new())
    {
        _logger.LogDebug("Entering SavingChangesAsync");
        // The query is deferred, so Any, Count and the foreach below each enumerate the change
        // tracker again. An entity that implements only IEmitStatusEvent still gets the severity,
        // questionnaire and soft-delete checks, but no plain update event.
        var entries = eventData.Context.ChangeTracker
            .Entries()
            .Where
            (e => ((e.State == EntityState.Modified || e.State == EntityState.Deleted || e.State == EntityState.Added) &&
                 (e != null && e.Entity is IEntity &&
                  ((e != null && e.Entity is IEmitEvent) || (e != null && e.Entity is IEmitStatusEvent)))));

        if (!entries.Any())
        {
            // With nothing to emit, the interception result goes back as given and the save
            // proceeds normally.
            return await new ValueTask<InterceptionResult<int>>(result);
                
        }
        _logger.LogDebug("Number of entries: {EntryCount}", entries.Count());

        // A single catch covers the whole loop. An exception that escapes a handler is logged and
        // skips every entry after it in this pass, but the save still goes ahead.
        try
        {

            foreach (var entry in entries)
            {
                _logger.LogDebug("Entity: {EntityType}, State: {EntityState}", entry.Entity.GetType().Name ,entry.State);
                
                // A modified entry runs through every check below in order, so one save can
                // publish several events for it. For example, an IEmitEvent entity whose Archived
                // flag turns true gets a delete event and then an update event.
                if (entry.State == EntityState.Modified)
                {
                    
                    // Status events need IEmitStatusEvent and a property named Status in any
                    // letter case. The first matching property is used.
                    if (entry != null && entry.Entity is IEmitStatusEvent )
                    {
                        var statusProperty = entry.Properties
                            .FirstOrDefault(prop => prop.Metadata.Name.Equals("Status", StringComparison.OrdinalIgnoreCase));

                        // The values are compared with Object.Equals, so a Status column that
                        // held null before the change is compared without throwing.
                        if (statusProperty != null
                            && !Object.Equals(statusProperty.OriginalValue, statusProperty.CurrentValue))
                        {
                            // The raw old and new values are passed on, and the handler turns them
                            // into strings for the event.
                            await HandleStatusChange(entry, statusProperty.OriginalValue, statusProperty.CurrentValue, cancellationToken);
                        }
                    }

                    
                    //Vulnerabilities, Incidents
                    var severityProperty = entry.Properties.FirstOrDefault(prop => prop.Metadata.Name.Equals("Severity", StringComparison.OrdinalIgnoreCase));
                    // Severity is checked for any qualifying entity that has the property, whether
                    // or not it implements the status interface.
                    if (severityProperty != null)
                    {
                        // Together with the branch below, this fires on any change of value. A
                        // non-null value that differs, including one cleared to null, takes this
                        // branch, and null becoming a value takes the next one. Null that stays
                        // null publishes nothing.
                        if (severityProperty.OriginalValue != null
                            && !Object.Equals(severityProperty.OriginalValue, severityProperty.CurrentValue))
                        {
                            await HandleSeverityChange(entry, cancellationToken);
                        }
                        else if (severityProperty.OriginalValue == null
                                 && severityProperty.CurrentValue != null)
                        {
                            await HandleSeverityChange(entry, cancellationToken);
                        }
                    }

                    
                    
                    //IsPublic for Questionnaire
                    var isPublicProperty = entry.Properties.FirstOrDefault(prop =>
                        prop.Metadata.Name.Equals("IsPublic", StringComparison.OrdinalIgnoreCase));
                    // Compares the lowercased ToString result, which for a class that does not
                    // override ToString is its full type name. The event fires only when IsPublic
                    // changes and its new value is true, so turning it back to false publishes
                    // nothing.
                    if (entry.Entity.ToString()?.ToLower() == "atlas.models.questionnaires"
                        && isPublicProperty != null
                        && !Object.Equals(isPublicProperty.OriginalValue, isPublicProperty.CurrentValue)
                        && Object.Equals(isPublicProperty.CurrentValue, true))
                    {
                        await HandleQuestionnaireEvents(entry, cancellationToken);
                    }
                    
                    
                    //InstanceState for Questionnaire
                    var instanceStateProperty = entry.Properties.FirstOrDefault(prop =>
                        prop.Metadata.Name.Equals("InstanceState", StringComparison.OrdinalIgnoreCase));
                    // Any change of InstanceState calls the handler, and the handler then sets a
                    // topic only for the rejected and approved states.
                    if (entry.Entity.ToString()?.ToLower() == "atlas.models.questionnaireinstances"
                        && instanceStateProperty != null
                        && !Object.Equals(instanceStateProperty.OriginalValue, instanceStateProperty.CurrentValue))
                    {
                        await HandleQuestionnaireInstanceEvents(entry, cancellationToken);
                    }


                    //Veto work items as delete since they are soft deleted
                    var vetoProperty = entry.Properties.FirstOrDefault(prop =>
                        prop.Metadata.Name.Equals("Archived", StringComparison.OrdinalIgnoreCase));
                    // Archived is treated as a soft delete. A change to true publishes a delete
                    // event even though the entry is only modified, and a change back to false
                    // publishes nothing here.
                    if (vetoProperty != null && !Object.Equals(vetoProperty.OriginalValue, vetoProperty.CurrentValue))
                    {
                        var value = vetoProperty.CurrentValue;
                        // A null or non-bool value fails the type test, so only a boxed true
                        // counts.
                        if (value is bool && (bool)value == true)
                        {
                            await HandleChange(entry, EntityState.Deleted, cancellationToken);
                            
                        }
                    }
                    
                    //Questionnaire Templates
                    var activeProperty = entry.Properties.FirstOrDefault(prop => 
                        prop.Metadata.Name.Equals("Active", StringComparison.OrdinalIgnoreCase));
                    // Active applies only when the entity type name contains Questionnaires,
                    // matched case-sensitively. Turning Active to false counts as a deletion.
                    if (activeProperty != null && entry.Metadata.Name.Contains("Questionnaires")
                                               && !Object.Equals(activeProperty.OriginalValue, activeProperty.CurrentValue))
                    {
                        var value = activeProperty.CurrentValue;
                        if (value is bool && (bool)value == false)
                        {
                            await HandleChange(entry, EntityState.Deleted, cancellationToken);
                            
                        }
                    }

                    // Runs after the specific checks above and publishes the generic update for
                    // every IEmitEvent entry, whichever properties changed.
                    if (entry != null && entry.Entity is IEmitEvent)
                    {
                        await HandleChange(entry, EntityState.Modified, cancellationToken);
                    }
                }
                else if (entry.State == EntityState.Deleted)
                {
                    // Published now, before the save runs, with the entity's current values as the
                    // payload.
                    await HandleChange(entry, EntityState.Deleted, cancellationToken);
                }
                else if (entry.State == EntityState.Added)
                {
                    // Create events wait for SavedChangesAsync, where the Id the save left on the
                    // entity can be checked.
                    AddEntry(entry);
                }
            }
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error in EventInterceptor.SavingChanges");
        }
        
        return result;
    }

    /// <summary>
    /// Thread safe way to add an entity to the collection
    /// </summary>
    /// <param name="entry">the entity representation used by the interceptor</param>
    protected void AddEntry(EntityEntry entry)
    {
        try
        {
            rwLock.EnterWriteLock();

            // The list keeps duplicates, so an entry queued twice would be published once for each
            // copy.
            _addedEntities.Add(entry);
        }
        finally
        {
            rwLock.ExitWriteLock();
        }
    }


    /// <summary>
    /// Thread safe way to remove entities from the collection
    /// </summary>
    /// <param name="processedEntries">the entities to remove</param>
    protected void RemoveProcesseed(List<EntityEntry> processedEntries)
    {
        try
        {
            rwLock.EnterWriteLock();

            foreach (var entry in processedEntries)
            {
                // Remove drops the first matching item. Entries that were queued after the
                // snapshot was taken stay in the list for the next save.
                _addedEntities.Remove(entry);
            }
            
        }
        finally
        {
            rwLock.ExitWriteLock();;
        }
    }
    
    
    
    
    /// <summary>
    /// Runs after the save completes. It publishes the deferred create events and returns the
    /// save's row count untouched.
    /// </summary>
    public async ValueTask<int> SavedChangesAsync(SaveChangesCompletedEventData eventData, int result, CancellationToken cancellationToken = new())
    {
        // Only entries that now have a non-zero Id are published. Entries still at zero, for
        // example after a save that failed, stay in the list. This snapshot is taken under the
        // read lock.
        List<EntityEntry> addedEntitiesCopy;
        rwLock.EnterReadLock();
        try
        {
            // The cast holds because only entries from the filtered query, all IEntity, are
            // queued. Example: if entries with Id 0 and Id 42 are queued, only 42 is copied and
            // published, and the one with 0 stays queued.
            addedEntitiesCopy = new  List<EntityEntry>(_addedEntities.Where(x => ((IEntity)x.Entity).Id != 0).ToList());
        }
        finally
        {
            rwLock.ExitReadLock();
        }
        
        // Each entry is published inside its own try, so one failure does not stop the rest.
        foreach (var entry in addedEntitiesCopy)

        {
            try
            {
                // Added maps to the create verb, giving a topic of the form api.<lowercased type
                // name>.create.
                await HandleChange(entry, EntityState.Added, cancellationToken);
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error in EventInterceptor.SavedChanges");
            }
        }
        
        // Processed entries are removed only after all create events have been awaited. An
        // exception in HandleChange is logged, and the entry is still removed.
        RemoveProcesseed(addedEntitiesCopy);

        return await new ValueTask<int>(result);
    }

    /// <summary>
    /// The topic is the lowercased type name followed by .status.modify. For example, a type named
    /// Ticket gives ticket.status.modify.
    /// </summary>
    private async Task HandleStatusChange(EntityEntry entry, object previousStatus, object currentStatus,  CancellationToken cancellationToken =new())
    {
        var source = entry.Entity.GetType().Name;

        
        var topic = $"{source.ToLower()}.status.modify";

        // A new scope per event keeps the resolved services short-lived. The subscriber and
        // publishing services are disposed by their using blocks before the scope ends.
        using (var scope = _serviceProvider.CreateScope())
        {
            var topicService = scope.ServiceProvider.GetService<IEventTopicService>();
        
            // Tenant and user come by reflection from properties named TenantsId and
            // LastUpdatedById. If either property is missing or holds null, nothing is published.
            var tenantId = entry.Entity.GetType().GetProperty("TenantsId")?.GetValue(entry.Entity);
            var userId = entry.Entity.GetType().GetProperty("LastUpdatedById")?.GetValue(entry.Entity);

            if (tenantId != null && userId != null)
            {
                // The topic is validated before subscribers are looked up, so an unknown topic
                // causes no subscriber query.
                if (topicService.IsValid(topic))
                {
                    using (var eventSubscriberService = scope.ServiceProvider.GetService<IEventSubscriberService>())
                    {
                        using (var eventPublishingService =
                               scope.ServiceProvider.GetService<IEventPublishingService>())
                        {
                            // Convert.ToInt32 turns the boxed tenant value into the int the
                            // subscriber and event APIs take. A value outside the int range
                            // throws.
                            if (await eventSubscriberService.HasSubscribers(topic, Convert.ToInt32(tenantId)))
                            {
                                // Only building the payload and publishing are guarded here. A
                                // failure is logged, and the status event is dropped without
                                // reaching the loop's catch.
                                try
                                {
                                    var dataObject = entry.Entity;
                                    // With WebhookModelUpdate on, the tracked entity itself is the
                                    // payload. Otherwise the minimum response model built from it
                                    // is sent.
                                    if (! await _featureManager.IsEnabledAsync("WebhookModelUpdate"))
                                    {
                                        dataObject = _responseService.GetModel<IEntity>((IEntity)entry.Entity, ResponseModelType.Minimum);

                                    }
                                    // Statuses are sent as strings. A null status stays null,
                                    // unlike severity, which becomes an empty string.
                                    var @evt = new StatusChangeEvent()
                                    {
                                        Data = dataObject,
                                        EventId = Guid.NewGuid(),
                                        Source = source,
                                        PreviousStatus = previousStatus?.ToString(),
                                        CurrentStatus = currentStatus?.ToString(),
                                        Topic = topic,
                                        UserId = userId.ToString(),
                                        TenantsId = Convert.ToInt32(tenantId)
                                    };

                                    await eventPublishingService.PublishEvent(@evt, cancellationToken );
                                }
                                catch (Exception e)
                                {
                                    _logger.LogError(e, "EventInterceptor.HandleStatusChange: Error processing status change");
                                    Console.WriteLine("No status property found");
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    private async Task HandleSeverityChange(EntityEntry entry, CancellationToken cancellationToken =new())
    {
        // Only two lowercased type names map to a source. Any other entity gives an empty source
        // and the topic .severity.modify, which then has to pass IsValid.
        var source = entry.Entity.ToString()?.ToLower() switch
        {
            "atlas.models.vulnerability" => "Vulnerabilities",
            "atlas.models.incidents" => "Incidents",
            _ => ""
        };
        
        var topic = $"{source.ToLower()}.severity.modify";
        
        using (var scope = _serviceProvider.CreateScope())
        {
            var topicService = scope.ServiceProvider.GetService<IEventTopicService>();

            var tenantId = entry.Entity.GetType().GetProperty("TenantsId")?.GetValue(entry.Entity);
            var userId = entry.Entity.GetType().GetProperty("LastUpdatedById")?.GetValue(entry.Entity);
            // Read from the entry's original and current value snapshots by property name. A null
            // severity becomes an empty string.
            string strPrevSeverity = entry.OriginalValues["Severity"]?.ToString() ?? "";
            string strCurrSeverity = entry.CurrentValues["Severity"]?.ToString() ?? "";
            
            if (tenantId != null && userId != null)
            {
                if (topicService.IsValid(topic))
                {
                    using (var eventSubscriberService = scope.ServiceProvider.GetService<IEventSubscriberService>())
                    {
                        using (var eventPublishingService =
                               scope.ServiceProvider.GetService<IEventPublishingService>())
                        {
                            // This method has no local catch, unlike HandleStatusChange, so a
                            // publish failure reaches the loop's catch in SavingChangesAsync and
                            // ends that pass.
                            if (await eventSubscriberService.HasSubscribers(topic, Convert.ToInt32(tenantId)))
                            {
                                var dataObject = entry.Entity;
                                if (! await _featureManager.IsEnabledAsync("WebhookModelUpdate"))
                                {
                                    dataObject = _responseService.GetModel<IEntity>((IEntity)entry.Entity, ResponseModelType.Minimum);

                                }

                                var evt = new SeverityChangeEvent
                                {
                                    Data = dataObject,
                                    EventId = Guid.NewGuid(),
                                    Source = source,
                                    PreviousSeverity = strPrevSeverity,
                                    CurrentSeverity = strCurrSeverity,
                                    Topic = topic,
                                    UserId = userId.ToString(),
                                    TenantsId = Convert.ToInt32(tenantId)
                                };

                                await eventPublishingService.PublishEvent(evt, cancellationToken);
                            }
                        }
                    }
                }
            }
        }
    }
    
    private async Task HandleChange(EntityEntry entry, EntityState entryState, CancellationToken cancellationToken =new())
    {
        var topic = $"api.";

        // The topic is api.<lowercased type name>.<verb>. For example, a deleted entity of type
        // Incident gives api.incident.delete. A state other than the three listed gives an empty
        // verb and a topic that ends in a dot.
        var verb = entryState switch
        {
            EntityState.Modified => "update",
            EntityState.Added => "create",
            EntityState.Deleted => "delete",
            _ => ""
        };

        var source = entry.Entity.GetType().Name;

        topic = $"{topic}{source.ToLower()}.{verb}";

        using (var scope = _serviceProvider.CreateScope())
        {
            var topicService = scope.ServiceProvider.GetService<IEventTopicService>();
        
            var tenantId = entry.Entity.GetType().GetProperty("TenantsId")?.GetValue(entry.Entity);
            var userId = entry.Entity.GetType().GetProperty("LastUpdatedById")?.GetValue(entry.Entity);

            if (tenantId != null && userId != null)
            {
                if (topicService.IsValid(topic))
                {
                    using (var eventSubscriberService = scope.ServiceProvider.GetService<IEventSubscriberService>())
                    {
                        using (var eventPublishingService =
                               scope.ServiceProvider.GetService<IEventPublishingService>())
                        {
                            if (await eventSubscriberService.HasSubscribers(topic, Convert.ToInt32(tenantId)))
                            {
                                var dataObject = entry.Entity;
                                if (! await _featureManager.IsEnabledAsync("WebhookModelUpdate"))
                                {
                                    dataObject = _responseService.GetModel<IEntity>((IEntity)entry.Entity, ResponseModelType.Minimum);

                                }

                                // A plain BaseEvent carries no before or after values, only the
                                // entity or its minimum model as the payload.
                                var evt = new BaseEvent
                                {
                                    Data = dataObject,
                                    EventId = Guid.NewGuid(),
                                    Source = source,
                                    Topic = topic,
                                    UserId = userId.ToString(),
                                    TenantsId = Convert.ToInt32(tenantId)
                                };

                                await eventPublishingService.PublishEvent(evt, cancellationToken);

                            }
                        }
                    }
                }
            }
        }
    }

    private async Task HandleQuestionnaireEvents(EntityEntry entry, CancellationToken cancellationToken =new())
    {
        // Fires when IsPublic becomes true, and always uses the published
        // topic.
        string topic = "questionnaires.status.published";

        // The source is fixed here instead of being taken from the type name as HandleChange does.
        string source = "Questionnaires";

        using (var scope = _serviceProvider.CreateScope())
        {
            var topicService = scope.ServiceProvider.GetService<IEventTopicService>();
        
            var tenantId = entry.Entity.GetType().GetProperty("TenantsId")?.GetValue(entry.Entity);
            var userId = entry.Entity.GetType().GetProperty("LastUpdatedById")?.GetValue(entry.Entity);

            if (tenantId != null && userId != null)
            {
                if (topicService.IsValid(topic))
                {
                    using (var eventSubscriberService = scope.ServiceProvider.GetService<IEventSubscriberService>())
                    {
                        using (var eventPublishingService =
                               scope.ServiceProvider.GetService<IEventPublishingService>())
                        {
                            if (await eventSubscriberService.HasSubscribers(topic, Convert.ToInt32(tenantId)))
                            {
                                var dataObject = entry.Entity;
                                if (! await _featureManager.IsEnabledAsync("WebhookModelUpdate"))
                                {
                                    dataObject = _responseService.GetModel<IEntity>((IEntity)entry.Entity, ResponseModelType.Minimum);

                                }

                                var evt = new BaseEvent
                                {
                                    Data = dataObject,
                                    EventId = Guid.NewGuid(),
                                    Source = source,
                                    Topic = topic,
                                    UserId = userId.ToString(),
                                    TenantsId = Convert.ToInt32(tenantId)
                                };

                                await eventPublishingService.PublishEvent(evt, cancellationToken);

                            }
                        }
                    }
                }
            }
        }
    }
    
    private async Task HandleQuestionnaireInstanceEvents(EntityEntry entry, CancellationToken cancellationToken =new())
    {
        string topic = "";
        // InstanceState is read from the current values as the typed enum. Only Rejected and
        // Approved set a topic.
        if (entry.CurrentValues.GetValue<QuestionnaireInstanceState>("InstanceState").Equals(QuestionnaireInstanceState.Rejected))
        {
            topic = "questionnaires.status.reject";

        }    
        else if (entry.CurrentValues.GetValue<QuestionnaireInstanceState>("InstanceState").Equals(QuestionnaireInstanceState.Approved))
        {
            topic = "questionnaires.status.approved";

        }
        
        string source = "QuestionnaireInstances";

        using (var scope = _serviceProvider.CreateScope())
        {
            var topicService = scope.ServiceProvider.GetService<IEventTopicService>();

            var tenantId = entry.Entity.GetType().GetProperty("TenantsId")?.GetValue(entry.Entity);
            var userId = entry.Entity.GetType().GetProperty("LastUpdatedById")?.GetValue(entry.Entity);

            if (tenantId != null && userId != null)
            {
                // For any other state the topic is still empty at this point, so whether anything
                // is published depends on how IsValid treats an empty topic.
                if (topicService.IsValid(topic))
                {
                    using (var eventSubscriberService = scope.ServiceProvider.GetService<IEventSubscriberService>())
                    {
                        using (var eventPublishingService =
                               scope.ServiceProvider.GetService<IEventPublishingService>())
                        {
                            if (await eventSubscriberService.HasSubscribers(topic, Convert.ToInt32(tenantId)))
                            {
                                var dataObject = entry.Entity;
                                if (! await _featureManager.IsEnabledAsync("WebhookModelUpdate"))
                                {
                                    dataObject = _responseService.GetModel<IEntity>((IEntity)entry.Entity, ResponseModelType.Minimum);

                                }

                                var evt = new BaseEvent
                                {
                                    Data = dataObject,
                                    EventId = Guid.NewGuid(),
                                    Source = source,
                                    Topic = topic,
                                    UserId = userId.ToString(),
                                    TenantsId = Convert.ToInt32(tenantId)
                                };

                                // Publishing errors propagate to SavingChangesAsync, where they
                                // stop the processing of the remaining entries.
                                await eventPublishingService.PublishEvent(evt, cancellationToken);

                            }
                        }
                    }
                }
            }
        }
    }
}
