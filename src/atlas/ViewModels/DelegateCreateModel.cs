using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    /// <summary>
    /// The data type that is returned for an DelegateViewModel
    /// </summary>
    public class DelegateCreateModel
    {
        public int Id { get; set; }
        public string UUID { get; set; }
        /// <summary>
        /// The user who hands off work; DelegateUserId is the user acting for them.
        /// </summary>
        public string RenlaRenUserId { get; set; }
        public string DelegateUserId { get; set; }
    }
}
