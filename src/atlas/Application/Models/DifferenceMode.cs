namespace Atlas.Application.Models
{
    /// <summary>
    /// How catalog differences are laid out: the lists of records to create, update and remove
    /// (HierarchicalByParent, the catalogues API's flatReport, which its CSV is written from),
    /// the differences organised by record (HierarchicalByRecordId: hierarchicalReport), or the
    /// change models built from them (Sequential: dataModelsReport).
    /// </summary>
    public enum DifferenceMode
    {
        Sequential,
        HierarchicalByParent,
        HierarchicalByRecordId,
        FlatReport = HierarchicalByParent,
        HierarchicalReport = HierarchicalByRecordId,
        DataModelsReport = Sequential
    }
}
