/*
 * Describes one port and protocol entry attached to a parent record: a port range, protocol,
 * service, boundaries and purpose. It also holds connection details in the eMASS PPSM workbook
 * shape (source and destination names, locations, addresses and FQDNs, VPN use and type) and audit
 * fields.
 */
using atlas.Models;

using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class PortsProtocolsViewModel
    {

        [Key]
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string? ParentModule { get; set; }
        /// <summary>
        /// StartPort and EndPort bound a range. This class does not check their order or their
        /// values, so any such check must happen where the model is bound or saved.
        /// </summary>
        public int StartPort { get; set; }
        public int EndPort { get; set; }
        public string Protocol { get; set; }
        public string? Service { get; set; }
        /// <summary>
        /// Not initialized, so it is null until set; check for null before iterating.
        /// </summary>
        public List<string> Boundaries { get; set; }
        public string? Purpose { get; set; }
        public string? UsedBy { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// The connection's addresses, names and kind as the eMASS PPSM workbooks list them.
        /// </summary>
        public string? IpAddress { get; set; }
        public string? PerimeterIp { get; set; }
        public string? IpProtocol { get; set; }
        public string? PortService { get; set; }
        public string? Application { get; set; }
        public string? ConnectionType { get; set; }
        /// <summary>
        /// A non-nullable bool, so it reads false when not supplied; VPNType is free text beside
        /// it.
        /// </summary>
        public bool VPN { get; set; }
        public string? VPNType { get; set; }
        public string? SourceName { get; set; }
        public string? SourceLocation { get; set; }
        public string? SourceIpAddress { get; set; }
        public string? SourceFQDN { get; set; }
        public string? ConnectionLogicalSource { get; set; }
        public string? DestinationName { get; set; }
        public string? DestinationLocation { get; set; }
        public string? DestinationIpAddress { get; set; }
        public string? DestinationFQDN { get; set; }
        public string? ConnectionLogicalDestination { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }
}
