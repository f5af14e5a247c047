/*
 * Has the same count-plus-rows shape as PagingResponseModel<T>, fixed to program summary rows
 * whose only nullable member is ProgramManagerId.
 */
namespace Atlas.ResponseModels
{
    public class ProgramListResponseModel
    {
        public int TotalItems {  get; set; }
        public IEnumerable<ProgramFilterResponseModel> Items { get; set; } 
    }

    public class ProgramFilterResponseModel
    {
        public int Id { get; set; } 
        public string Title { get; set; } 
        public string ProgramManager { get; set; } 
        public string? ProgramManagerId { get; set; }
        public string Status { get; set; } 
    }
}
