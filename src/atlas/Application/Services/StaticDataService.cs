using atlas.Models;
using Atlas.Application.Interfaces;
using Newtonsoft.Json;

namespace Atlas.Application.Services
{
    /// <summary>
    /// Service for managing static data, including retrieval of event topics.
    /// </summary>
    public class StaticDataService : IStaticDataService
    {
        protected IEnumerable<EventTopics>? _eventTopics;

        /// <summary>
        /// Retrieves the collection of available event topics.
        /// </summary>
        /// <returns>An enumerable of <see cref="EventTopics"/> objects.</returns>
        public IEnumerable<EventTopics> GetEventTopics()
        {
            // Caches the first successful load for this instance's lifetime, so later edits to the
            // file are not seen.
            if (_eventTopics is not null)
                return _eventTopics;
            // The path is relative to the process's current directory, and a missing file throws.
            // A file holding a JSON null leaves the cache unset, so the read repeats on the next
            // call.
            _eventTopics = JsonConvert.DeserializeObject<IEnumerable<EventTopics>>(File.ReadAllText("Events" + Path.DirectorySeparatorChar + "eventtopics.json"));
            return _eventTopics;
        }
    }
}
