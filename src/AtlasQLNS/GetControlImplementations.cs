/*
 * Sends the GetControlImplementations GraphQL operation through an injected StrawberryShake
 * executor, built on the same pattern as GetAssetsQuery. The query class formats three optional
 * integers into named variables and pairs them with the singleton
 * GetControlImplementationsQueryDocument. Its ExecuteAsync or Watch method then passes the
 * resulting request on. The document supplies the request id from its fixed hash, marks the
 * operation as a query, and provides the body bytes.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;
using AtlasQLNS;
#nullable enable
namespace AtlasQLNS
{
    /// <summary>
    /// The GetControlImplementations query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetControlImplementationsQuery
        : global::AtlasQLNS.IGetControlImplementationsQuery
    {
        /// <summary>
        /// Sole executor for this query; all results and watch streams come from it.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetControlImplementationsResult> _operationExecutor;
        /// <summary>
        /// Int scalar formatter shared by the securityPlanId, numTake and numSkip conversions.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter;

        public GetControlImplementationsQuery(
                    global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetControlImplementationsResult> operationExecutor,
                    global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // Rejects a null executor immediately, so a constructed instance always has one to
            // delegate to.
            _operationExecutor = operationExecutor ??
                throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // Resolved once at construction, never per call.
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
        }

        /// <summary>
        /// Tells IOperationRequestFactory consumers that requests from this factory produce
        /// IGetControlImplementationsResult.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::AtlasQLNS.IGetControlImplementationsResult);

        /// <summary>
        /// One-shot execution: formats the arguments into a request and awaits the executor's
        /// single result.
        /// </summary>
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetControlImplementationsResult>> ExecuteAsync(
            int? securityPlanId,
            int? numTake,
            int? numSkip,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(
                securityPlanId,
                numTake,
                numSkip);

            // The awaited result is returned without inspection, so any errors it carries reach
            // the caller inside the IOperationResult.
            var result = await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Returns a stream of results from the executor instead of one awaited value; strategy is
        /// forwarded as given, including null.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetControlImplementationsResult>> Watch(
            int? securityPlanId,
            int? numTake,
            int? numSkip,
            global::StrawberryShake.ExecutionStrategy? strategy = default)
        {
            var request = CreateRequest(
                securityPlanId,
                numTake,
                numSkip);

            return _operationExecutor.Watch(request, strategy);
        }

        /// <summary>
        /// Every variable key is present in the dictionary; for example, calling with (12, 25,
        /// null) yields securityPlanId and numTake formatted by the Int formatter and numSkip set
        /// to null.
        /// </summary>
        private global::StrawberryShake.OperationRequest CreateRequest(
            int? securityPlanId,
            int? numTake,
            int? numSkip)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            // Each Format call sends non-null values through _intFormatter and leaves null as
            // null.
            variables.Add("securityPlanId", FormatSecurityPlanId(securityPlanId));
            variables.Add("numTake", FormatNumTake(numTake));
            variables.Add("numSkip", FormatNumSkip(numSkip));

            // Delegates to the dictionary overload so that this typed path and
            // IOperationRequestFactory.Create build requests the same way.
            return CreateRequest(variables);
        }

        /// <summary>
        /// Uses the document's Hash value as the id and the shared document instance; requests
        /// carry no files and always use RequestStrategy.Default.
        /// </summary>
        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                id: global::AtlasQLNS.GetControlImplementationsQueryDocument.Instance.Hash.Value,
                name: "GetControlImplementations",
                document: global::AtlasQLNS.GetControlImplementationsQueryDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Null input returns null unformatted; any integer, zero included, goes to the Int
        /// formatter.
        /// </summary>
        private object? FormatSecurityPlanId(int? value)
        {
            if (!value.HasValue)
            {
                return value;
            }

            // The nullable is boxed to its underlying int when passed to Format.
            return _intFormatter.Format(value);
        }

        /// <summary>
        /// Applies the same null-or-format rule to numTake.
        /// </summary>
        private object? FormatNumTake(int? value)
        {
            if (!value.HasValue)
            {
                return value;
            }

            return _intFormatter.Format(value);
        }

        /// <summary>
        /// Applies the same null-or-format rule to numSkip.
        /// </summary>
        private object? FormatNumSkip(int? value)
        {
            if (!value.HasValue)
            {
                return value;
            }

            return _intFormatter.Format(value);
        }

        /// <summary>
        /// Bypasses the Format methods, so the dictionary passed in must already hold formatted
        /// values under the GraphQL variable names.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }

    /// <summary>
    /// The GetControlImplementations query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetControlImplementationsQueryDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// A constant "md5Hash" value used as the request id; nothing here derives it from Body.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = new(
            "md5Hash",
            "33441d7fe9a760552f8589ab90c32a9c");

        /// <summary>
        /// Private so that Instance stays the single object of this type.
        /// </summary>
        private GetControlImplementationsQueryDocument()
        {
        }

        /// <summary>
        /// Identifies the operation as a query.
        /// </summary>
        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// Returns a newly allocated array on each access, wrapped as a read-only span.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[]
        {
            113,117,101,114,121,32,71,101,116,67,111,110,116,114,111,108,73,109,112,108,101,109,101,110,116,97,116,105,111,110,115,40,36,115,101,99,117,114,105,116,121,80,
            108,97,110,73,100,58,32,73,110,116,44,32,36,110,117,109,84,97,107,101,58,32,73,110,116,44,32,36,110,117,109,83,107,105,112,58,32,73,110,116,41,32,123,32,71,
            101,116,67,111,110,116,114,111,108,73,109,112,108,101,109,101,110,116,97,116,105,111,110,115,58,32,99,111,110,116,114,111,108,73,109,112,108,101,109,101,110,
            116,97,116,105,111,110,115,40,111,114,100,101,114,58,32,91,32,123,32,105,100,58,32,65,83,67,32,125,32,93,44,32,116,97,107,101,58,32,36,110,117,109,84,97,107,
            101,44,32,115,107,105,112,58,32,36,110,117,109,83,107,105,112,44,32,119,104,101,114,101,58,32,123,32,97,110,100,58,32,91,32,123,32,112,97,114,101,110,116,73,
            100,58,32,123,32,101,113,58,32,36,115,101,99,117,114,105,116,121,80,108,97,110,73,100,32,125,32,125,32,93,32,125,41,32,123,32,95,95,116,121,112,101,110,97,
            109,101,32,105,116,101,109,115,32,123,32,95,95,116,121,112,101,110,97,109,101,32,105,100,32,117,117,105,100,32,99,111,110,116,114,111,108,73,68,32,105,109,
            112,108,101,109,101,110,116,97,116,105,111,110,32,114,101,115,112,111,110,115,105,98,105,108,105,116,121,32,115,116,97,116,117,115,32,99,111,110,116,114,111,
            108,32,123,32,95,95,116,121,112,101,110,97,109,101,32,99,111,110,116,114,111,108,73,100,32,99,111,110,116,114,111,108,79,98,106,101,99,116,105,118,101,115,
            32,123,32,95,95,116,121,112,101,110,97,109,101,32,110,97,109,101,32,100,101,115,99,114,105,112,116,105,111,110,32,46,46,46,32,111,110,32,67,111,110,116,114,
            111,108,79,98,106,101,99,116,105,118,101,32,123,32,105,100,32,125,32,125,32,112,97,114,97,109,101,116,101,114,115,32,123,32,95,95,116,121,112,101,110,97,109,
            101,32,105,100,32,117,117,105,100,32,100,97,116,97,84,121,112,101,32,112,97,114,97,109,101,116,101,114,73,100,32,116,101,120,116,32,46,46,46,32,111,110,32,
            67,111,110,116,114,111,108,80,97,114,97,109,101,116,101,114,32,123,32,105,100,32,125,32,125,32,46,46,46,32,111,110,32,115,101,99,117,114,105,116,121,95,99,
            111,110,116,114,111,108,115,32,123,32,105,100,32,125,32,125,32,46,46,46,32,111,110,32,99,111,110,116,114,111,108,73,109,112,108,101,109,101,110,116,97,116,
            105,111,110,32,123,32,105,100,32,125,32,125,32,112,97,103,101,73,110,102,111,32,123,32,95,95,116,121,112,101,110,97,109,101,32,104,97,115,78,101,120,116,80,
            97,103,101,32,104,97,115,80,114,101,118,105,111,117,115,80,97,103,101,32,125,32,116,111,116,97,108,67,111,117,110,116,32,125,32,125,
        };

        /// <summary>
        /// Gives the document text by UTF-8 decoding of Body.
        /// </summary>
        public override string ToString() => Encoding.UTF8.GetString(Body);

        /// <summary>
        /// The one shared instance, created with the type and referenced by every request's id and
        /// document.
        /// </summary>
        public static GetControlImplementationsQueryDocument Instance { get; } = new GetControlImplementationsQueryDocument();

    }
}
