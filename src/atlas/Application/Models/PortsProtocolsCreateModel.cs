/*
 * Port and protocol creation input, identical to PortsProtocolsBaseModel, Id included.
 */
namespace Atlas.Application.Models
{
  public class PortsProtocolsCreateModel : PortsProtocolsBaseModel
  {
  }
}
