/*
 * Defines immutable record classes, each holding a flat set of values for one kind of item: system
 * roles, references, ports, interconnections, control implementations, controls and their
 * objectives and parameters, assets, components, stakeholders, security plans, facilities,
 * assessments and risks. Every class has the same shape: one constructor whose parameters are all
 * optional, each argument copied into a get-only property, so an instance cannot change once
 * built. Links between items are held as StrawberryShake EntityId values, single or in read-only
 * lists, rather than as object references, so reaching a linked item needs a separate lookup by
 * id. Fields typed atlasUserData hold that value directly on the instance. No constructor
 * validates its input, so omitted arguments silently become 0, false, null or default.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using AtlasQLNS;
using AtlasQLNS.State;
using StrawberryShake;
using StrawberryShake.Serialization;
using Microsoft.Extensions.DependencyInjection;

namespace AtlasQLNS.State
{
    /// <summary>
    /// AssignedUser keeps an atlasUserData value inline, while SecurityPlanId is a plain int. The
    /// role therefore points at its plan by number rather than through an EntityId.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class SystemRolesEntity
    {
        /// <summary>
        /// Every parameter is optional, so a missing id or securityPlanId becomes 0 and cannot be
        /// told apart from a real 0. Pass values by name: the eight string parameters share one
        /// type, so a swapped position still compiles. Since there are no setters, changing one
        /// field means building a new instance and passing every other property again, or those
        /// fall back to their defaults.
        /// </summary>
        public SystemRolesEntity(int id = 0, string? uuid = null, string? roleName = null, string? roleType = null, string? fedrampRoleId = null, string? accessLevel = null, string? sensitivityLevel = null, string? privilegeDescription = null, string? functions = null, atlasUserData? assignedUser = null, int securityPlanId = 0)
        {
            Id = id;
            Uuid = uuid;
            RoleName = roleName;
            RoleType = roleType;
            FedrampRoleId = fedrampRoleId;
            AccessLevel = accessLevel;
            SensitivityLevel = sensitivityLevel;
            PrivilegeDescription = privilegeDescription;
            Functions = functions;
            AssignedUser = assignedUser;
            SecurityPlanId = securityPlanId;
        }

        public int Id { get; }

        public string? Uuid { get; }

        public string? RoleName { get; }

        public string? RoleType { get; }

        public string? FedrampRoleId { get; }

        public string? AccessLevel { get; }

        public string? SensitivityLevel { get; }

        public string? PrivilegeDescription { get; }

        public string? Functions { get; }

        public atlasUserData? AssignedUser { get; }

        /// <summary>
        /// Defaults to 0 when not given, and nothing here checks that a plan with this number
        /// exists.
        /// </summary>
        public int SecurityPlanId { get; }
    }

    /// <summary>
    /// Unlike most classes here it has no Uuid, so Id is its only identifier property.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class ReferencesEntity
    {
        public ReferencesEntity(int id = 0, string? title = null, string? identificationNumber = null, string? link = null, string? referenceType = null, string? version = null, global::System.DateTimeOffset? datePublished = null)
        {
            Id = id;
            Title = title;
            IdentificationNumber = identificationNumber;
            Link = link;
            ReferenceType = referenceType;
            Version = version;
            DatePublished = datePublished;
        }

        public int Id { get; }

        public string? Title { get; }

        public string? IdentificationNumber { get; }

        public string? Link { get; }

        public string? ReferenceType { get; }

        public string? Version { get; }

        /// <summary>
        /// Nullable, so an unknown publish date stays null rather than becoming
        /// default(DateTimeOffset).
        /// </summary>
        public global::System.DateTimeOffset? DatePublished { get; }
    }

    /// <summary>
    /// Ties a port range to a parent record through the ParentId and ParentModule pair, both plain
    /// values rather than EntityId links.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class portsProtocolsEntity
    {
        /// <summary>
        /// StartPort and EndPort are stored as given, with no check on their order or on the port
        /// range. Leaving both out gives 0 and 0.
        /// </summary>
        public portsProtocolsEntity(int id = 0, string? uuid = null, bool isPublic = false, int startPort = 0, int endPort = 0, string? protocol = null, string? service = null, string? purpose = null, string? usedBy = null, global::System.DateTimeOffset? dateCreated = null, global::System.DateTimeOffset? dateLastUpdated = null, int parentId = 0, string? parentModule = null)
        {
            Id = id;
            Uuid = uuid;
            IsPublic = isPublic;
            StartPort = startPort;
            EndPort = endPort;
            Protocol = protocol;
            Service = service;
            Purpose = purpose;
            UsedBy = usedBy;
            DateCreated = dateCreated;
            DateLastUpdated = dateLastUpdated;
            ParentId = parentId;
            ParentModule = parentModule;
        }

        public int Id { get; }

        public string? Uuid { get; }

        public bool IsPublic { get; }

        public int StartPort { get; }

        public int EndPort { get; }

        public string? Protocol { get; }

        public string? Service { get; }

        public string? Purpose { get; }

        public string? UsedBy { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        /// <summary>
        /// A plain int defaulting to 0, so a missing parent reads as 0, while ParentModule defaults
        /// to null.
        /// </summary>
        public int ParentId { get; }

        public string? ParentModule { get; }
    }

    /// <summary>
    /// Holds no EntityId fields. Its two atlasUserData properties, Ao and InterconnectOwner, are
    /// kept inline, so everything it carries is on the instance itself.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class InterconnectionsEntity
    {
        /// <summary>
        /// Twenty-five optional parameters, sixteen of them strings, so use named arguments.
        /// Swapping, for example, sourceFQDN and externalFQDN by position compiles and silently
        /// stores each in the other's property.
        /// </summary>
        public InterconnectionsEntity(int id = 0, string? uuid = null, bool isPublic = false, string? name = null, string? organization = null, string? connectionType = null, string? authorizationType = null, global::System.DateTimeOffset? agreementDate = null, global::System.DateTimeOffset? expirationDate = null, string? status = null, atlasUserData? ao = null, string? description = null, string? sourceIpAddress = null, string? sourceFQDN = null, string? externalIpAddress = null, string? externalFQDN = null, string? externalPOC = null, string? externalPhone = null, string? externalEmail = null, string? dataDirection = null, global::System.DateTimeOffset? dateCreated = null, global::System.DateTimeOffset? dateLastUpdated = null, atlasUserData? interconnectOwner = null, int parentId = 0, string? parentModule = null)
        {
            Id = id;
            Uuid = uuid;
            IsPublic = isPublic;
            Name = name;
            Organization = organization;
            ConnectionType = connectionType;
            AuthorizationType = authorizationType;
            AgreementDate = agreementDate;
            ExpirationDate = expirationDate;
            Status = status;
            Ao = ao;
            Description = description;
            SourceIpAddress = sourceIpAddress;
            SourceFQDN = sourceFQDN;
            ExternalIpAddress = externalIpAddress;
            ExternalFQDN = externalFQDN;
            ExternalPOC = externalPOC;
            ExternalPhone = externalPhone;
            ExternalEmail = externalEmail;
            DataDirection = dataDirection;
            DateCreated = dateCreated;
            DateLastUpdated = dateLastUpdated;
            InterconnectOwner = interconnectOwner;
            ParentId = parentId;
            ParentModule = parentModule;
        }

        public int Id { get; }

        public string? Uuid { get; }

        public bool IsPublic { get; }

        public string? Name { get; }

        public string? Organization { get; }

        public string? ConnectionType { get; }

        public string? AuthorizationType { get; }

        /// <summary>
        /// AgreementDate and ExpirationDate are nullable and independent, and nothing requires one
        /// to come before the other.
        /// </summary>
        public global::System.DateTimeOffset? AgreementDate { get; }

        public global::System.DateTimeOffset? ExpirationDate { get; }

        public string? Status { get; }

        public atlasUserData? Ao { get; }

        public string? Description { get; }

        public string? SourceIpAddress { get; }

        public string? SourceFQDN { get; }

        public string? ExternalIpAddress { get; }

        public string? ExternalFQDN { get; }

        public string? ExternalPOC { get; }

        public string? ExternalPhone { get; }

        public string? ExternalEmail { get; }

        public string? DataDirection { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public atlasUserData? InterconnectOwner { get; }

        public int ParentId { get; }

        public string? ParentModule { get; }
    }

    /// <summary>
    /// Holds its control twice: ControlID is a plain int and Control is an EntityId. They are
    /// stored independently, so keeping them consistent is up to whoever builds the instance.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class controlImplementationEntity
    {
        /// <summary>
        /// Omitting assessments leaves Assessments null, which is not the same as passing an empty
        /// list, so readers must handle both.
        /// </summary>
        public controlImplementationEntity(int id = 0, string? uuid = null, int controlID = 0, string? implementation = null, string? responsibility = null, string? status = null, global::StrawberryShake.EntityId? control = null, int parentId = 0, string? lastAssessmentResult = null, global::System.DateTimeOffset? dateLastAssessed = null, global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? assessments = null)
        {
            Id = id;
            Uuid = uuid;
            ControlID = controlID;
            Implementation = implementation;
            Responsibility = responsibility;
            Status = status;
            Control = control;
            ParentId = parentId;
            LastAssessmentResult = lastAssessmentResult;
            DateLastAssessed = dateLastAssessed;
            Assessments = assessments;
        }

        public int Id { get; }

        public string? Uuid { get; }

        public int ControlID { get; }

        public string? Implementation { get; }

        public string? Responsibility { get; }

        public string? Status { get; }

        /// <summary>
        /// An EntityId rather than an object, so reading the control's own fields needs a separate
        /// lookup by this id. Null means no link was supplied.
        /// </summary>
        public global::StrawberryShake.EntityId? Control { get; }

        public int ParentId { get; }

        public string? LastAssessmentResult { get; }

        public global::System.DateTimeOffset? DateLastAssessed { get; }

        /// <summary>
        /// Both the list and each element are nullable, so a reader must handle a null list, an
        /// empty list and null entries inside it. The constructor keeps the list reference it is
        /// given.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Assessments { get; }
    }

    /// <summary>
    /// Its only identifying property is the string ControlId; it has no int Id or Uuid. Objectives
    /// and parameters are held only as EntityId lists, so their contents live in separately
    /// resolved entities.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class security_controlsEntity
    {
        /// <summary>
        /// Both lists default to null, not to empty lists.
        /// </summary>
        public security_controlsEntity(string? controlId = null, global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? controlObjectives = null, global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? parameters = null)
        {
            ControlId = controlId;
            ControlObjectives = controlObjectives;
            Parameters = parameters;
        }

        public string? ControlId { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? ControlObjectives { get; }

        public global::System.Collections.Generic.IReadOnlyList<global::StrawberryShake.EntityId?>? Parameters { get; }
    }

    /// <summary>
    /// Carries no id field of its own, only Name and Description.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class ControlObjectiveEntity
    {
        public ControlObjectiveEntity(string? name = null, string? description = null)
        {
            Name = name;
            Description = description;
        }

        public string? Name { get; }

        public string? Description { get; }
    }

    /// <summary>
    /// Carries two distinct identifiers, the int Id and the string ParameterId, which are stored
    /// independently.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class ControlParameterEntity
    {
        public ControlParameterEntity(int id = 0, string? uuid = null, string? dataType = null, string? parameterId = null, string? text = null)
        {
            Id = id;
            Uuid = uuid;
            DataType = dataType;
            ParameterId = parameterId;
            Text = text;
        }

        public int Id { get; }

        public string? Uuid { get; }

        public string? DataType { get; }

        public string? ParameterId { get; }

        public string? Text { get; }
    }

    /// <summary>
    /// Wraps a single asset link. Asset is an EntityId, so the asset's own fields sit in a separate
    /// entity, while this record keeps its own Id, Uuid, timestamps and IsPublic flag.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class AssetMappingsEntity
    {
        /// <summary>
        /// The asset parameter comes first, whereas most constructors here lead with id, so
        /// positional calls modelled on other classes will not line up.
        /// </summary>
        public AssetMappingsEntity(global::StrawberryShake.EntityId? asset = null, int id = 0, global::System.DateTimeOffset? dateCreated = null, global::System.DateTimeOffset? dateLastUpdated = null, bool isPublic = false, string? uuid = null)
        {
            Asset = asset;
            Id = id;
            DateCreated = dateCreated;
            DateLastUpdated = dateLastUpdated;
            IsPublic = isPublic;
            Uuid = uuid;
        }

        public global::StrawberryShake.EntityId? Asset { get; }

        public int Id { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public bool IsPublic { get; }

        public string? Uuid { get; }
    }

    /// <summary>
    /// Holds one asset's full description flat on the instance, with no EntityId links. Id,
    /// timestamps, IsPublic and Uuid come last in the constructor.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class assetsEntity
    {
        /// <summary>
        /// Forty-one optional parameters, twenty-five of them strings, so positional calls misalign
        /// easily and still compile. Named arguments are the reliable way to build one.
        /// </summary>
        public assetsEntity(string? name = null, string? assetType = null, bool? bVirtual = null, bool? bPublicFacing = null, bool? bAuthenticatedScan = null, bool? bLatestScan = null, string? baselineConfiguration = null, bool? bScanInfrastructure = null, bool? bScanDatabase = null, bool? bScanWeb = null, string? netBIOS = null, int cpu = 0, string? otherCloudIdentifier = null, string? assetCategory = null, int diskStorage = 0, string? description = null, global::System.DateTimeOffset? purchaseDate = null, global::System.DateTimeOffset? endOfLifeDate = null, string? fqdn = null, string? firmwareVersion = null, string? ipAddress = null, string? iPv6Address = null, string? model = null, string? macAddress = null, string? manufacturer = null, string? operatingSystem = null, string? osVersion = null, string? purpose = null, int ram = 0, string? status = null, string? softwareVendor = null, string? softwareName = null, string? softwareVersion = null, string? scanningTool = null, string? serialNumber = null, string? uri = null, int id = 0, global::System.DateTimeOffset? dateCreated = null, global::System.DateTimeOffset? dateLastUpdated = null, bool isPublic = false, string? uuid = null)
        {
            Name = name;
            AssetType = assetType;
            // The B-named flags are bool?, so they have three states, and null (not supplied)
            // differs from false. IsPublic, by contrast, is a plain bool that defaults to false.
            BVirtual = bVirtual;
            BPublicFacing = bPublicFacing;
            BAuthenticatedScan = bAuthenticatedScan;
            BLatestScan = bLatestScan;
            BaselineConfiguration = baselineConfiguration;
            BScanInfrastructure = bScanInfrastructure;
            BScanDatabase = bScanDatabase;
            BScanWeb = bScanWeb;
            NetBIOS = netBIOS;
            Cpu = cpu;
            OtherCloudIdentifier = otherCloudIdentifier;
            AssetCategory = assetCategory;
            DiskStorage = diskStorage;
            Description = description;
            PurchaseDate = purchaseDate;
            EndOfLifeDate = endOfLifeDate;
            Fqdn = fqdn;
            FirmwareVersion = firmwareVersion;
            IpAddress = ipAddress;
            IPv6Address = iPv6Address;
            Model = model;
            MacAddress = macAddress;
            Manufacturer = manufacturer;
            OperatingSystem = operatingSystem;
            OsVersion = osVersion;
            Purpose = purpose;
            Ram = ram;
            Status = status;
            SoftwareVendor = softwareVendor;
            SoftwareName = softwareName;
            SoftwareVersion = softwareVersion;
            ScanningTool = scanningTool;
            SerialNumber = serialNumber;
            Uri = uri;
            Id = id;
            DateCreated = dateCreated;
            DateLastUpdated = dateLastUpdated;
            IsPublic = isPublic;
            Uuid = uuid;
        }

        public string? Name { get; }

        public string? AssetType { get; }

        public bool? BVirtual { get; }

        public bool? BPublicFacing { get; }

        public bool? BAuthenticatedScan { get; }

        public bool? BLatestScan { get; }

        public string? BaselineConfiguration { get; }

        public bool? BScanInfrastructure { get; }

        public bool? BScanDatabase { get; }

        public bool? BScanWeb { get; }

        public string? NetBIOS { get; }

        /// <summary>
        /// Cpu, DiskStorage and Ram are non-nullable ints, so an unknown value and an actual 0 look
        /// the same.
        /// </summary>
        public int Cpu { get; }

        public string? OtherCloudIdentifier { get; }

        public string? AssetCategory { get; }

        public int DiskStorage { get; }

        public string? Description { get; }

        public global::System.DateTimeOffset? PurchaseDate { get; }

        public global::System.DateTimeOffset? EndOfLifeDate { get; }

        public string? Fqdn { get; }

        public string? FirmwareVersion { get; }

        public string? IpAddress { get; }

        public string? IPv6Address { get; }

        public string? Model { get; }

        public string? MacAddress { get; }

        public string? Manufacturer { get; }

        public string? OperatingSystem { get; }

        public string? OsVersion { get; }

        public string? Purpose { get; }

        public int Ram { get; }

        public string? Status { get; }

        public string? SoftwareVendor { get; }

        public string? SoftwareName { get; }

        public string? SoftwareVersion { get; }

        public string? ScanningTool { get; }

        public string? SerialNumber { get; }

        public string? Uri { get; }

        public int Id { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public bool IsPublic { get; }

        public string? Uuid { get; }
    }

    /// <summary>
    /// Refers to its plan through the nullable int SecurityPlansId, not an EntityId. Here null
    /// means no plan was given, unlike SecurityPlanId on SystemRolesEntity, which falls back to 0.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class ComponentsEntity
    {
        /// <summary>
        /// Starts with uuid and puts id and isPublic last. Creator and updater are plain strings
        /// (createdById, lastUpdatedById), not atlasUserData values.
        /// </summary>
        public ComponentsEntity(string? uuid = null, string? title = null, string? description = null, string? componentType = null, string? componentOwnerId = null, string? purpose = null, int? securityPlansId = null, string? cmmcAssetType = null, string? createdById = null, global::System.DateTimeOffset? dateCreated = null, string? lastUpdatedById = null, global::System.DateTimeOffset? dateLastUpdated = null, string? status = null, bool cmmcExclusion = false, int id = 0, bool isPublic = false)
        {
            Uuid = uuid;
            Title = title;
            Description = description;
            ComponentType = componentType;
            ComponentOwnerId = componentOwnerId;
            Purpose = purpose;
            SecurityPlansId = securityPlansId;
            CmmcAssetType = cmmcAssetType;
            CreatedById = createdById;
            DateCreated = dateCreated;
            LastUpdatedById = lastUpdatedById;
            DateLastUpdated = dateLastUpdated;
            Status = status;
            CmmcExclusion = cmmcExclusion;
            Id = id;
            IsPublic = isPublic;
        }

        public string? Uuid { get; }

        public string? Title { get; }

        public string? Description { get; }

        public string? ComponentType { get; }

        public string? ComponentOwnerId { get; }

        public string? Purpose { get; }

        public int? SecurityPlansId { get; }

        public string? CmmcAssetType { get; }

        public string? CreatedById { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        public string? LastUpdatedById { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public string? Status { get; }

        /// <summary>
        /// A plain bool, so an omitted value reads as false.
        /// </summary>
        public bool CmmcExclusion { get; }

        public int Id { get; }

        public bool IsPublic { get; }
    }

    /// <summary>
    /// Simple contact record identified by its int Id, with OtherID as a separate free string and
    /// no links to other entities.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class StakeholdersEntity
    {
        public StakeholdersEntity(int id = 0, string? name = null, string? title = null, string? phone = null, string? email = null, string? address = null, string? notes = null, string? otherID = null)
        {
            Id = id;
            Name = name;
            Title = title;
            Phone = phone;
            Email = email;
            Address = address;
            Notes = notes;
            OtherID = otherID;
        }

        public int Id { get; }

        public string? Name { get; }

        public string? Title { get; }

        public string? Phone { get; }

        public string? Email { get; }

        public string? Address { get; }

        public string? Notes { get; }

        public string? OtherID { get; }
    }

    /// <summary>
    /// Uses all three kinds of reference found in this file: one EntityId for Facility, inline
    /// atlasUserData for SystemOwner and PlanInformationSystemSecurityOfficer, and plain values for
    /// everything else.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class security_plansEntity
    {
        /// <summary>
        /// Twenty-six optional parameters, with the nullable date fields spread through the list
        /// rather than grouped. Because they share one type, a date passed in the wrong slot still
        /// compiles, so named arguments matter here.
        /// </summary>
        public security_plansEntity(int id = 0, string? uuid = null, string? systemName = null, string? description = null, global::System.DateTimeOffset? fedrampDateSubmitted = null, global::System.DateTimeOffset? dateLastUpdated = null, string? authorizationBoundary = null, string? overallCategorization = null, string? availability = null, string? integrity = null, string? confidentiality = null, global::System.DateTimeOffset? dateCreated = null, global::StrawberryShake.EntityId? facility = null, atlasUserData? systemOwner = null, atlasUserData? planInformationSystemSecurityOfficer = null, string? fedrampAuthorizationType = null, string? fedrampAuthorizationLevel = null, string? fedrampAuthorizationStatus = null, string? fedrampId = null, string? status = null, string? categorizationJustification = null, string? systemType = null, string? dataFlow = null, global::System.DateTimeOffset? fedrampDateAuthorized = null, global::System.DateTimeOffset? approvalDate = null, global::System.DateTimeOffset? expirationDate = null)
        {
            Id = id;
            Uuid = uuid;
            SystemName = systemName;
            Description = description;
            FedrampDateSubmitted = fedrampDateSubmitted;
            DateLastUpdated = dateLastUpdated;
            AuthorizationBoundary = authorizationBoundary;
            OverallCategorization = overallCategorization;
            Availability = availability;
            Integrity = integrity;
            Confidentiality = confidentiality;
            DateCreated = dateCreated;
            Facility = facility;
            SystemOwner = systemOwner;
            PlanInformationSystemSecurityOfficer = planInformationSystemSecurityOfficer;
            FedrampAuthorizationType = fedrampAuthorizationType;
            FedrampAuthorizationLevel = fedrampAuthorizationLevel;
            FedrampAuthorizationStatus = fedrampAuthorizationStatus;
            FedrampId = fedrampId;
            Status = status;
            CategorizationJustification = categorizationJustification;
            SystemType = systemType;
            DataFlow = dataFlow;
            FedrampDateAuthorized = fedrampDateAuthorized;
            ApprovalDate = approvalDate;
            ExpirationDate = expirationDate;
        }

        public int Id { get; }

        public string? Uuid { get; }

        public string? SystemName { get; }

        public string? Description { get; }

        public global::System.DateTimeOffset? FedrampDateSubmitted { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public string? AuthorizationBoundary { get; }

        public string? OverallCategorization { get; }

        /// <summary>
        /// Availability, Integrity and Confidentiality are free strings, so they hold whatever the
        /// caller passed, with nothing restricting the values.
        /// </summary>
        public string? Availability { get; }

        public string? Integrity { get; }

        public string? Confidentiality { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        /// <summary>
        /// Null when no facility link was supplied, otherwise an id to resolve separately, the same
        /// kind of link as assessmentsEntity.Facility.
        /// </summary>
        public global::StrawberryShake.EntityId? Facility { get; }

        public atlasUserData? SystemOwner { get; }

        public atlasUserData? PlanInformationSystemSecurityOfficer { get; }

        public string? FedrampAuthorizationType { get; }

        public string? FedrampAuthorizationLevel { get; }

        public string? FedrampAuthorizationStatus { get; }

        public string? FedrampId { get; }

        public string? Status { get; }

        public string? CategorizationJustification { get; }

        public string? SystemType { get; }

        public string? DataFlow { get; }

        public global::System.DateTimeOffset? FedrampDateAuthorized { get; }

        public global::System.DateTimeOffset? ApprovalDate { get; }

        public global::System.DateTimeOffset? ExpirationDate { get; }
    }

    /// <summary>
    /// Flat record identified by Id that holds no links to other entities.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class facilitiesEntity
    {
        public facilitiesEntity(int id = 0, string? name = null, string? address = null, string? city = null, string? state = null, string? zipCode = null, string? description = null)
        {
            Id = id;
            Name = name;
            Address = address;
            City = city;
            State = state;
            ZipCode = zipCode;
            Description = description;
        }

        public int Id { get; }

        public string? Name { get; }

        public string? Address { get; }

        public string? City { get; }

        public string? State { get; }

        public string? ZipCode { get; }

        public string? Description { get; }
    }

    /// <summary>
    /// Has no Id or Uuid of its own. Its control reference is a nullable int, while its facility is
    /// an EntityId.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class assessmentsEntity
    {
        /// <summary>
        /// plannedStart and plannedFinish are non-nullable and default to default(DateTimeOffset),
        /// which is DateTimeOffset.MinValue. An omitted date therefore cannot be told apart from an
        /// explicit minimum, and nothing checks that the start comes before the finish.
        /// </summary>
        public assessmentsEntity(int? controlId = null, global::System.DateTimeOffset plannedStart = default, global::System.DateTimeOffset plannedFinish = default, string? status = null, global::StrawberryShake.EntityId? facility = null)
        {
            ControlId = controlId;
            PlannedStart = plannedStart;
            PlannedFinish = plannedFinish;
            Status = status;
            Facility = facility;
        }

        /// <summary>
        /// Null means no control was given and 0 is a distinct value here, unlike the non-nullable
        /// ControlID on controlImplementationEntity.
        /// </summary>
        public int? ControlId { get; }

        public global::System.DateTimeOffset PlannedStart { get; }

        public global::System.DateTimeOffset PlannedFinish { get; }

        public string? Status { get; }

        public global::StrawberryShake.EntityId? Facility { get; }
    }

    /// <summary>
    /// Attaches a risk to a parent record through the plain ParentModule and ParentId values, as
    /// portsProtocolsEntity and InterconnectionsEntity do.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class risksEntity
    {
        /// <summary>
        /// Puts parentModule and parentId ahead of id, so code written positionally for the other
        /// constructors will not match this one.
        /// </summary>
        public risksEntity(string? parentModule = null, int parentId = 0, int id = 0, string? title = null, string? riskStatement = null, string? riskSource = null, string? status = null, global::System.DateTimeOffset? dateClosed = null, string? mitigation = null, string? operationalRequirements = null, string? probability = null, string? residualRisk = null)
        {
            ParentModule = parentModule;
            ParentId = parentId;
            Id = id;
            Title = title;
            RiskStatement = riskStatement;
            RiskSource = riskSource;
            Status = status;
            DateClosed = dateClosed;
            Mitigation = mitigation;
            OperationalRequirements = operationalRequirements;
            Probability = probability;
            ResidualRisk = residualRisk;
        }

        public string? ParentModule { get; }

        public int ParentId { get; }

        public int Id { get; }

        public string? Title { get; }

        public string? RiskStatement { get; }

        public string? RiskSource { get; }

        public string? Status { get; }

        /// <summary>
        /// Nullable, so null means no closing date was supplied. It is stored independently of
        /// Status, with no check tying the two together.
        /// </summary>
        public global::System.DateTimeOffset? DateClosed { get; }

        public string? Mitigation { get; }

        public string? OperationalRequirements { get; }

        /// <summary>
        /// Probability and ResidualRisk are strings, not numbers, so any ordering or arithmetic on
        /// them requires parsing outside this class.
        /// </summary>
        public string? Probability { get; }

        public string? ResidualRisk { get; }
    }
}
