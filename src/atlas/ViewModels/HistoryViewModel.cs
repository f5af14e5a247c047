/*
 * One history entry: event date and type, the module and record id it concerns, the user's name
 * and id, a title, and the user's avatar as raw bytes.
 */
#region

using System;
using System.ComponentModel.DataAnnotations;

#endregion

namespace atlas.ViewModels
{
    public class HistoryViewModel
    {
        [Key]
        public int Id { get; set; }
        public DateTime? eventDate { get; set; }
        public string module { get; set; }
        public int recordID { get; set; }
        public string eventType { get; set; }
        public string User { get; set; }
        public string UserId { get; set; }
        public string Title { get; set; }
        public byte[] Avatar { get; set; }
    }
}
