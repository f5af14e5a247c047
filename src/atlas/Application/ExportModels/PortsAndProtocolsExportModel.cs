namespace Atlas.ExportModels
{
    public class PortsAndProtocolsExportModel
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string ParentModule { get; set; }
        public int StartPort { get; set; }
        public int EndPort { get; set; }
        public string Protocol { get; set; }
        public string Service { get; set; }
        public string Purpose { get; set; }
        public string UsedBy { get; set; }
        public int CryptoLinkId { get; set; }
        public int TenantsId { get; set; }
        public DateTime DateCreated { get; set; }
        public DateTime DateLastUpdated { get; set; }
        public string CreatedById { get; set; }
        public string LastUpdatedById { get; set; }
        public string IpAddress { get; set; }
        public string PerimeterIp { get; set; }
        public string SourceIpAddress { get; set; }
        public string DestinationIpAddress { get; set; }
        public string Application { get; set; }
        public string PortService { get; set; }
        public string ipProtocol { get; set; }
        public string ConnectionType { get; set; }
        public string VPN { get; set; }
        public string VPNType { get; set; }
        public string DestinationFQDN { get; set; }
        public string SourceFQDN { get; set; }
        public string ConnectionLogicalSource { get; set; }
        public string ConnectionLogicalDestination { get; set; }
        public string DestinationName { get; set; }
        public string DestinationLocation { get; set; }
        public string SourceLocation { get; set; }
        public string SourceName { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
    }
}
