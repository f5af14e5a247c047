/*
 * Record of an email: sender and recipient addresses, subject, body, a nullable send time, and the
 * sending user as display string and id.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion
namespace atlas.ViewModels
{
    /// <summary>
    /// The data type that is returned for an EmailViewModel
    /// </summary>
    public class EmailViewModel
    {
        /// <summary>
        /// [Key] marks Id as the entity key for tools that read data annotations, such as Entity
        /// Framework Core.
        /// </summary>
        [Key]
        public int Id { get; set; }
        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public DateTime? DateSent { get; set; }
        public string EmailSender { get; set; }
        public string EmailSenderId { get; set; }
    }
}
