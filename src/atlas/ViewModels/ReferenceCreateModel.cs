/*
 * Carries the fields needed to create a reference, with ParentID and ParentModule pairing it to
 * the record it belongs to. Unlike ReferenceViewModel it has no creator, updater or timestamp
 * fields, and DatePublished may be left null.
 */
using atlas.Models;
using MediatR;
using System.ComponentModel.DataAnnotations;

namespace atlas.ViewModels
{
    public class ReferenceCreateModel
    {

        public int Id { get; set; }
        public string UUID { get; set; }
        public bool IsPublic { get; set; }
        public string IdentificationNumber { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Version { get; set; }
        public DateTime? DatePublished { get; set; }
        public string ReferenceType { get; set; }
        public string Link { get; set; }
        public int ParentID { get; set; }
        public string ParentModule { get; set; }


    }
}
