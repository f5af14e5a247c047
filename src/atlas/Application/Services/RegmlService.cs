/*
 * Sends language-model queries and vector-embedding requests as JSON POSTs over one injected
 * HttpClient, and offers helpers to read an embedded resource, strip HTML from text and pull JSON
 * out of a backtick-fenced reply. Each public process method runs the same order: check
 * configuration, estimate input size from character counts, send, map any non-success status to an
 * exception type, then deserialize the body. Failures are rewrapped into a small set of exception
 * types, so callers see configuration, connection, authorization or input errors rather than raw
 * HTTP or cancellation exceptions.
 */
using Atlas.Application.Interfaces;
using System.Net;
using System.Reflection;
using System.Text.Json;
using System.Text.RegularExpressions;
using Atlas.Application.Models;
using Atlas.Launcher;
using Atlas.ResponseModels;
using Microsoft.Extensions.Options;

namespace Atlas.Application.Services;

public class RegmlService : IRegmlService
{
	/// <summary>
	/// Snapshot of the language-model settings taken once at construction, while the embeddings
	/// settings are read through _coreSettings.Value at each use.
	/// </summary>
	private readonly LanguageModelConfig _currentLanguageModelConfig;
	private readonly HttpClient _httpClient;
	private readonly ILogger<RegmlService> _logger;
	private readonly IOptions<CoreSettings> _coreSettings;

	/// <summary>
	/// Rough size estimate. The language-model check rounds up (10 chars gives 3 tokens), while the
	/// embeddings check uses integer division (10 chars gives 2).
	/// </summary>
	private const int CharsPerToken = 4;

	public RegmlService(ILogger<RegmlService> logger, IOptions<LanguageModelConfig> aiModelConfig,
		HttpClient httpClient, IOptions<CoreSettings> coreSettings)
	{
		_logger = logger;
		_httpClient = httpClient;
		_currentLanguageModelConfig = aiModelConfig.Value;
		_coreSettings = coreSettings;
	}

	/// <summary>
	/// Reads a manifest resource of the executing assembly by its full name. A missing resource
	/// gives a null stream, which makes the StreamReader constructor throw ArgumentNullException,
	/// reported here as FileNotFoundException. Each catch replaces the original exception, so its
	/// message and stack are not kept.
	/// </summary>
	public string EmbeddedResourceFileFor(string resourceName)
	{
		try
		{
			Assembly assembly = Assembly.GetExecutingAssembly();

			string contents = "";

			using Stream stream = assembly.GetManifestResourceStream(resourceName)!;
			using StreamReader reader = new(stream);

			contents = reader.ReadToEnd();
			return contents;
		}
		catch (ArgumentNullException)
		{
			throw new FileNotFoundException("Unable to locate resources needed to format the query for RegML.");
		}
		catch (IOException)
		{
			throw new IOException("An error occurred while reading the query resource.");
		}
		catch (Exception)
		{
			throw new InvalidOperationException(
				"An unknown error occurred accessing information needed to format the RegML query.");
		}
	}

	public string HelperStripHtmlAndDecode(string html)
	{
		// Null and empty input both give an empty string, so callers never get null back.
		if (string.IsNullOrEmpty(html))
			return string.Empty;

		// Opening br, p and div tags become line breaks before other tags are removed, so block
		// structure survives as text. The pattern only needs the tag name to start with these
		// letters, so a tag such as pre also matches. Closing tags start with a slash and are left
		// for the next pass. Example: "<p>a</p><br/>b" becomes "\na</p>\nb", then "\na\nb", then
		// "a\nb" after trimming.
		html = Regex.Replace(html, @"<(br|p|div)[^>]*>", Environment.NewLine, RegexOptions.IgnoreCase,
			TimeSpan.FromSeconds(3));
		const string pattern = @"<[^>]+>";
		// Both replacements stop with a RegexMatchTimeoutException if matching takes over three
		// seconds.
		var stripped = Regex.Replace(html, pattern, string.Empty, RegexOptions.None, TimeSpan.FromSeconds(3));

		// Decoding happens after stripping, so encoded text like &lt;b&gt; comes out as literal
		// characters and is not removed as a tag.
		return WebUtility.HtmlDecode(stripped).Trim();
	}

	public string HelperExtractJsonFromBackticksInLanguageModelResponse(string response)
	{
		// Captures the first fenced block, with or without a json label, whose body starts with a
		// brace or bracket. The lazy body extends only until a closing brace or bracket is
		// followed by the closing fence, so nested braces stay inside. Example:
		// "```json\n{\"a\":1}\n```" yields {"a":1}. Text with no such block is returned unchanged.
		var BacktickRegex = new Regex(@"```(?:json)?\s*(\{[\s\S]*?\}|\[[\s\S]*?\])\s*```",
			RegexOptions.Multiline, TimeSpan.FromSeconds(3));
		Match match = BacktickRegex.Match(response);
		if (match.Success)
			return match.Groups[1].Value;
		else
			return response;
	}

	public async Task<LanguageModelQueryResponse?> ProcessLanguageModelQueryAsync(
		LanguageModelQueryRequest request, CancellationToken cancellationToken = default)
	{
		// Start time feeds both the success latency log and the elapsed time logged on timeout or
		// HTTP failure.
		var startTime = DateTimeOffset.UtcNow;
		try
		{
			ValidateLanguageModelEnvironmentVariables();

			ValidateLanguageModelMessageSize(request, _currentLanguageModelConfig.ContextWindowTokensSize,
				_currentLanguageModelConfig.ContextReserveForModelReplyTokensSize);

			LanguageModelQueryResponse? response =
				await SendLanguageModelRequestAsync(request, _currentLanguageModelConfig, cancellationToken);

			var endTime = DateTimeOffset.UtcNow;
			_logger.LogInformation("Query processed successfully. Latency: {Latency}ms, Tokens used: {TokenCount}",
				(endTime - startTime).TotalMilliseconds, response.usage.total_tokens);

			return response;
		}
		catch (InvalidOperationException ex)
		{
			throw new InvalidOperationException("RegML failed to initialize properly. " + ex.Message, ex);
		}
		catch (TaskCanceledException ex)
		{
			_logger.LogError(ex, "Request to RegML Provider timed out after {Elapsed}ms",
				(DateTimeOffset.UtcNow - startTime).TotalMilliseconds);
			throw new RegmlProviderConnectionException(
				"Request to RegML Provider timed out. Please try again later.");
		}
		catch (HttpRequestException ex)
		{
			_logger.LogError(ex, "HTTP request failed after {Elapsed}ms",
				(DateTimeOffset.UtcNow - startTime).TotalMilliseconds);
			throw new RegmlProviderConnectionException(
				"Unable to connect to RegML provider. Please check network connectivity and configured provider endpoint.");
		}
		catch (RegmlAuthorizationException ex)
		{
			throw new RegmlAuthorizationException(ex.Message);
		}
		catch (RegmlProviderConnectionException ex)
		{
			throw new RegmlProviderConnectionException(ex.Message);
		}
	}

	private void ValidateLanguageModelEnvironmentVariables()
	{
		// Nonzero context sizes and a header label are taken as proof that a model is selected.
		// This check runs before the key and endpoint check so that an unset model gives its own
		// message.
		var isModelSet = _currentLanguageModelConfig.ContextWindowTokensSize != 0 &&
		                 _currentLanguageModelConfig.ContextReserveForModelReplyTokensSize != 0 &&
		                 !string.IsNullOrEmpty(_currentLanguageModelConfig.ApiKeyHeaderLabel);
		if (!isModelSet)
			throw new InvalidOperationException(
				"Unable to validate RegML configuration settings. Please confirm that RegML Model Selector has been set for this environment, and that the corresponding model is correctly configured.");

		var missingValues = new List<string>();

		var fieldDisplayNames = new Dictionary<string, string>
		{
			{ "ApiKey", "Provider API Key" },
			{ "Endpoint", "Provider Endpoint" }
		};

		// Missing values are collected rather than thrown one by one, so a single message names
		// all of them. With both missing it reads "Provider API Key, Provider Endpoint".
		if (string.IsNullOrEmpty(_currentLanguageModelConfig.RegmlInferenceApiKey))
			missingValues.Add("ApiKey");
		if (string.IsNullOrEmpty(_currentLanguageModelConfig.RegmlInferenceEndpoint))
			missingValues.Add("Endpoint");

		if (missingValues.Count > 0)
		{
			string missingValueDisplayNames = string.Join(", ",
				missingValues.Select(field => fieldDisplayNames.GetValueOrDefault(field, field)));
			throw new InvalidOperationException(
				$"RegML Language Model is missing required configuration values: {missingValueDisplayNames}");
		}

		_logger.LogInformation("Language Model configuration is valid.");
	}

	private void ValidateLanguageModelMessageSize(LanguageModelQueryRequest request, int contextSize,
		int contextReserve)
	{
		var totalChars =
			request.messages.Sum(m => m.content.Length); // Character count from messages to estimate token count			
		// Example: with a context of 8000 and a reserve of 1000 the limit is 7000, so 28,001
		// characters estimate to 7001 tokens and throw.
		var estimatedTokens = (int)Math.Ceiling((double)totalChars / CharsPerToken);

		var maxAllowed = contextSize - contextReserve;

		if (estimatedTokens > maxAllowed)
			throw new InputException(
				$"Estimated tokens ({estimatedTokens}) exceeds model's maximum input size of {maxAllowed} tokens.");

		_logger.LogInformation(
			"Message size validation passed. Estimated tokens: {EstimatedTokens}, Max allowed: {MaxTokens}",
			estimatedTokens, maxAllowed);
	}

	private async Task<LanguageModelQueryResponse> SendLanguageModelRequestAsync(
		LanguageModelQueryRequest request, LanguageModelConfig config, CancellationToken cancellationToken)
	{
		using var httpRequest = new HttpRequestMessage(HttpMethod.Post, config.RegmlInferenceEndpoint);
		httpRequest.Content = new StringContent(
			JsonSerializer.Serialize(request),
			System.Text.Encoding.UTF8,
			"application/json");
		// The header name comes from configuration, so different providers can use their own key
		// label.
		httpRequest.Headers.Add(config.ApiKeyHeaderLabel, config.RegmlInferenceApiKey);

		// Gracefully cancel if request is canceled
		HttpResponseMessage httpResponse = await _httpClient.SendAsync(httpRequest, cancellationToken);

		// The status is checked before reading the body, so error payloads are never deserialized
		// as a model response.
		HandleNon200Status(httpResponse);

		LanguageModelQueryResponse response =
			await httpResponse.Content.ReadFromJsonAsync<LanguageModelQueryResponse>(cancellationToken);

		_logger.LogInformation("Raw response received. Model: {Model}, Total tokens: {TotalTokens}",
			response.model, response.usage.total_tokens);

		return response;
	}

	/// <summary>
	/// Only non-success codes throw. Any code of 500 or more is reported as a provider outage.
	/// Below 500 the switch picks a specific exception, and any code without its own case,
	/// including redirects, falls to the generic rejection.
	/// </summary>
	private static void HandleNon200Status(HttpResponseMessage httpResponse)
	{
		if (!httpResponse.IsSuccessStatusCode)
		{
			var status = (int)httpResponse.StatusCode;
			if (status < 500)
			{
				switch (status)
				{
					// Listing 402 beside default gives it the generic rejection; the order of case
					// labels does not change which one matches.
					case 402:
					default:
						throw new RegmlProviderConnectionException("RegML provider rejected the request." +
						                                           $" Provider response is: {httpResponse.StatusCode}");
					// A 400 is treated as a problem with the request contents, so it surfaces as
					// InputException and not as a connection error.
					case 400:
						throw new InputException("RegML provider cannot process the request. Please check the request " +
						                         "contents.");
					case 401:
					case 403:
						throw new RegmlAuthorizationException("RegML provider authorization error. Please check " +
						                                      "environment credentials");
					case 404:
						throw new RegmlProviderConnectionException("RegML provider cannot find the specified " +
						                                           "endpoint. Please verify the environment's " +
						                                           "provider endpoint.");
					case 429:
						throw new RegmlProviderConnectionException("RegML Provider rate limit exceeded.");
				}
			}
			else
			{
				throw new RegmlProviderConnectionException("RegML provider service is currently experiencing issues." +
				                                           $" Provider response is: {httpResponse.StatusCode}");
			}
		}
	}

	/// <summary>
	/// Follows the same validate, send and map flow as the language-model path, but logs neither
	/// latency nor failures, and drops the inner exception when it wraps one.
	/// </summary>
	public async Task<VectorEmbeddingsModelResponse?> ProcessEmbeddingsModelAsync(
		VectorEmbeddingsModelRequest request, CancellationToken cancellationToken = default)
	{
		try
		{
			ValidateEmbeddingsModelEnvironmentVariables();

			ValidateEmbeddingsModelMessageSize(request);

			VectorEmbeddingsModelResponse? response =
				await SendEmbeddingsModelRequestAsync(request, cancellationToken);

			return response;
		}
		catch (InvalidOperationException ex)
		{
			throw new InvalidOperationException("RegML failed to initialize properly. " + ex.Message, ex);
		}
		catch (TaskCanceledException)
		{
			throw new RegmlProviderConnectionException(
				"Request to RegML Provider timed out. Please try again later.");
		}
		catch (HttpRequestException)
		{
			throw new RegmlProviderConnectionException(
				"Unable to connect to RegML provider. Please check network connectivity and configured provider endpoint.");
		}
		catch (RegmlAuthorizationException ex)
		{
			throw new RegmlAuthorizationException(ex.Message);
		}
		catch (RegmlProviderConnectionException ex)
		{
			throw new RegmlProviderConnectionException(ex.Message);
		}
	}

	private async Task<VectorEmbeddingsModelResponse> SendEmbeddingsModelRequestAsync(
		VectorEmbeddingsModelRequest request, CancellationToken cancellationToken)
	{
		// Key and URL come from core settings, independent of the language-model config, and are
		// sent under a fixed api-key header.
		var embeddingsModelApiKey = _coreSettings.Value.RegmlEmbeddingsApiKey;
		var embeddingsModelApiUrl = _coreSettings.Value.RegmlEmbeddingsApiUrl;

		using var httpRequest = new HttpRequestMessage(HttpMethod.Post, embeddingsModelApiUrl);
		httpRequest.Content = new StringContent(
			JsonSerializer.Serialize(request),
			System.Text.Encoding.UTF8,
			"application/json");
		httpRequest.Headers.Add("api-key", embeddingsModelApiKey);

		// Gracefully cancel if request is canceled
		HttpResponseMessage httpResponse = await _httpClient.SendAsync(httpRequest, cancellationToken);
		HandleNon200Status(httpResponse);

		VectorEmbeddingsModelResponse response =
			await httpResponse.Content.ReadFromJsonAsync<VectorEmbeddingsModelResponse>(cancellationToken);

		return response;
	}

	private void ValidateEmbeddingsModelEnvironmentVariables()
	{
		// Both values are required, and the message does not say which one is missing.
		if (string.IsNullOrEmpty(_coreSettings.Value.RegmlEmbeddingsApiKey) ||
		    string.IsNullOrEmpty(_coreSettings.Value.RegmlEmbeddingsApiUrl))
			throw new InvalidOperationException(
				"RegML Embeddings Model is missing required configuration values.");

		_logger.LogInformation("Embeddings Model configuration is valid.");
	}

	private void ValidateEmbeddingsModelMessageSize(VectorEmbeddingsModelRequest request)
	{
		// Caps the number of input strings at 2000 before the size estimate.
		if (request.input.Count > 2000)
			throw new InputException(
				$"Input exceeds the maximum allowed number of input strings (n = {2000}).");

		// Null entries count as zero characters.
		var totalChars = request.input.Sum(message =>
			message?.Length ??
			0); // Character count from messages to estimate token count		
		// Integer division rounds down. With 31,787 characters the estimate is 7946 and passes,
		// while 31,788 gives 7947 and throws.
		var estimatedTokens = totalChars / CharsPerToken;
		var maxInputTokens = 7946;

		if (estimatedTokens > maxInputTokens)
			throw new InputException(
				$"Input exceeds the maximum allowed size. Estimated tokens: {estimatedTokens}, Allowed maximum tokens: {maxInputTokens}.");
	}
}

/// <summary>
/// Raised for oversized input and for a 400 from the provider. The process methods do not catch it,
/// so it reaches the caller unchanged.
/// </summary>
public class InputException : Exception
{
	public InputException(string message) : base(message)
	{
	}
}

/// <summary>
/// Raised when the provider answers 401 or 403.
/// </summary>
public class RegmlAuthorizationException : Exception
{
	public RegmlAuthorizationException(string message) : base(message)
	{
	}
}

/// <summary>
/// Thrown for timeouts, network failures, and non-success status codes other than 400, 401 and 403.
/// </summary>
public class RegmlProviderConnectionException : Exception
{
	public RegmlProviderConnectionException(string message) : base(message)
	{
	}
}
