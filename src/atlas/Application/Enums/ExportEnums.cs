/*
 * Lists FedRAMP revisions, each with a numeric value equal to its revision number.
 */
using System.ComponentModel;

namespace Atlas.Application.Enums;

public class ExportEnums
{
    public enum FedRAMPVersion
    {
        [Description("rev4")] rev4 = 4,
        [Description("rev5")] rev5 = 5
    }
 
}
