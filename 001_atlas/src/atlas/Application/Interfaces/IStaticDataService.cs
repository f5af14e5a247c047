using atlas.Models;
using Newtonsoft.Json;

namespace Atlas.Application.Interfaces;

public interface IStaticDataService
{
    IEnumerable<EventTopics> GetEventTopics();
}
