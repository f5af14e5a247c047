/*
 * Pairs a program's integer Id with its Title for id-and-label lists.
 */
using System.ComponentModel.DataAnnotations;

namespace Atlas.ResponseModels
{
    public class ProgramIdAndTitleResponseModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }
}
