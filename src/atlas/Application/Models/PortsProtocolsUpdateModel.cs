/*
 * Port and protocol update input; it adds nothing and uses the inherited Id.
 */
namespace Atlas.Application.Models
{
  public class PortsProtocolsUpdateModel : PortsProtocolsBaseModel
  {
  }
}
