/*
 * Defines three categorization shapes of decreasing size. The first is the full record with
 * archive and audit fields, the second is a sub model with creation audit only, and the third is a
 * bare id-and-name pair.
 */
using Atlas.ResponseModels.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class CategorizationResponseModel
    {
        public int Id { get; set; }
        public bool IsPublic { get; set; }
        public string UUID { get; set; } = null!;
        public string Name { get; set; } = null!;
        public bool Archived { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
        public string? LastUpdatedBy { get; set; }
        public string? LastUpdatedById { get; set; }
        public DateTime? DateLastUpdated { get; set; }
    }

    /// <summary>
    /// Unlike the full model, Name here has no null! initializer; both start as null until set.
    /// </summary>
    public class CategorizationResponseSubModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string? CreatedBy { get; set; }
        public string? CreatedById { get; set; }
        public DateTime? DateCreated { get; set; }
    }

    public class CategorizationNameResponseModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Name is the only field besides Id, for lists that need just a label.
        /// </summary>
        public string Name { get; set; }
    }
}
