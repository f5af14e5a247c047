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
    public class GetStakeHoldersQueryDocument
        : IDocument
    {
        public DocumentHash Hash { get; } = new DocumentHash("md5Hash", "a9d24f4bad16f69cc5782a675d010331");

        private GetStakeHoldersQueryDocument()
        {
        }

        public OperationKind Kind => OperationKind.Query;

        public ReadOnlySpan<byte> Body => new byte[]
        {
            113,117,101,114,121,32,71,101,116,83,116,97,107,101,72,111,108,100,101,114,115,40,36,
            115,101,99,117,114,105,116,121,80,108,97,110,73,100,58,32,73,110,116,44,32,36,110,
            117,109,84,97,107,101,58,32,73,110,116,32,61,32,49,48,44,32,36,110,117,109,83,107,
            105,112,58,32,73,110,116,32,61,32,48,41,32,123,32,71,101,116,83,116,97,107,101,72,
            111,108,100,101,114,115,58,32,115,116,97,107,101,104,111,108,100,101,114,115,40,111,
            114,100,101,114,58,32,91,32,123,32,105,100,58,32,65,83,67,32,125,32,93,44,32,116,
            97,107,101,58,32,36,110,117,109,84,97,107,101,44,32,115,107,105,112,58,32,36,110,117,
            109,83,107,105,112,44,32,119,104,101,114,101,58,32,123,32,97,110,100,58,32,91,32,123,
            32,112,97,114,101,110,116,73,100,58,32,123,32,101,113,58,32,36,115,101,99,117,114,
            105,116,121,80,108,97,110,73,100,32,125,44,32,112,97,114,101,110,116,77,111,100,117,
            108,101,58,32,123,32,101,113,58,32,34,115,101,99,117,114,105,116,121,112,108,97,110,
            115,34,32,125,32,125,32,93,32,125,41,32,123,32,95,95,116,121,112,101,110,97,109,101,
            32,105,116,101,109,115,32,123,32,95,95,116,121,112,101,110,97,109,101,32,105,100,32,
            110,97,109,101,32,116,105,116,108,101,32,112,104,111,110,101,32,101,109,97,105,108,
            32,97,100,100,114,101,115,115,32,110,111,116,101,115,32,111,116,104,101,114,73,68,
            32,46,46,46,32,111,110,32,83,116,97,107,101,104,111,108,100,101,114,115,32,123,32,
            105,100,32,125,32,125,32,112,97,103,101,73,110,102,111,32,123,32,95,95,116,121,112,
            101,110,97,109,101,32,104,97,115,78,101,120,116,80,97,103,101,32,104,97,115,80,114,
            101,118,105,111,117,115,80,97,103,101,32,125,32,116,111,116,97,108,67,111,117,110,
            116,32,125,32,125
        };

        public override string ToString()
            => Encoding.UTF8.GetString(Body);

        public static GetStakeHoldersQueryDocument Instance { get; } = new GetStakeHoldersQueryDocument();
    }

    [GeneratedCode("StrawberryShake", "13.0.5.0")]
    public class GetStakeHoldersQuery
        : global::AtlasQLNS.IGetStakeHoldersQuery
        , IOperationRequestFactory
    {
        private readonly IOperationExecutor<global::AtlasQLNS.IGetStakeHoldersResult> _operationExecutor;
        private readonly global::StrawberryShake.Serialization.IInputValueFormatter _intFormatter;

        public GetStakeHoldersQuery(
            IOperationExecutor<global::AtlasQLNS.IGetStakeHoldersResult> operationExecutor,
            global::StrawberryShake.Serialization.ISerializerResolver serializerResolver)
        {
            _operationExecutor = operationExecutor 
                ?? throw new ArgumentNullException(nameof(operationExecutor));
            _intFormatter = serializerResolver.GetInputValueFormatter("Int");
        }

        Type IOperationRequestFactory.ResultType => typeof(global::AtlasQLNS.IGetStakeHoldersResult);

        public async Task<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetStakeHoldersResult>> ExecuteAsync(
            int? securityPlanId,
            int? numTake,
            int? numSkip,
            CancellationToken cancellationToken = default)
        {
            global::StrawberryShake.OperationRequest operationRequest =
                CreateRequest(securityPlanId, numTake, numSkip);

            global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetStakeHoldersResult> response =
                await _operationExecutor.ExecuteAsync(operationRequest, cancellationToken)
                    .ConfigureAwait(false);

            return response;
        }

        public IObservable<global::StrawberryShake.IOperationResult<global::AtlasQLNS.IGetStakeHoldersResult>> Watch(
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
                id: GetStakeHoldersQueryDocument.Instance.Hash.Value,
                name: "GetStakeHolders",
                document: GetStakeHoldersQueryDocument.Instance,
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
