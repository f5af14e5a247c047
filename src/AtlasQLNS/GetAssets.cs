/*
 * Builds and sends the GetAssets GraphQL operation through StrawberryShake. GetAssetsQuery turns
 * three optional integers into a variables dictionary and wraps it with the shared
 * GetAssetsQueryDocument into an OperationRequest. It then hands that request to the injected
 * executor, either once (ExecuteAsync) or as an observable stream (Watch). Each non-null integer
 * passes through the "Int" input formatter resolved at construction, and each null is stored as
 * null under its key. GetAssetsQueryDocument is a singleton whose Hash value becomes the request
 * id and whose Body bytes are the document sent with every request.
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
    /// The GetAssets query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetAssetsQuery
        : global::AtlasQLNS.IGetAssetsQuery
    {
        /// <summary>
        /// Performs the actual execution; ExecuteAsync and Watch both delegate to it, and the class
        /// keeps no per-request state of its own.
        /// </summary>
        private readonly global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetAssetsResult> _operationExecutor;
        /// <summary>
        /// Formatter for the GraphQL Int scalar, resolved once in the constructor and reused by all
        /// three Format methods.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter;

        public GetAssetsQuery(
                    global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetAssetsResult> operationExecutor,
                    global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null executor throws ArgumentNullException at construction rather than when the
            // first request is sent.
            _operationExecutor = operationExecutor ??
                throw new global::System.ArgumentNullException(nameof(operationExecutor));
            // The lookup happens once per instance, so every request built by this object formats
            // its integers with the same formatter.
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
        }

        /// <summary>
        /// Explicit interface member reporting IGetAssetsResult as the result type of the requests
        /// this factory creates.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::AtlasQLNS.IGetAssetsResult);

        /// <summary>
        /// Builds a fresh request from the arguments and awaits a single execution; the
        /// cancellation token is passed to the executor unchanged.
        /// </summary>
        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetAssetsResult>> ExecuteAsync(
            int? securityPlanId,
            int? numTake,
            int? numSkip,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(
                securityPlanId,
                numTake,
                numSkip);

            // ConfigureAwait(false) lets the continuation run without returning to the caller's
            // synchronization context, which is fine because the result is returned as-is.
            var result = await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Builds the request the same way as ExecuteAsync but returns the executor's observable
        /// instead of awaiting one result; a null strategy leaves the choice of execution strategy
        /// to the executor.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetAssetsResult>> Watch(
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
        /// Maps the arguments to their GraphQL variable names and always adds all three keys, even
        /// for null values. For example, (5, null, 0) gives securityPlanId = formatted 5, numTake =
        /// null and numSkip = formatted 0, because 0 has a value and goes through the formatter.
        /// </summary>
        private global::StrawberryShake.OperationRequest CreateRequest(
            int? securityPlanId,
            int? numTake,
            int? numSkip)
        {
            var variables = new global::System.Collections.Generic.Dictionary<string, object?>();
            variables.Add("securityPlanId", FormatSecurityPlanId(securityPlanId));
            variables.Add("numTake", FormatNumTake(numTake));
            variables.Add("numSkip", FormatNumSkip(numSkip));

            // The overload below is also used by IOperationRequestFactory.Create, so both paths
            // produce requests that differ only in how the variables were prepared.
            return CreateRequest(variables);
        }

        /// <summary>
        /// Wraps already formatted variables in an OperationRequest. The id and document come from
        /// the singleton, so every GetAssets request shares id, name and document and differs only
        /// in its variables. No files are attached, and RequestStrategy.Default is always used.
        /// </summary>
        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                id: global::AtlasQLNS.GetAssetsQueryDocument.Instance.Hash.Value,
                name: "GetAssets",
                document: global::AtlasQLNS.GetAssetsQueryDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// A null value is returned as null without calling the formatter; any value, including 0
        /// or a negative number, is formatted as an Int.
        /// </summary>
        private object? FormatSecurityPlanId(int? value)
        {
            if (!value.HasValue)
            {
                return value;
            }

            // The int? is boxed as its underlying int when it is passed as an object.
            return _intFormatter.Format(value);
        }

        /// <summary>
        /// Applies the same null pass-through to numTake.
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
        /// Applies the same rule to numSkip: null stays null, while 0 counts as a value and is
        /// formatted.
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
        /// Explicit factory entry point that bypasses the Format methods, so callers must supply
        /// variables that are already formatted and keyed by GraphQL variable name.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }

    /// <summary>
    /// The GetAssets query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetAssetsQueryDocument : global::StrawberryShake.IDocument
    {
        /// <summary>
        /// A fixed value labelled "md5Hash" and sent by CreateRequest as the request id. It is not
        /// computed from Body here, so changing one does not update the other.
        /// </summary>
        public global::StrawberryShake.DocumentHash Hash { get; } = new(
            "md5Hash",
            "0f92f5739525c2718e8823238fbc5987");

        /// <summary>
        /// The private constructor makes Instance the only object of this type.
        /// </summary>
        private GetAssetsQueryDocument()
        {
        }

        /// <summary>
        /// Marks the document as a query operation.
        /// </summary>
        public global::StrawberryShake.OperationKind Kind => global::StrawberryShake.OperationKind.Query;

        /// <summary>
        /// Each read allocates a new array and wraps it in a read-only span, so every access yields
        /// bytes independent of any earlier read.
        /// </summary>
        public global::System.ReadOnlySpan<byte> Body => new byte[]
        {
            113,117,101,114,121,32,71,101,116,65,115,115,101,116,115,40,36,115,101,99,117,114,105,116,121,80,108,97,110,73,100,58,32,73,110,116,44,32,36,110,117,109,84,
            97,107,101,58,32,73,110,116,32,61,32,49,48,44,32,36,110,117,109,83,107,105,112,58,32,73,110,116,32,61,32,48,41,32,123,32,71,101,116,65,115,115,101,116,115,58,
            32,97,115,115,101,116,77,97,112,112,105,110,103,115,40,111,114,100,101,114,58,32,91,32,123,32,105,100,58,32,65,83,67,32,125,32,93,44,32,116,97,107,101,58,32,
            36,110,117,109,84,97,107,101,44,32,115,107,105,112,58,32,36,110,117,109,83,107,105,112,44,32,119,104,101,114,101,58,32,123,32,97,110,100,58,32,91,32,123,32,
            97,115,115,101,116,58,32,123,32,105,100,58,32,123,32,101,113,58,32,36,115,101,99,117,114,105,116,121,80,108,97,110,73,100,32,125,32,125,32,125,44,32,123,32,
            97,115,115,101,116,58,32,123,32,112,97,114,101,110,116,77,111,100,117,108,101,58,32,123,32,101,113,58,32,34,115,101,99,117,114,105,116,121,112,108,97,110,115,
            34,32,125,32,125,32,125,32,93,32,125,41,32,123,32,95,95,116,121,112,101,110,97,109,101,32,105,116,101,109,115,32,123,32,95,95,116,121,112,101,110,97,109,101,
            32,97,115,115,101,116,32,123,32,95,95,116,121,112,101,110,97,109,101,32,110,97,109,101,32,97,115,115,101,116,84,121,112,101,32,98,86,105,114,116,117,97,108,
            32,98,80,117,98,108,105,99,70,97,99,105,110,103,32,98,65,117,116,104,101,110,116,105,99,97,116,101,100,83,99,97,110,32,98,76,97,116,101,115,116,83,99,97,
            110,32,98,97,115,101,108,105,110,101,67,111,110,102,105,103,117,114,97,116,105,111,110,32,98,83,99,97,110,73,110,102,114,97,115,116,114,117,99,116,117,114,
            101,32,98,83,99,97,110,73,110,102,114,97,115,116,114,117,99,116,117,114,101,32,98,83,99,97,110,68,97,116,97,98,97,115,101,32,98,83,99,97,110,87,101,98,32,
            110,101,116,66,73,79,83,32,99,112,117,32,111,116,104,101,114,67,108,111,117,100,73,100,101,110,116,105,102,105,101,114,32,97,115,115,101,116,67,97,116,101,
            103,111,114,121,32,100,105,115,107,83,116,111,114,97,103,101,32,100,101,115,99,114,105,112,116,105,111,110,32,112,117,114,99,104,97,115,101,68,97,116,101,32,
            101,110,100,79,102,76,105,102,101,68,97,116,101,32,102,113,100,110,32,102,105,114,109,119,97,114,101,86,101,114,115,105,111,110,32,105,112,65,100,100,114,101,
            115,115,32,105,80,118,54,65,100,100,114,101,115,115,32,109,111,100,101,108,32,109,97,99,65,100,100,114,101,115,115,32,109,97,110,117,102,97,99,116,117,114,
            101,114,32,110,97,109,101,32,111,112,101,114,97,116,105,110,103,83,121,115,116,101,109,32,111,115,86,101,114,115,105,111,110,32,101,110,100,79,102,76,105,102,
            101,68,97,116,101,32,112,117,114,99,104,97,115,101,68,97,116,101,32,112,117,114,112,111,115,101,32,114,97,109,32,115,116,97,116,117,115,32,115,111,102,116,119,
            97,114,101,86,101,110,100,111,114,32,115,111,102,116,119,97,114,101,78,97,109,101,32,115,111,102,116,119,97,114,101,86,101,114,115,105,111,110,32,115,99,97,
            110,110,105,110,103,84,111,111,108,32,115,101,114,105,97,108,78,117,109,98,101,114,32,117,114,105,32,105,100,32,100,97,116,101,67,114,101,97,116,101,100,32,
            100,97,116,101,76,97,115,116,85,112,100,97,116,101,100,32,105,115,80,117,98,108,105,99,32,117,117,105,100,32,46,46,46,32,111,110,32,97,115,115,101,116,115,32,
            123,32,105,100,32,125,32,125,32,105,100,32,100,97,116,101,67,114,101,97,116,101,100,32,100,97,116,101,76,97,115,116,85,112,100,97,116,101,100,32,105,115,80,
            117,98,108,105,99,32,117,117,105,100,32,46,46,46,32,111,110,32,65,115,115,101,116,77,97,112,112,105,110,103,115,32,123,32,105,100,32,125,32,125,32,112,97,
            103,101,73,110,102,111,32,123,32,95,95,116,121,112,101,110,97,109,101,32,104,97,115,78,101,120,116,80,97,103,101,32,104,97,115,80,114,101,118,105,111,117,
            115,80,97,103,101,32,125,32,116,111,116,97,108,67,111,117,110,116,32,125,32,125,
        };

        /// <summary>
        /// Decodes Body as UTF-8, giving the document text.
        /// </summary>
        public override string ToString() => Encoding.UTF8.GetString(Body);

        /// <summary>
        /// Created once with the type and shared by every GetAssetsQuery request as both id source
        /// and document.
        /// </summary>
        public static GetAssetsQueryDocument Instance { get; } = new GetAssetsQueryDocument();

    }
}
