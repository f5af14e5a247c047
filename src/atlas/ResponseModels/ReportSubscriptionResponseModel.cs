using atlas.Models;

namespace Atlas.ResponseModels
{
    /// <summary>
    /// A report subscription: whom the report goes to, from when and how often.
    /// </summary>
    public class ReportSubscriptionResponseModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        public int? ReportBuilderConfigId { get; set; }
        public string Email { get; set; }
        public string Recurrence { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? LastSent { get; set; }

        /// <summary>
        /// Takes the subscription's fields; returns this model.
        /// </summary>
        public ReportSubscriptionResponseModel MapFrom(ReportSubscription subscription)
        {
            Id = subscription.Id;
            UUID = subscription.UUID;
            ReportBuilderConfigId = subscription.ReportBuilderConfigId;
            Email = subscription.Email;
            Recurrence = subscription.Recurrence;
            StartDate = subscription.StartDate;
            LastSent = subscription.LastSent;
            return this;
        }
    }
}
