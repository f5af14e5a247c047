/*
 * Enumerates six FedRamp baseline profiles, one for each pairing of revision 4 or 5 with a high,
 * moderate or low level. Each member carries a ProfileInfo attribute whose string locates that
 * baseline's resolved-profile catalog in XML form.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.Exports.Models.OSCAL
{
    /// <summary>
    /// Members have no explicit values, so they number 0 through 5 in declaration order; reordering
    /// or inserting members changes the numeric value of any later member.
    /// </summary>
    public enum FedRampProfile
    {
        /// <summary>
        /// Rev4 members point to revision 4 content and Rev5 members to revision 5; the level in
        /// each member name matches the level in its location string.
        /// </summary>
        [ProfileInfo("https://raw.githubusercontent.com/GSA/fedramp-automation/master/dist/content/rev4/baselines/xml/FedRAMP_rev4_HIGH-baseline-resolved-profile_catalog.xml")]
        Rev4High,
        [ProfileInfo("https://raw.githubusercontent.com/GSA/fedramp-automation/master/dist/content/rev4/baselines/xml/FedRAMP_rev4_MODERATE-baseline-resolved-profile_catalog.xml")]
        Rev4Moderate,
        [ProfileInfo("https://raw.githubusercontent.com/GSA/fedramp-automation/master/dist/content/rev4/baselines/xml/FedRAMP_rev4_LOW-baseline-resolved-profile_catalog.xml")]
        Rev4Low,
        [ProfileInfo("https://raw.githubusercontent.com/GSA/fedramp-automation/master/dist/content/rev5/baselines/xml/FedRAMP_rev5_HIGH-baseline-resolved-profile_catalog.xml")]
        Rev5High,
        [ProfileInfo("https://raw.githubusercontent.com/GSA/fedramp-automation/master/dist/content/rev5/baselines/xml/FedRAMP_rev5_MODERATE-baseline-resolved-profile_catalog.xml")]
        Rev5Moderate,
        [ProfileInfo("https://raw.githubusercontent.com/GSA/fedramp-automation/master/dist/content/rev5/baselines/xml/FedRAMP_rev5_LOW-baseline-resolved-profile_catalog.xml")]
        Rev5Low
    }
}
