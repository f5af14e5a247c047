/*
 * Translates the status labels stored for components into four OSCAL values. The switch needs
 * exact, case-sensitive matches, and any label it does not know, including null, becomes "other".
 */
namespace Atlas.Exports.Models.OSCAL
{
    public class ComponentStatus
    {
        public struct Status
        {
            public const string Active = "Active";
            public const string DraftPending = "Draft/Pending";
            public const string InactiveRetired = "Inactive/Retired";
            public const string Cancelled = "Cancelled";
            public const string UndergoingMajorModification = "Undergoing Major Modification";
            public const string Other = "Other";
        }

        // The stored statuses under the names ComponentsController filters on.
        public const string Active = Status.Active;
        public const string DraftOrPending = Status.DraftPending;
        public const string InactiveOrRetired = Status.InactiveRetired;
        public const string Cancelled = Status.Cancelled;

        /// <summary>
        /// These are the lowercase, hyphenated values written into OSCAL output.
        /// </summary>
        public struct OscalStatus
        {
            public const string Operational = "operational";
            public const string UnderDevelopment = "under-development";
            public const string Disposition = "disposition";
            public const string Other = "other";
        }

        /// <summary>
        /// For example, "Undergoing Major Modification" and "Draft/Pending" both give
        /// "under-development", and "Cancelled" and "Inactive/Retired" both give "disposition".
        /// "Other" falls to the default like any unknown label.
        /// </summary>
        public static string getOscalStatus(string status)
        {
            switch (status)
            {
                case Status.Active:
                    return OscalStatus.Operational;
                case Status.DraftPending:
                case Status.UndergoingMajorModification:
                    return OscalStatus.UnderDevelopment;
                case Status.InactiveRetired:
                case Status.Cancelled:
                    return OscalStatus.Disposition;
                default:
                    return OscalStatus.Other;
            }
        }
    }
}
