/*
 * Answers questions about webhook event topics from the list the static data service returns at
 * construction: exact-match validation, a full list sorted by topic, and a filtered, sorted and
 * paged view. No database query runs here; filtering, ordering and paging all happen in memory
 * over that list.
 */
using atlas.Models;
using Atlas.Application.Interfaces;
using AutoMapper;
using Microsoft.EntityFrameworkCore;

namespace atlas.Services
{
    /// <summary>
    /// Event Topic Service
    /// </summary>
    public class EventTopicService : Atlas.ServiceContracts.IEventTopicService
    {
        private readonly IMapper _mapper;
        private readonly IEnumerable<EventTopics> _eventTopics;

        /// <summary>
        /// EventTopicService Constructor
        /// </summary>
        public EventTopicService(IMapper mapper, Atlas.ServiceContracts.IEventSubscriberService eventSubscriberService, IStaticDataService staticDataService)
        {
            _mapper = mapper;
            _eventTopics = staticDataService.GetEventTopics();
        }

        /// <summary>
        /// Validates the topic.
        /// </summary>
        /// <param name="topic">The topic.</param>
        /// <returns></returns>
        public bool IsValid(string topic)
        {
            // Matching is exact and case-sensitive; any topic with that string makes it valid.
            return _eventTopics.Any(s => s.Topic == topic);
        }

        /// <summary>
        /// Returns a list of all webhook Topics
        /// </summary>
        /// <returns>A list of WebhookTopic</returns>
        public Task<List<EventTopics>> GetAll()
        {
            // Runs the sort on a thread-pool thread and returns a new list on each call, ordered
            // by topic.
            return Task.Run(() =>
            {
                return _eventTopics.OrderBy(x => x.Topic).ToList();
            });
        }
        /// <summary>
        /// Filter by params
        /// param: strSearch, strSortBy, strDirection, intPage, intPageSize, cancellationToken
        /// </summary>
        /// <param name="strSearch"></param>
        /// <param name="strSortBy"></param>
        /// <param name="strDirection"></param>
        /// <param name="intPage"></param>
        /// <param name="intPageSize"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        public Task<ListView<EventTopics>> FilterEventTopics(string strSearch, string strSortBy,
            string strDirection, int intPage, int intPageSize, CancellationToken cancellationToken)
        {
            // Only the search text is lowercased; sort key and direction are compared later with
            // exact case.
            strSearch = System.Net.WebUtility.UrlDecode(strSearch).ToLower();
            strSortBy = System.Net.WebUtility.UrlDecode(strSortBy);
            strDirection = System.Net.WebUtility.UrlDecode(strDirection);

            IEnumerable<EventTopics> otherWebhookTopics = _eventTopics;
            // The literal "undefined" means no search filter. Fields and the search text are
            // lowercased before matching.
            if (strSearch != "undefined")
            {
                // A match in any of description, topic, group or type keeps the topic; a null
                // description or group simply fails that test.
                otherWebhookTopics = otherWebhookTopics.Where(t => (t.TopicDescription != null &&
                t.TopicDescription.ToLower().Contains(strSearch)) ||
                t.Topic.ToLower().Contains(strSearch) || (t.TopicGroup != null &&
                t.TopicGroup.ToLower().Contains(strSearch)) || t.TopicType.ToLower().Contains(strSearch));
            }

            // TotalItems counts matches after the search filter but before paging, so a client can
            // compute the page count: 60 matches at page size 25 gives three pages.
            ListView<EventTopics> listView = new() { TotalItems = otherWebhookTopics.Count() };
            IOrderedQueryable<object>? orderProperties = null;

            // Only the exact string "Ascending" sorts upward; any other direction, including
            // empty, sorts descending.
            if (strDirection == "Ascending")
            {
                if (strSortBy == "topic")
                {
                    // AsQueryable wraps the in-memory sequence so the result fits the
                    // IOrderedQueryable<object> variable shared by every branch; sorting still
                    // runs in memory.
                    orderProperties = otherWebhookTopics.AsQueryable().OrderBy(t => t.Topic);
                }
                else if (strSortBy == "topicDescription")
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderBy(t => t.TopicDescription);
                }
                else if (strSortBy == "topicGroup")
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderBy(t => t.TopicGroup);
                }
                else if (strSortBy == "topicType")
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderBy(t => t.TopicType);
                }
                else
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderBy(t => t.Topic);
                }
            }
            else
            {
                if (strSortBy == "topic")
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderByDescending(t => t.Topic);
                }
                else if (strSortBy == "topicDescription")
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderByDescending(t => t.TopicDescription);
                }
                else if (strSortBy == "topicGroup")
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderByDescending(t => t.TopicGroup);
                }
                else if (strSortBy == "topicType")
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderByDescending(t => t.TopicType);
                }
                else
                {
                    orderProperties = otherWebhookTopics.AsQueryable().OrderByDescending(t => t.Topic);
                }
            }

            // Non-positive paging values fall back to 25 items on page 1. Example: page 3 with
            // size 25 skips 50 items and takes the next 25, so 60 matches yield items 51 to 60.
            if (intPageSize <= 0)
            {
                intPageSize = 25;
            }

            if (intPage <= 0)
            {
                intPage = 1;
            }

            // A sort key other than the four known names sorts by topic.
            var properties = orderProperties!.Skip((intPage - 1) * intPageSize).Take(intPageSize).ToList();
            // Maps the sorted page into a list of EventTopics through AutoMapper before it is
            // returned.
            var mappedProperties = _mapper.Map<List<EventTopics>>(properties);
            listView.Items = mappedProperties;
            // The work is finished synchronously; the returned task is already complete.
            return Task.FromResult(listView);
        }
    }
}
