/*
 * Declares an exception that only passes a message, and optionally an inner cause, to Exception.
 */
namespace Atlas.Application.Exceptions;

public class DependentDataException : Exception
{
    public DependentDataException(string message) : base(message)
    {
    }

    public DependentDataException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
