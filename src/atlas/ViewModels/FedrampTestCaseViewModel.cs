/*
 * Bundles a Syncfusion worksheet and a row number with the recent and previous test results and
 * risks. It also carries a control implementation, its implementation status, a source id and an
 * isRev4 flag.
 */
using atlas.Models;
using atlas.Services;
using Syncfusion.XlsIO;

namespace atlas.ViewModels
{
    public class FedrampTestCaseViewModel
    {
        public bool isRev4 { get; set; }
        public IWorksheet Worksheet { get; set; }
        public int RowNumber { get; set; }
        public FedrampExportService.TestCaseRisk RecentRisk { get; set; }
        public FedrampExportService.TestCaseRisk PreviousRisk { get; set; }

        public ControlTestResult RecentTest { get; set; }
        public ControlTestResult PreviousTest { get; set; }
        public controlImplementation Control { get; set; }
        public string ImplementationStatus { get; set; }
        public string SourceId { get; set; }
    }
}
