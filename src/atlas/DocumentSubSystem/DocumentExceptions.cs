/*
 * Exceptions for reading and writing Office files. The loading exception carries the attempted
 * path, the reason and the file type, and adds all three to its ToString output.
 */
namespace Atlas.DocumentSubSystem;
public class OfficeDocumentLoadingException : Exception
{
    /// <summary>
    /// AttemptedLoadLocation and Reason are init-only. OfficeFileType can still be changed after
    /// the exception is built.
    /// </summary>
    public string AttemptedLoadLocation { get; init; }
    public string Reason { get; init; }
    public OfficeFileType OfficeFileType { get; set; }
    public override string ToString()
    {
        return $"{base.ToString()}, {nameof(AttemptedLoadLocation)}: {AttemptedLoadLocation}, {nameof(Reason)}: {Reason}, {nameof(OfficeFileType)}: {OfficeFileType}";
    }
}

public class OfficeDocumentWritingException : Exception
{
}
