/*
 * Immutable outcome of an authorization operation: result type, message, JWT and time stamp, all
 * required at creation.
 */
using System;

namespace Atlas.ServiceContracts;

public readonly struct AuthorizationOpResult
{
    public required AuthOpResultType AuthOpResultType { get; init; }
    public required string Message { get; init; }
    public required string JwtToken { get; init; }
    public required DateTime TimeStamp { get; init; }
}
