/*
 * Turns a stored AtlasLogEvent into a view model. It copies the event's core fields, then reads
 * ClassName and MethodName out of its XML Properties string. Both the constructor and FromLogEvent
 * run UpdateClassInformation. As a result, the two extra fields are filled only when that XML has
 * property elements keyed SourceContext and ActionName.
 */
using atlas.Models;
using System.Xml.Linq;

namespace Atlas.Application.Models
{
  public class LogEventInformation
  {
    public int Id { get; set; }
    public string Message { get; set; }
    public string Level { get; set; }
    public DateTime TimeStamp { get; set; }
    public string Exception { get; set; }
    public string ClassName { get; set; }
    public string MethodName { get; set; }
    public string Properties { get; set; }

    /// <summary>
    /// This constructor leaves ClassName and MethodName null; call UpdateClassInformation after
    /// setting Properties to fill them.
    /// </summary>
    public LogEventInformation() { }
    public LogEventInformation(AtlasLogEvent eventRecord)
    {
      Id = eventRecord.Id;
      Message = eventRecord.Message;
      Level = eventRecord.Level;
      TimeStamp = eventRecord.TimeStamp;
      Exception = eventRecord.Exception;
      Properties = eventRecord.Properties;
      UpdateClassInformation();
    }

    public void UpdateClassInformation()
    {
      if (Properties != null && Properties.Length > 0)
      {
        // XElement.Parse throws on text that is not well-formed XML, so such Properties make
        // construction fail.
        var properties = XElement.Parse(Properties);
        var classNameElement = properties.Descendants("property")
          .FirstOrDefault(el => el.Attribute("key")?.Value == "SourceContext");
        if (classNameElement != null)
        {
          this.ClassName = classNameElement.Value;
        }
        var methodNameElement = properties.Descendants("property")
          .FirstOrDefault(el => el.Attribute("key")?.Value == "ActionName");
        if (methodNameElement != null)
        {
          this.MethodName = methodNameElement.Value;
        }
      }
    }

    public static LogEventInformation FromLogEvent(AtlasLogEvent eventRecord)
    {
      return new LogEventInformation(eventRecord);
    }
  }
}
