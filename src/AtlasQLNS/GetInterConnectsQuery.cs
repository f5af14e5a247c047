/*
 * Sends the GetInterConnects GraphQL operation through an injected StrawberryShake executor. Three
 * optional integers are formatted into a variables dictionary, and a request is built around
 * GetInterConnectsQueryDocument.Instance. That request is executed once or watched as a stream.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake;
using StrawberryShake.Serialization;
using AtlasQLNS;
#nullable enable
namespace AtlasQLNS
{
    /// <summary>
    /// The GetInterConnects query.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetInterConnectsQuery
        : global::AtlasQLNS.IGetInterConnectsQuery
    {
        private readonly global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetInterConnectsResult> _operationExecutor;
        /// <summary>
        /// Int scalar formatter used for all three variables.
        /// </summary>
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter;

        public GetInterConnectsQuery(
                    global::StrawberryShake.IOperationExecutor<global::AtlasQLNS.IGetInterConnectsResult> operationExecutor,
                    global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            // A null executor throws ArgumentNullException here, before any request can be built.
            _operationExecutor = operationExecutor ??
                throw new global::System.ArgumentNullException(nameof(operationExecutor));
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
        }

        /// <summary>
        /// Reports IGetInterConnectsResult as the result type for the IOperationRequestFactory
        /// interface.
        /// </summary>
        global::System.Type global::StrawberryShake.IOperationRequestFactory.ResultType => typeof(global::AtlasQLNS.IGetInterConnectsResult);

        public async global::System.Threading.Tasks.Task<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetInterConnectsResult>> ExecuteAsync(
            int? securityPlanId,
            int? numTake,
            int? numSkip,
            global::System.Threading.CancellationToken cancellationToken = default)
        {
            var request = CreateRequest(
                securityPlanId,
                numTake,
                numSkip);

            // The continuation does not return to the caller's context, and the result is passed
            // back unchanged.
            var result = await _operationExecutor.ExecuteAsync(request, cancellationToken).ConfigureAwait(false);

            return result;
        }

        /// <summary>
        /// Returns the executor's observable stream; a null strategy is forwarded as is.
        /// </summary>
        public global::System.IObservable<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetInterConnectsResult>> Watch(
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
        /// Adds all three keys even when a value is null; for example, (7, null, null) gives one
        /// formatted integer and two nulls.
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

            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables)
        {
            // The id comes from the document's Hash value; no files are attached, and the strategy
            // is always RequestStrategy.Default.
            return new global::StrawberryShake.OperationRequest(
                id: global::AtlasQLNS.GetInterConnectsQueryDocument.Instance.Hash.Value,
                name: "GetInterConnects",
                document: global::AtlasQLNS.GetInterConnectsQueryDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

        /// <summary>
        /// Null stays null without calling the formatter; any integer, including 0, is formatted.
        /// </summary>
        private object? FormatSecurityPlanId(int? value)
        {
            if (!value.HasValue)
            {
                return value;
            }

            return _intFormatter.Format(value);
        }

        private object? FormatNumTake(int? value)
        {
            if (!value.HasValue)
            {
                return value;
            }

            return _intFormatter.Format(value);
        }

        private object? FormatNumSkip(int? value)
        {
            if (!value.HasValue)
            {
                return value;
            }

            return _intFormatter.Format(value);
        }

        /// <summary>
        /// Takes variables as given, skipping the Format methods, so they must already be
        /// formatted.
        /// </summary>
        global::StrawberryShake.OperationRequest global::StrawberryShake.IOperationRequestFactory.Create(
            global::System.Collections.Generic.IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }
}
