using System.Buffers;
using System.Collections.Generic;
using System.Text;
using StrawberryShake;
using StrawberryShake.Serialization;
using System.Text.Json;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using StrawberryShake.Transport;
using StrawberryShake.Transport.Http;
using System;
using System.CodeDom.Compiler;

namespace AtlasQLNS
{

    [GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfoQueryDocument
        : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "0ee4445deea857db0987a96837f5b10c");

        private GetSecurityPlanInfoQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;

        public ReadOnlySpan<byte> Body => new byte[]
        {
            113,117,101,114,121,32,71,101,116,83,101,99,117,114,105,116,121,80,108,97,110,73,110,
            102,111,40,36,115,101,99,117,114,105,116,121,80,108,97,110,73,100,58,32,73,110,116,
            44,32,36,110,117,109,84,97,107,101,58,32,73,110,116,32,61,32,49,48,44,32,36,110,117,
            109,83,107,105,112,58,32,73,110,116,32,61,32,48,41,32,123,32,71,101,116,83,101,99,
            117,114,105,116,121,80,108,97,110,73,110,102,111,58,32,115,101,99,117,114,105,116,
            121,80,108,97,110,115,40,111,114,100,101,114,58,32,91,32,123,32,105,100,58,32,65,
            83,67,32,125,32,93,44,32,116,97,107,101,58,32,36,110,117,109,84,97,107,101,44,32,
            115,107,105,112,58,32,36,110,117,109,83,107,105,112,44,32,119,104,101,114,101,58,
            32,123,32,97,110,100,58,32,91,32,123,32,105,100,58,32,123,32,101,113,58,32,36,115,
            101,99,117,114,105,116,121,80,108,97,110,73,100,32,125,32,125,32,93,32,125,41,32,
            123,32,95,95,116,121,112,101,110,97,109,101,32,105,116,101,109,115,32,123,32,95,95,
            116,121,112,101,110,97,109,101,32,105,100,32,117,117,105,100,32,115,121,115,116,101,
            109,78,97,109,101,32,100,101,115,99,114,105,112,116,105,111,110,32,102,101,100,114,
            97,109,112,68,97,116,101,83,117,98,109,105,116,116,101,100,32,100,97,116,101,76,97,
            115,116,85,112,100,97,116,101,100,32,97,117,116,104,111,114,105,122,97,116,105,111,
            110,66,111,117,110,100,97,114,121,32,111,118,101,114,97,108,108,67,97,116,101,103,
            111,114,105,122,97,116,105,111,110,32,97,118,97,105,108,97,98,105,108,105,116,121,
            32,105,110,116,101,103,114,105,116,121,32,99,111,110,102,105,100,101,110,116,105,
            97,108,105,116,121,32,100,97,116,101,67,114,101,97,116,101,100,32,100,97,116,101,76,
            97,115,116,85,112,100,97,116,101,100,32,102,97,99,105,108,105,116,121,32,123,32,95,
            95,116,121,112,101,110,97,109,101,32,105,100,32,110,97,109,101,32,97,100,100,114,
            101,115,115,32,46,46,46,32,111,110,32,102,97,99,105,108,105,116,105,101,115,32,123,
            32,105,100,32,125,32,125,32,115,121,115,116,101,109,79,119,110,101,114,32,123,32,
            95,95,116,121,112,101,110,97,109,101,32,102,105,114,115,116,78,97,109,101,32,108,
            97,115,116,78,97,109,101,32,101,109,97,105,108,32,112,104,111,110,101,78,117,109,
            98,101,114,32,125,32,112,108,97,110,73,110,102,111,114,109,97,116,105,111,110,83,
            121,115,116,101,109,83,101,99,117,114,105,116,121,79,102,102,105,99,101,114,32,123,
            32,95,95,116,121,112,101,110,97,109,101,32,102,105,114,115,116,78,97,109,101,32,
            108,97,115,116,78,97,109,101,32,101,109,97,105,108,32,112,104,111,110,101,78,117,
            109,98,101,114,32,125,32,102,101,100,114,97,109,112,65,117,116,104,111,114,105,122,
            97,116,105,111,110,84,121,112,101,32,102,101,100,114,97,109,112,65,117,116,104,111,
            114,105,122,97,116,105,111,110,76,101,118,101,108,32,102,101,100,114,97,109,112,65,
            117,116,104,111,114,105,122,97,116,105,111,110,83,116,97,116,117,115,32,102,101,100,
            114,97,109,112,73,100,32,115,116,97,116,117,115,32,99,97,116,101,103,111,114,105,
            122,97,116,105,111,110,74,117,115,116,105,102,105,99,97,116,105,111,110,32,115,121,
            115,116,101,109,84,121,112,101,32,100,97,116,97,70,108,111,119,32,102,101,100,114,
            97,109,112,68,97,116,101,65,117,116,104,111,114,105,122,101,100,32,97,112,112,114,
            111,118,97,108,68,97,116,101,32,101,120,112,105,114,97,116,105,111,110,68,97,116,
            101,32,46,46,46,32,111,110,32,115,101,99,117,114,105,116,121,95,112,108,97,110,115,
            32,123,32,105,100,32,125,32,125,32,112,97,103,101,73,110,102,111,32,123,32,95,95,
            116,121,112,101,110,97,109,101,32,104,97,115,78,101,120,116,80,97,103,101,32,104,
            97,115,80,114,101,118,105,111,117,115,80,97,103,101,32,125,32,116,111,116,97,108,67,
            111,117,110,116,32,125,32,125
        };

        public override string ToString()
            => Encoding.UTF8.GetString(Body);

        public static GetSecurityPlanInfoQueryDocument Instance { get; } = new GetSecurityPlanInfoQueryDocument();
    }

    [GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetSecurityPlanInfoQuery
        : global::AtlasQLNS.IGetSecurityPlanInfoQuery
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<global::AtlasQLNS.IGetSecurityPlanInfoResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter;

        public GetSecurityPlanInfoQuery(
            IOperationExecutor<global::AtlasQLNS.IGetSecurityPlanInfoResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor 
                ?? throw new ArgumentNullException(nameof(operationExecutor));
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
        }

        Type IOperationRequestFactory.ResultType => typeof(global::AtlasQLNS.IGetSecurityPlanInfoResult);

        public async Task<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetSecurityPlanInfoResult>> ExecuteAsync(
            int? securityPlanId,
            int? numTake,
            int? numSkip,
            CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest operationRequest =
                CreateRequest(securityPlanId, numTake, numSkip);

            global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetSecurityPlanInfoResult> response =
                await _operationExecutor.ExecuteAsync(operationRequest, cancellationToken)
                    .ConfigureAwait(false);

            return response;
        }

        public IObservable<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetSecurityPlanInfoResult>> Watch(
            int? securityPlanId,
            int? numTake,
            int? numSkip,
            global::StrawberryShake.ExecutionStrategy? strategy = null)
        {
            global::StrawberryShake.OperationRequest operationRequest =
                CreateRequest(securityPlanId, numTake, numSkip);

            return _operationExecutor.Watch(operationRequest, strategy);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            int? securityPlanId,
            int? numTake,
            int? numSkip)
        {
            var variables = new Dictionary<string, object?>();

            variables.Add("securityPlanId", FormatSecurityPlanId(securityPlanId));
            variables.Add("numTake", FormatNumTake(numTake));
            variables.Add("numSkip", FormatNumSkip(numSkip));

            return CreateRequest(variables);
        }

        private global::StrawberryShake.OperationRequest CreateRequest(
            IReadOnlyDictionary<string, object?> variables)
        {
            return new global::StrawberryShake.OperationRequest(
                id: GetSecurityPlanInfoQueryDocument.Instance.Hash.Value,
                name: "GetSecurityPlanInfo",
                document: GetSecurityPlanInfoQueryDocument.Instance,
                variables: variables,
                files: null,
                strategy: global::StrawberryShake.RequestStrategy.Default);
        }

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

        global::StrawberryShake.OperationRequest
            IOperationRequestFactory.Create(
                IReadOnlyDictionary<string, object?> variables) =>
            CreateRequest(variables);
    }
}
