/*
 * Immutable StrawberryShake result models for three GraphQL queries: a component record, a paged
 * stakeholder segment with its stakeholder items, and a paged security-plan segment with its plan
 * items. Each model receives every field through its constructor and exposes it through get-only
 * properties, so an instance does not change after creation. Equality is by value: the typed
 * Equals compares every field, Equals(object) screens null, identity and exact runtime type before
 * delegating to it, and GetHashCode folds the same fields into one number. The segment classes
 * hold lists typed by item interfaces that the item classes implement, so item equality and
 * hashing feed into each segment's own.
 */
#nullable enable

using StrawberryShake;

namespace AtlasQLNS
{
    /// <summary>
    /// Holds one component's fields. It implements IGetComponents_GetComponents_Items as well as
    /// its own interface, so it can be carried wherever the query's general item type is expected.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetComponents_GetComponents_Items_Components
        : global::System.IEquatable<GetComponents_GetComponents_Items_Components>, IGetComponents_GetComponents_Items_Components, IGetComponents_GetComponents_Items
    {
        /// <summary>
        /// Copies each argument into its property without validation, so nulls pass through
        /// unchanged. Callers must supply non-null Title, Description and ComponentOwnerId, because
        /// Equals and GetHashCode dereference those three without a null test.
        /// </summary>
        public GetComponents_GetComponents_Items_Components(
            string uuid,
            string title,
            string description,
            string componentType,
            string componentOwnerId,
            string purpose,
            int? securityPlansId,
            string cmmcAssetType,
            string createdById,
            global::System.DateTimeOffset? dateCreated,
            string lastUpdatedById,
            global::System.DateTimeOffset? dateLastUpdated,
            string status,
            bool cmmcExclusion,
            int id,
            bool isPublic)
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

        /// <summary>
        /// Uuid
        /// </summary>
        public string Uuid { get; }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; }

        /// <summary>
        /// Description
        /// </summary>
        public string Description { get; }

        /// <summary>
        /// Type
        /// </summary>
        public string ComponentType { get; }

        /// <summary>
        /// Component Owner
        /// </summary>
        public string ComponentOwnerId { get; }

        /// <summary>
        /// Purpose
        /// </summary>
        public string Purpose { get; }

        /// <summary>
        /// Nullable integer. Equals compares it with the lifted == operator, which treats two nulls
        /// as equal and null against a value as unequal. A null adds nothing to the hash.
        /// </summary>
        public int? SecurityPlansId { get; }

        /// <summary>
        /// CMMC Asset Type
        /// </summary>
        public string CmmcAssetType { get; }

        /// <summary>
        /// Created By
        /// </summary>
        public string CreatedById { get; }

        /// <summary>
        /// Date Created
        /// </summary>
        public global::System.DateTimeOffset? DateCreated { get; }

        /// <summary>
        /// Last Updated By
        /// </summary>
        public string LastUpdatedById { get; }

        /// <summary>
        /// Date Last Updated
        /// </summary>
        public global::System.DateTimeOffset? DateLastUpdated { get; }

        /// <summary>
        /// Status
        /// </summary>
        public string Status { get; }

        /// <summary>
        /// Use for CMMC Exclusion (not applicable)
        /// </summary>
        public bool CmmcExclusion { get; }

        /// <summary>
        /// The database id of the item
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// Is this item public?
        /// </summary>
        public bool IsPublic { get; }

        /// <summary>
        /// Compares all sixteen properties by value and stops at the first mismatch. It is virtual,
        /// but the exact-type check below still confines equality to instances of the same runtime
        /// class.
        /// </summary>
        public virtual global::System.Boolean Equals(GetComponents_GetComponents_Items_Components? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            // Requires the exact same runtime type, so a derived-class instance with identical
            // fields is never equal to an instance of this class. This keeps a.Equals(b) and
            // b.Equals(a) in agreement.
            if (other.GetType() != GetType())
            {
                return false;
            }

            // Nullable strings follow the pattern "both null, or this one non-null and equal", so
            // null equals only null. string.Equals is ordinal and case-sensitive, so "Active" and
            // "active" differ. DateTimeOffset values compare by instant, so 12:00 +02:00 equals
            // 10:00 +00:00. Title, Description and ComponentOwnerId skip the null test.
            return
                (Uuid == null && other.Uuid == null || Uuid != null && Uuid.Equals(other.Uuid)) &&
                Title.Equals(other.Title) &&
                Description.Equals(other.Description) &&
                (ComponentType == null && other.ComponentType == null || ComponentType != null && ComponentType.Equals(other.ComponentType)) &&
                ComponentOwnerId.Equals(other.ComponentOwnerId) &&
                (Purpose == null && other.Purpose == null || Purpose != null && Purpose.Equals(other.Purpose)) &&
                SecurityPlansId == other.SecurityPlansId &&
                (CmmcAssetType == null && other.CmmcAssetType == null || CmmcAssetType != null && CmmcAssetType.Equals(other.CmmcAssetType)) &&
                (CreatedById == null && other.CreatedById == null || CreatedById != null && CreatedById.Equals(other.CreatedById)) &&
                (!DateCreated.HasValue && !other.DateCreated.HasValue || DateCreated.HasValue && DateCreated.Equals(other.DateCreated)) &&
                (LastUpdatedById == null && other.LastUpdatedById == null || LastUpdatedById != null && LastUpdatedById.Equals(other.LastUpdatedById)) &&
                (!DateLastUpdated.HasValue && !other.DateLastUpdated.HasValue || DateLastUpdated.HasValue && DateLastUpdated.Equals(other.DateLastUpdated)) &&
                (Status == null && other.Status == null || Status != null && Status.Equals(other.Status)) &&
                CmmcExclusion == other.CmmcExclusion &&
                Id == other.Id &&
                IsPublic == other.IsPublic;
        }

        /// <summary>
        /// Entry point for callers holding an object reference, such as non-generic collections. It
        /// repeats the cheap null, identity and type checks, so the cast on the last line cannot
        /// fail.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetComponents_GetComponents_Items_Components)obj);
        }

        /// <summary>
        /// Starts at 5 and XORs in 397 times each field's hash, skipping null fields. Equal objects
        /// therefore produce equal hashes, which dictionaries and hash sets require. unchecked lets
        /// the multiplication wrap around on overflow instead of throwing when the project builds
        /// with overflow checking.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 5;

                // Skipping a null leaves the hash untouched. This matches Equals, which treats two
                // nulls as equal, so both sides hash the same.
                if (Uuid is not null)
                {
                    hash ^= 397 * Uuid.GetHashCode();
                }

                hash ^= 397 * Title.GetHashCode();
                hash ^= 397 * Description.GetHashCode();

                if (ComponentType is not null)
                {
                    hash ^= 397 * ComponentType.GetHashCode();
                }

                hash ^= 397 * ComponentOwnerId.GetHashCode();

                if (Purpose is not null)
                {
                    hash ^= 397 * Purpose.GetHashCode();
                }

                if (SecurityPlansId is not null)
                {
                    hash ^= 397 * SecurityPlansId.GetHashCode();
                }

                if (CmmcAssetType is not null)
                {
                    hash ^= 397 * CmmcAssetType.GetHashCode();
                }

                if (CreatedById is not null)
                {
                    hash ^= 397 * CreatedById.GetHashCode();
                }

                // A DateTimeOffset? that has a value hashes like its underlying DateTimeOffset,
                // which is based on the UTC instant. The same moment written with different
                // offsets therefore hashes equally, as Equals requires.
                if (DateCreated is not null)
                {
                    hash ^= 397 * DateCreated.GetHashCode();
                }

                if (LastUpdatedById is not null)
                {
                    hash ^= 397 * LastUpdatedById.GetHashCode();
                }

                if (DateLastUpdated is not null)
                {
                    hash ^= 397 * DateLastUpdated.GetHashCode();
                }

                if (Status is not null)
                {
                    hash ^= 397 * Status.GetHashCode();
                }

                // A bool hashes to 1 for true and 0 for false. A false CmmcExclusion contributes
                // 397 * 0 = 0 and leaves the hash unchanged, while true XORs in 397.
                hash ^= 397 * CmmcExclusion.GetHashCode();
                // An int hashes to itself, so Id 3 XORs in 1191. CmmcExclusion and IsPublic each
                // XOR in the same 397 when true, so both true cancel out and hash like both false.
                // That only makes a collision; Equals still tells them apart.
                hash ^= 397 * Id.GetHashCode();
                hash ^= 397 * IsPublic.GetHashCode();
                return hash;
            }
        }
    }
}

#nullable enable

namespace AtlasQLNS
{
    /// <summary>
    /// One page of stakeholder results: the items on this page, the paging information, and the
    /// total count across every page.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetStakeHolders_GetStakeHolders_StakeholdersCollectionSegment
        : global::System.IEquatable<GetStakeHolders_GetStakeHolders_StakeholdersCollectionSegment>, IGetStakeHolders_GetStakeHolders_StakeholdersCollectionSegment, IGetStakeHolders_GetStakeHolders
    {
        /// <summary>
        /// Keeps the references it is given. Equality later depends on the list's contents and on
        /// PageInfo's own Equals.
        /// </summary>
        public GetStakeHolders_GetStakeHolders_StakeholdersCollectionSegment(
            global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_Items> items,
            global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_PageInfo pageInfo,
            int totalCount)
        {
            Items = items;
            PageInfo = pageInfo;
            TotalCount = totalCount;
        }

        /// <summary>
        /// Elements are typed by the general item interface. Any implementing class, such as
        /// GetStakeHolders_GetStakeHolders_Items_Stakeholders, can appear here.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_Items> Items { get; }

        /// <summary>
        /// Information to aid in pagination.
        /// </summary>
        public global::AtlasQLNS.IGetStakeHolders_GetStakeHolders_PageInfo PageInfo { get; }

        /// <summary>
        /// Identifies the total count of items in the connection.
        /// </summary>
        public global::System.Int32 TotalCount { get; }

        /// <summary>
        /// Value equality for a page. It combines list comparison, PageInfo equality and the total
        /// count, after the same null, identity and exact-type screening as the other models.
        /// </summary>
        public virtual global::System.Boolean Equals(GetStakeHolders_GetStakeHolders_StakeholdersCollectionSegment? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Compares Items with StrawberryShake's ComparisonHelper.SequenceEqual. PageInfo is
            // dereferenced directly and so must be non-null. TotalCount is the overall count, so
            // two pages whose items match but whose totals differ are unequal.
            return StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items) &&
                PageInfo.Equals(other.PageInfo) &&
                TotalCount == other.TotalCount;
        }

        /// <summary>
        /// Object-typed overload. After the type check, the cast to this class always succeeds.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetStakeHolders_GetStakeHolders_StakeholdersCollectionSegment)obj);
        }

        /// <summary>
        /// XORs in each non-null item's hash. Because XOR ignores order, reordering Items leaves
        /// the hash unchanged, and two identical items cancel: [a, a] hashes like an empty list.
        /// Equal segments still hash equally, which is all that is required.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 5;

                // A null Items list and an empty one both add nothing at this step.
                if (Items is not null)
                {
                    foreach (var beacon in Items)
                    {
                        if (beacon is not null)
                        {
                            hash ^= 397 * beacon.GetHashCode();
                        }
                    }
                }

                // PageInfo is read without a null test, consistent with Equals requiring it.
                // TotalCount 10 XORs in 3970.
                hash ^= 397 * PageInfo.GetHashCode();
                hash ^= 397 * TotalCount.GetHashCode();
                return hash;
            }
        }
    }
}

#nullable enable

namespace AtlasQLNS
{
    /// <summary>
    /// One stakeholder. It implements the general item interface, so it can sit in a stakeholder
    /// segment's Items list and take part in that segment's equality and hash.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetStakeHolders_GetStakeHolders_Items_Stakeholders
        : global::System.IEquatable<GetStakeHolders_GetStakeHolders_Items_Stakeholders>, IGetStakeHolders_GetStakeHolders_Items_Stakeholders, IGetStakeHolders_GetStakeHolders_Items
    {
        /// <summary>
        /// Every string may be null, and Equals and GetHashCode guard each one. Only Id is a
        /// non-nullable value.
        /// </summary>
        public GetStakeHolders_GetStakeHolders_Items_Stakeholders(int id, string name, string title, string phone, string email, string address, string notes, string otherID)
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

        public string Name { get; }

        public string Title { get; }

        public string Phone { get; }

        public string Email { get; }

        public string Address { get; }

        public string Notes { get; }

        public string OtherID { get; }

        /// <summary>
        /// Value equality over the id and seven strings. It checks the cheap integer Id first, so
        /// records with different ids are rejected before any string comparison.
        /// </summary>
        public virtual global::System.Boolean Equals(GetStakeHolders_GetStakeHolders_Items_Stakeholders? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Each string follows the null-equals-only-null rule. A stakeholder with a null Email
            // and one with an empty Email are unequal, because "" is not null.
            return Id == other.Id &&
                (Name == null && other.Name == null || Name != null && Name.Equals(other.Name)) &&
                (Title == null && other.Title == null || Title != null && Title.Equals(other.Title)) &&
                (Phone == null && other.Phone == null || Phone != null && Phone.Equals(other.Phone)) &&
                (Email == null && other.Email == null || Email != null && Email.Equals(other.Email)) &&
                (Address == null && other.Address == null || Address != null && Address.Equals(other.Address)) &&
                (Notes == null && other.Notes == null || Notes != null && Notes.Equals(other.Notes)) &&
                (OtherID == null && other.OtherID == null || OtherID != null && OtherID.Equals(other.OtherID));
        }

        /// <summary>
        /// Object-typed overload. It repeats the screening and then delegates to the typed Equals.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetStakeHolders_GetStakeHolders_Items_Stakeholders)obj);
        }

        /// <summary>
        /// Uses the same seed-5, XOR-397 scheme as the other models.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                // Id is always mixed in because an int cannot be null. For example, Id 2 XORs in
                // 794 before any string is considered.
                hash ^= 397 * Id.GetHashCode();

                if (Name is not null)
                {
                    hash ^= 397 * Name.GetHashCode();
                }

                if (Title is not null)
                {
                    hash ^= 397 * Title.GetHashCode();
                }

                if (Phone is not null)
                {
                    hash ^= 397 * Phone.GetHashCode();
                }

                if (Email is not null)
                {
                    hash ^= 397 * Email.GetHashCode();
                }

                if (Address is not null)
                {
                    hash ^= 397 * Address.GetHashCode();
                }

                if (Notes is not null)
                {
                    hash ^= 397 * Notes.GetHashCode();
                }

                if (OtherID is not null)
                {
                    hash ^= 397 * OtherID.GetHashCode();
                }

                return hash;
            }
        }
    }
}

#nullable enable

namespace AtlasQLNS
{
    /// <summary>
    /// One page of security-plan results: the plan items on this page, paging information, and the
    /// total count across every page.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfo_GetSecurityPlanInfo_SecurityPlansCollectionSegment
        : global::System.IEquatable<GetSecurityPlanInfo_GetSecurityPlanInfo_SecurityPlansCollectionSegment>, IGetSecurityPlanInfo_GetSecurityPlanInfo_SecurityPlansCollectionSegment, IGetSecurityPlanInfo_GetSecurityPlanInfo
    {
        /// <summary>
        /// Has the same shape as the stakeholder segment and keeps the passed references as given.
        /// </summary>
        public GetSecurityPlanInfo_GetSecurityPlanInfo_SecurityPlansCollectionSegment(
            global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items> items,
            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo pageInfo,
            int totalCount)
        {
            Items = items;
            PageInfo = pageInfo;
            TotalCount = totalCount;
        }

        /// <summary>
        /// Typed by the general plan item interface, which
        /// GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans implements.
        /// </summary>
        public global::System.Collections.Generic.IReadOnlyList<global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items> Items { get; }

        /// <summary>
        /// Information to aid in pagination.
        /// </summary>
        public global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_PageInfo PageInfo { get; }

        /// <summary>
        /// Identifies the total count of items in the connection.
        /// </summary>
        public global::System.Int32 TotalCount { get; }

        /// <summary>
        /// Value equality for a plan page, built from list comparison, PageInfo equality and the
        /// total.
        /// </summary>
        public virtual global::System.Boolean Equals(GetSecurityPlanInfo_GetSecurityPlanInfo_SecurityPlansCollectionSegment? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Uses ComparisonHelper.SequenceEqual for Items and dereferences PageInfo directly, so
            // PageInfo must be non-null.
            return StrawberryShake.Internal.ComparisonHelper.SequenceEqual(Items, other.Items) &&
                PageInfo.Equals(other.PageInfo) &&
                TotalCount == other.TotalCount;
        }

        /// <summary>
        /// Object-typed overload. After the exact-type check, the cast always succeeds.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetSecurityPlanInfo_GetSecurityPlanInfo_SecurityPlansCollectionSegment)obj);
        }

        /// <summary>
        /// Each non-null plan's hash is XORed in, so list order does not change the result and
        /// duplicate pairs cancel. Equal pages still hash equally.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 5;

                if (Items is not null)
                {
                    foreach (var beacon in Items)
                    {
                        if (beacon is not null)
                        {
                            hash ^= 397 * beacon.GetHashCode();
                        }
                    }
                }

                hash ^= 397 * PageInfo.GetHashCode();
                hash ^= 397 * TotalCount.GetHashCode();
                return hash;
            }
        }
    }
}

#nullable enable

namespace AtlasQLNS
{
    /// <summary>
    /// One security plan. It holds scalar fields, three nested objects (Facility, SystemOwner and
    /// PlanInformationSystemSecurityOfficer) and several optional dates. It implements the general
    /// item interface so plan segments can hold it.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans
        : global::System.IEquatable<GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans>, IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans, IGetSecurityPlanInfo_GetSecurityPlanInfo_Items
    {
        /// <summary>
        /// Stores all twenty-six arguments unchanged. SystemName, OverallCategorization,
        /// Availability, Integrity, Confidentiality, Status and SystemType are read without null
        /// tests in Equals and GetHashCode, so they must be non-null.
        /// </summary>
        public GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans(
            int id,
            string uuid,
            string systemName,
            string description,
            global::System.DateTimeOffset? fedrampDateSubmitted,
            global::System.DateTimeOffset? dateLastUpdated,
            string authorizationBoundary,
            string overallCategorization,
            string availability,
            string integrity,
            string confidentiality,
            global::System.DateTimeOffset? dateCreated,
            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility facility,
            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner systemOwner,
            global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer planInformationSystemSecurityOfficer,
            string fedrampAuthorizationType,
            string fedrampAuthorizationLevel,
            string fedrampAuthorizationStatus,
            string fedrampId,
            string status,
            string categorizationJustification,
            string systemType,
            string dataFlow,
            global::System.DateTimeOffset? fedrampDateAuthorized,
            global::System.DateTimeOffset? approvalDate,
            global::System.DateTimeOffset? expirationDate)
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

        public string Uuid { get; }

        public string SystemName { get; }

        public string Description { get; }

        public global::System.DateTimeOffset? FedrampDateSubmitted { get; }

        public global::System.DateTimeOffset? DateLastUpdated { get; }

        public string AuthorizationBoundary { get; }

        public string OverallCategorization { get; }

        public string Availability { get; }

        public string Integrity { get; }

        public string Confidentiality { get; }

        public global::System.DateTimeOffset? DateCreated { get; }

        /// <summary>
        /// Facility
        /// </summary>
        public global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_Facility Facility { get; }

        /// <summary>
        /// System Owner
        /// </summary>
        public global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_SystemOwner SystemOwner { get; }

        /// <summary>
        /// Information System Security Officer (ISSO)
        /// </summary>
        public global::AtlasQLNS.IGetSecurityPlanInfo_GetSecurityPlanInfo_Items_PlanInformationSystemSecurityOfficer PlanInformationSystemSecurityOfficer { get; }

        /// <summary>
        /// Type
        /// </summary>
        public string FedrampAuthorizationType { get; }

        /// <summary>
        /// Level
        /// </summary>
        public string FedrampAuthorizationLevel { get; }

        /// <summary>
        /// Authorization
        /// </summary>
        public string FedrampAuthorizationStatus { get; }

        /// <summary>
        /// Package ID
        /// </summary>
        public string FedrampId { get; }

        /// <summary>
        /// Status
        /// </summary>
        public string Status { get; }

        /// <summary>
        /// Information Types and Security Categorization Justification
        /// </summary>
        public string CategorizationJustification { get; }

        /// <summary>
        /// System Type
        /// </summary>
        public string SystemType { get; }

        /// <summary>
        /// Data Flow
        /// </summary>
        public string DataFlow { get; }

        /// <summary>
        /// Authorization Date
        /// </summary>
        public global::System.DateTimeOffset? FedrampDateAuthorized { get; }

        /// <summary>
        /// Approval Date
        /// </summary>
        public global::System.DateTimeOffset? ApprovalDate { get; }

        /// <summary>
        /// Expiration Date
        /// </summary>
        public global::System.DateTimeOffset? ExpirationDate { get; }

        /// <summary>
        /// Compares fields in declaration order and stops at the first difference. Integer Id comes
        /// first as the cheapest rejection.
        /// </summary>
        public virtual global::System.Boolean Equals(GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans? other)
        {
            if (other is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, other))
            {
                return true;
            }

            if (other.GetType() != GetType())
            {
                return false;
            }

            // Facility, SystemOwner and PlanInformationSystemSecurityOfficer are compared through
            // their implementing objects' own Equals, so nested equality goes only as deep as
            // those types make it; null against a value is unequal. The ExpirationDate test is
            // written as a conditional but behaves like the other dates: both empty gives true,
            // otherwise this value must exist and equal the other.
            return Id == other.Id &&
                (Uuid == null && other.Uuid == null || Uuid != null && Uuid.Equals(other.Uuid)) &&
                SystemName.Equals(other.SystemName) &&
                (Description == null && other.Description == null || Description != null && Description.Equals(other.Description)) &&
                (!FedrampDateSubmitted.HasValue && !other.FedrampDateSubmitted.HasValue || FedrampDateSubmitted.HasValue && FedrampDateSubmitted.Equals(other.FedrampDateSubmitted)) &&
                (!DateLastUpdated.HasValue && !other.DateLastUpdated.HasValue || DateLastUpdated.HasValue && DateLastUpdated.Equals(other.DateLastUpdated)) &&
                (AuthorizationBoundary == null && other.AuthorizationBoundary == null || AuthorizationBoundary != null && AuthorizationBoundary.Equals(other.AuthorizationBoundary)) &&
                OverallCategorization.Equals(other.OverallCategorization) &&
                Availability.Equals(other.Availability) &&
                Integrity.Equals(other.Integrity) &&
                Confidentiality.Equals(other.Confidentiality) &&
                (!DateCreated.HasValue && !other.DateCreated.HasValue || DateCreated.HasValue && DateCreated.Equals(other.DateCreated)) &&
                (Facility == null && other.Facility == null || Facility != null && Facility.Equals(other.Facility)) &&
                (SystemOwner == null && other.SystemOwner == null || SystemOwner != null && SystemOwner.Equals(other.SystemOwner)) &&
                (PlanInformationSystemSecurityOfficer == null && other.PlanInformationSystemSecurityOfficer == null || PlanInformationSystemSecurityOfficer != null && PlanInformationSystemSecurityOfficer.Equals(other.PlanInformationSystemSecurityOfficer)) &&
                (FedrampAuthorizationType == null && other.FedrampAuthorizationType == null || FedrampAuthorizationType != null && FedrampAuthorizationType.Equals(other.FedrampAuthorizationType)) &&
                (FedrampAuthorizationLevel == null && other.FedrampAuthorizationLevel == null || FedrampAuthorizationLevel != null && FedrampAuthorizationLevel.Equals(other.FedrampAuthorizationLevel)) &&
                (FedrampAuthorizationStatus == null && other.FedrampAuthorizationStatus == null || FedrampAuthorizationStatus != null && FedrampAuthorizationStatus.Equals(other.FedrampAuthorizationStatus)) &&
                (FedrampId == null && other.FedrampId == null || FedrampId != null && FedrampId.Equals(other.FedrampId)) &&
                Status.Equals(other.Status) &&
                (CategorizationJustification == null && other.CategorizationJustification == null || CategorizationJustification != null && CategorizationJustification.Equals(other.CategorizationJustification)) &&
                SystemType.Equals(other.SystemType) &&
                (DataFlow == null && other.DataFlow == null || DataFlow != null && DataFlow.Equals(other.DataFlow)) &&
                (!FedrampDateAuthorized.HasValue && !other.FedrampDateAuthorized.HasValue || FedrampDateAuthorized.HasValue && FedrampDateAuthorized.Equals(other.FedrampDateAuthorized)) &&
                (!ApprovalDate.HasValue && !other.ApprovalDate.HasValue || ApprovalDate.HasValue && ApprovalDate.Equals(other.ApprovalDate)) &&
                (
                    ExpirationDate.HasValue || other.ExpirationDate.HasValue
                        ? ExpirationDate.HasValue && ExpirationDate.Equals(other.ExpirationDate)
                        : true);
        }

        /// <summary>
        /// Object-typed overload. It repeats the screening so the final cast cannot fail.
        /// </summary>
        public override global::System.Boolean Equals(global::System.Object? obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (global::System.Object.ReferenceEquals(this, obj))
            {
                return true;
            }

            if (obj.GetType() != GetType())
            {
                return false;
            }

            return Equals((GetSecurityPlanInfo_GetSecurityPlanInfo_Items_security_plans)obj);
        }

        /// <summary>
        /// Folds the plan's fields into one hash with the seed-5, XOR-397 scheme and skips null
        /// references and empty dates. The result stays consistent with Equals, which treats those
        /// as equal only to themselves.
        /// </summary>
        public override global::System.Int32 GetHashCode()
        {
            unchecked
            {
                var hash = 5;
                // Id is mixed in first and unconditionally. The seven fields hashed without a null
                // test are the same ones Equals dereferences, so both methods share one non-null
                // precondition.
                hash ^= 397 * Id.GetHashCode();

                if (Uuid is not null)
                {
                    hash ^= 397 * Uuid.GetHashCode();
                }

                hash ^= 397 * SystemName.GetHashCode();

                if (Description is not null)
                {
                    hash ^= 397 * Description.GetHashCode();
                }

                // An empty date is skipped. A present date hashes by its UTC instant, matching
                // DateTimeOffset equality, so 09:00 +01:00 and 08:00 +00:00 contribute the same
                // value.
                if (FedrampDateSubmitted is not null)
                {
                    hash ^= 397 * FedrampDateSubmitted.GetHashCode();
                }

                if (DateLastUpdated is not null)
                {
                    hash ^= 397 * DateLastUpdated.GetHashCode();
                }

                if (AuthorizationBoundary is not null)
                {
                    hash ^= 397 * AuthorizationBoundary.GetHashCode();
                }

                hash ^= 397 * OverallCategorization.GetHashCode();
                hash ^= 397 * Availability.GetHashCode();
                hash ^= 397 * Integrity.GetHashCode();
                hash ^= 397 * Confidentiality.GetHashCode();

                if (DateCreated is not null)
                {
                    hash ^= 397 * DateCreated.GetHashCode();
                }

                // Nested objects contribute their own GetHashCode. For this hash to stay
                // consistent with Equals, each nested type's hash must agree with its Equals.
                if (Facility is not null)
                {
                    hash ^= 397 * Facility.GetHashCode();
                }

                if (SystemOwner is not null)
                {
                    hash ^= 397 * SystemOwner.GetHashCode();
                }

                if (PlanInformationSystemSecurityOfficer is not null)
                {
                    hash ^= 397 * PlanInformationSystemSecurityOfficer.GetHashCode();
                }

                if (FedrampAuthorizationType is not null)
                {
                    hash ^= 397 * FedrampAuthorizationType.GetHashCode();
                }

                if (FedrampAuthorizationLevel is not null)
                {
                    hash ^= 397 * FedrampAuthorizationLevel.GetHashCode();
                }

                if (FedrampAuthorizationStatus is not null)
                {
                    hash ^= 397 * FedrampAuthorizationStatus.GetHashCode();
                }

                if (FedrampId is not null)
                {
                    hash ^= 397 * FedrampId.GetHashCode();
                }

                hash ^= 397 * Status.GetHashCode();

                if (CategorizationJustification is not null)
                {
                    hash ^= 397 * CategorizationJustification.GetHashCode();
                }

                hash ^= 397 * SystemType.GetHashCode();

                if (DataFlow is not null)
                {
                    hash ^= 397 * DataFlow.GetHashCode();
                }

                if (FedrampDateAuthorized is not null)
                {
                    hash ^= 397 * FedrampDateAuthorized.GetHashCode();
                }

                if (ApprovalDate is not null)
                {
                    hash ^= 397 * ApprovalDate.GetHashCode();
                }

                // ExpirationDate uses the same skip-if-empty rule as the other dates, in step with
                // its conditional-form test in Equals.
                if (ExpirationDate is not null)
                {
                    hash ^= 397 * ExpirationDate.GetHashCode();
                }

                return hash;
            }
        }
    }
}
