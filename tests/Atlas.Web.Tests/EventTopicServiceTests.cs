using Atlas.ServiceContracts;
using Xunit;

namespace Atlas.Web.Tests;

/// <summary>
/// Services/EventTopicService over the event topics the program reads from Events/eventtopics.json: the
/// topics grid's filter without a search or a sort field ("undefined", as the grid sends them) pages the
/// topics in topic order.
/// </summary>
public class EventTopicServiceTests : IDisposable
{
    private readonly ProgramServices _program = new();

    public void Dispose() => _program.Dispose();

    [Fact]
    public async Task The_topics_filter_without_a_sort_field_pages_the_topics_by_topic()
    {
        var topics = _program.Get<IEventTopicService>();

        var page = await topics.FilterEventTopics("undefined", "undefined", "Ascending", 1, 3, default);

        Assert.Equal((await topics.GetAll()).Count, page.TotalItems);
        Assert.Equal((await topics.GetAll()).Take(3).Select(t => t.Topic), page.Items.Select(t => t.Topic));
    }
}
