/*
 * Event topic catalogue: validates a topic string, lists all topics, and returns a searched,
 * sorted, paged list view, with the sort direction passed as a string.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using atlas.Models;

namespace Atlas.ServiceContracts;

public interface IEventTopicService
{
    bool IsValid(string topic);
    Task<List<EventTopics>> GetAll();
    Task<ListView<EventTopics>> FilterEventTopics(
        string strSearch,
        string strSortBy,
        string strDirection,
        int intPage, int intPageSize, CancellationToken cancellationToken);
}
