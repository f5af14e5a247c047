/*
 * Abstract base for a port and protocol entry attached to a parent record. It holds a port range,
 * protocol and service, boundaries and purpose, source and destination addresses and FQDNs, and
 * VPN details. The create and update models add nothing, so both carry Id and every field here.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.Application.Models
{
  public abstract class PortsProtocolsBaseModel
  {
    [Key]
    public int Id { get; set; }
    public int ParentId { get; set; }
    public string? ParentModule { get; set; }
    /// <summary>
    /// StartPort and EndPort are plain ints with no range check here, and both default to 0.
    /// </summary>
    public int StartPort { get; set; }
    public int EndPort { get; set; }
    public string? Protocol { get; set; }
    public string? Service { get; set; }
    /// <summary>
    /// Boundaries has no initializer, so it is null unless the caller supplies a list.
    /// </summary>
    public List<string> Boundaries { get; set; }
    public string? Purpose { get; set; } 
    public string? UsedBy { get; set; }
    public string? UUID { get; set; }
    public int CryptoLinkId { get; set; }
    public string? IpAddress { get; set; }
    public string? PerimeterIp { get; set; }
    public string? SourceIpAddress { get; set; }
    public string? DestinationIpAddress { get; set; }
    public string? Application { get; set; }
    public string? PortService { get; set; }
    public string? ipProtocol { get; set; }
    public string? connectionType { get; set; }
    public string? vpn { get; set; }
    public string? VPNType { get; set; }
    public string? DestinationFQDN { get; set; }
    public string? SourceFQDN { get; set; }
    public string? ConnectionLogicalSource { get; set; }
    public string? ConnectionLogicalDestination { get; set; }
    public string? DestinationName { get; set; }
    public string? DestinationLocation { get; set; }
    public string? SourceLocation { get; set; }
    public string? SourceName { get; set; }
  }
}
