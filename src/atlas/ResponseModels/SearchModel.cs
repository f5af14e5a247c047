using atlas.ViewModels;

namespace Atlas.ResponseModels
{
    /// <summary>
    /// A list request: paging and sort, the parent record and module the rows belong to, the
    /// keyword search, the dashboard filters (Base, GroupBy, IntDays, startsIn, Window) and a
    /// saved query whose parameters filter the rows.
    /// </summary>
    public class SearchModel
    {
        public int Id { get; set; }
        public string Sort { get; set; }
        public string Direction { get; set; }
        public int Page { get; set; }
        public int PageSize { get; set; }
        public int ParentID { get; set; }
        public string Module { get; set; }
        public bool SubTab { get; set; }
        public string Base { get; set; }
        public string GroupBy { get; set; }
        public int IntDays { get; set; }
        public int startsIn { get; set; }
        public string Window { get; set; }
        public string Workbench { get; set; }
        public string SimpleSearch { get; set; }
        public int? ssp_id { get; set; }
        public QueryViewModel Query { get; set; }
        public bool? isCmmcPackageSearch { get; set; }
    }
}
