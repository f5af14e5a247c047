/*
 * Proxies requests to an external Volpe risk-profiler service that is configured per tenant, and
 * validates or converts OSCAL documents. Each Volpe action resolves the caller's tenant through
 * the user service and the Tenants table, then checks the tenant's bVolpe flag. It builds a query
 * URL on the tenant's VolpeUrl, sends it with a client from the factory, and returns the JSON
 * reply as a dynamic object. The validation and XML-conversion actions forward the uploaded file
 * as a multipart form to fixed external endpoints through SendFileAsFormToUrl. Converter
 * translates locally between XML, JSON and YAML, using an XML document as the intermediate form
 * for most paths and a hand-written YAML emitter.
 */
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Atlas.ServiceContracts;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using atlas.Models;
using YamlDotNet.Serialization;
using Atlas.Launcher;
using atlas.Helpers;

namespace atlas.Controllers
{
    /// <summary>
    /// Every action inherits this role check, so a caller needs one of the three listed roles
    /// before any tenant lookup runs.
    /// </summary>
    [Authorize(Roles = "GlobalAdmin, Administrator, Maintainer")]
    [Route("/api/volpe")]
    public class VolpeController : Controller
    {
        /// <summary>
        /// Read to find the caller's tenant row, which holds the Volpe base URL, username,
        /// encrypted password and enable flag.
        /// </summary>
        private readonly ATLASDbContext _context;
        private readonly IUserService _userService;
        private readonly IHttpClientFactory _clientFactory;
        private readonly ILogger<VolpeController> _logger;

        /// <summary>
        /// Sent as the "revision" form field with every upload made by SendFileAsFormToUrl.
        /// </summary>
        private const string Revision = "rev5";
        /// <summary>
        /// The mode strings are lowercase because Converter lowercases both the file extension and
        /// targetFormat before matching them in its switch statements; an uppercase constant would
        /// never match.
        /// </summary>
        private const string XmlMode = "xml";
        private const string JsonMode = "json";
        private const string YamlMode = "yaml";
        /// <summary>
        /// GetYamlValue repeats this character twice per nesting level.
        /// </summary>
        private const char Indentation = ' ';

        /// <summary>
        /// Sent as the "_authcode" form field alongside each forwarded file.
        /// </summary>
        private const string ValidationAuthCode = "<validation-auth-code>";

        /// <summary>
        /// Targets of ValidateNIST, ValidateFedRAMP and ConvertToXML respectively; all three go
        /// through SendFileAsFormToUrl.
        /// </summary>
        private const string NistValidationUrl = "http://oscal-validator.example/api/aNISTValidatefile";
        private const string FedRampValidationUrl = "http://oscal-validator.example/api/aFedRAMPJSONValidatefile";
        private const string ConvertToXmlUrl = "http://oscal-validator.example/api/PostConvertToXML";

        /// <summary>
        /// The first placeholder takes the source mode and the second takes the target format.
        /// </summary>
        private const string FormatConversionError = "Cannot determine conversion scenario {0} to {1}.";
        private const string ConversionError = "Error on conversion: {0}";
        /// <summary>
        /// Removed from XML input by exact text match, so a declaration with different case,
        /// quoting or spacing stays in place.
        /// </summary>
        private const string XmlEncodingHeader = """<?xml version="1.0" encoding="UTF-8"?>""";


        public VolpeController(
            ATLASDbContext context,
            IUserService userService,
            IHttpClientFactory clientFactory,
            ILogger<VolpeController> logger)
        {
            _context = context;
            _userService = userService;
            _logger = logger;
            _clientFactory = clientFactory;
        }

        /// <summary>
        /// Decrypts the tenant's stored Volpe password and calls the service's UserAuth query with
        /// the tenant's login; the service's JSON reply is returned unchanged in shape.
        /// </summary>
        [HttpGet]
        [Route("/api/volpe/authorize/{strUser}")]
        public async Task<object> Authorize([FromServices] IOptions<CoreSettings> coreSettings, string strUser)
        {
            //Check if tenant has Volpe Records
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name!);
            // The lookup is read-only, and FirstOrDefaultAsync yields null when no tenant row has
            // this id.
            var tenant = await _context.Tenants
                .AsNoTracking()
                .Where(d => d.Id == tenantId)
                .FirstOrDefaultAsync();

            if (tenant == null)
            {
                return NotFound("No tenant exists for this user.");
            }
            else
            {
                // Tenants whose bVolpe flag is false get 401 and no outbound call is made.
                if (tenant.bVolpe)
                {

                    // The Encryptor is built from the injected CoreSettings, so decryption depends
                    // on the same settings that were used to encrypt VolpePassword.
                    Encryptor e = new Encryptor(coreSettings.Value);

                    // VolpeUrl is concatenated with no separator, so the stored base must end in
                    // '/'. The login id and passcode are each wrapped in literal double quotes,
                    // and the passcode is URI-escaped first.
                    var url = tenant.VolpeUrl + "api/RiskProfiler/UserAuth?loginid=\"" + tenant.VolpeUsername + "\"&passcode=\"" + Uri.EscapeDataString(e.Decrypt(tenant.VolpePassword)) + "\"";


                    var request = new HttpRequestMessage(HttpMethod.Get, url);
                    var client = _clientFactory.CreateClient();
                    var response = await client.SendAsync(request);

                    // On any non-success status the upstream body is discarded and a fixed 404
                    // message is returned.
                    if (response.IsSuccessStatusCode)
                    {
                        // Newtonsoft deserializing to dynamic yields a JToken tree, which MVC
                        // serializes back to JSON for the caller.
                        await using var stream = await response.Content.ReadAsStreamAsync();

                        using var streamReader = new StreamReader(stream);
                        using var jsonTextReader = new JsonTextReader(streamReader);

                        var jsonSerializer = new JsonSerializer();
                        return jsonSerializer.Deserialize<dynamic>(jsonTextReader);
                    }
                    else
                    {
                        return NotFound("Error connecting to Volpe API.");
                    }
                }
                else
                {
                    return Unauthorized("Volpe integration is not enabled for this tenant.");
                }
            }

        }

        /// <summary>
        /// Lists the systems for an organization, using an auth code and org id supplied by the
        /// caller rather than obtained here.
        /// </summary>
        [HttpGet]
        [Route("/api/volpe/getSystems/{strToken}/{strOrg}")]
        public async Task<object> GetSystems(string strToken, string strOrg)
        {
            //Check if tenant has Volpe Records
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name!);
            var tenant = await _context.Tenants
                .AsNoTracking()
                .Where(d => d.Id == tenantId)
                .FirstOrDefaultAsync();

            if (tenant == null)
            {
                return NotFound("No tenant exists for this user.");
            }
            else
            {
                if (tenant.bVolpe)
                {

                    // The token and org id are inserted as given between literal quotes, and
                    // SystemId is fixed at 0.
                    var url = tenant.VolpeUrl + "api/RiskProfiler/Systems?AuthCode=\"" + strToken + "\"&OrgId=\"" + strOrg + "\"&SystemId=0";

                    var request = new HttpRequestMessage(HttpMethod.Get, url);
                    var client = _clientFactory.CreateClient();
                    var response = await client.SendAsync(request);

                    if (response.IsSuccessStatusCode)
                    {
                        await using var stream = await response.Content.ReadAsStreamAsync();

                        using var streamReader = new StreamReader(stream);
                        using var jsonTextReader = new JsonTextReader(streamReader);

                        var jsonSerializer = new JsonSerializer();
                        return jsonSerializer.Deserialize<dynamic>(jsonTextReader);
                    }
                    else
                    {
                        return NotFound("Error connecting to Volpe API.");
                    }
                }
                else
                {
                    return Unauthorized("Volpe integration is not enabled for this tenant.");
                }
            }

        }

        [HttpGet]
        [Route("/api/volpe/getDocuments/{strToken}/{intSystem}")]
        public async Task<object> GetDocuments(string strToken, int intSystem)
        {
            //Check if tenant has Volpe Records
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name!);
            // This lookup omits AsNoTracking, so the tenant entity is tracked by the context,
            // although it is only read.
            var tenant = await _context.Tenants.Where(d => d.Id == tenantId).FirstOrDefaultAsync();

            if (tenant == null)
            {
                return NotFound("No tenant exists for this user.");
            }
            else
            {
                if (tenant.bVolpe)
                {

                    // The system id comes from the route as an int, and DocId is fixed at 0.
                    var url = tenant.VolpeUrl + "api/RiskProfiler/Documents?AuthCode=\"" + strToken + "\"&SystemId=" + intSystem + "&DocId=0";

                    var request = new HttpRequestMessage(HttpMethod.Get, url);
                    var client = _clientFactory.CreateClient();
                    var response = await client.SendAsync(request);

                    if (response.IsSuccessStatusCode)
                    {
                        await using var stream = await response.Content.ReadAsStreamAsync();

                        using var streamReader = new StreamReader(stream);
                        using var jsonTextReader = new JsonTextReader(streamReader);

                        var jsonSerializer = new JsonSerializer();
                        return jsonSerializer.Deserialize<dynamic>(jsonTextReader);
                    }
                    else
                    {
                        return NotFound("Error connecting to Volpe API.");
                    }
                }
                else
                {
                    return Unauthorized("Volpe integration is not enabled for this tenant.");
                }
            }
        }


        /// <summary>
        /// Re-serializes the bound OSCAL payload and POSTs it to the Documents endpoint for the
        /// given token and document id.
        /// </summary>
        [HttpPost]
        [Route("/api/volpe/submitSSP")]
        public async Task<object> SubmitSSP([FromBody] OscalJson oscal)
        {
            //Check if tenant has Volpe Records
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name!);
            _logger.LogWarning("API Called");
            var tenant = await _context.Tenants.AsNoTracking()
                .Where(d => d.Id == tenantId)
                .FirstOrDefaultAsync();

            if (tenant == null)
            {
                return NotFound("No tenant exists for this user.");
            }
            else
            {
                if (tenant.bVolpe)
                {
                    //Convert OSCAL Json
                    var jsonBody = JsonConvert.SerializeObject(oscal.OSCAL);

                    var url = tenant.VolpeUrl + "api/RiskProfiler/Documents?AuthCode=\"" + oscal.Token + "\"&DocId=" + oscal.DocId;

                    var request = new HttpRequestMessage(HttpMethod.Post, url);
                    request.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
                    var client = _clientFactory.CreateClient();
                    var response = await client.SendAsync(request);

                    if (response.IsSuccessStatusCode)
                    {
                        await using var stream = await response.Content.ReadAsStreamAsync();

                        using var streamReader = new StreamReader(stream);
                        using var jsonTextReader = new JsonTextReader(streamReader);

                        var jsonSerializer = new JsonSerializer();

                        return jsonSerializer.Deserialize<dynamic>(jsonTextReader);
                    }
                    else
                    {
                        // SendAsync buffers the response content by default, so reading it twice
                        // yields the same text for the log and for the 404 body.
                        _logger.LogError(response.Content.ReadAsStringAsync().Result);
                        return NotFound(response.Content.ReadAsStringAsync().Result);
                    }
                }
                else
                {
                    return Unauthorized("Volpe integration is not enabled for this tenant.");
                }
            }
        }

        #region NIST FedRAMP Validation

        /// <summary>
        /// The tenant is only checked for existence; its Volpe settings are not used. The file goes
        /// to the NIST endpoint, and the reply text comes back as 200 on success or as a logged 404
        /// otherwise.
        /// </summary>
        [HttpPost]
        [Route("/api/oscal/ValidateNIST")]
        public async Task<ActionResult<string>> ValidateNIST(IFormFile file)
        {
            var tenant = await FindTenant();
            if (tenant == null)
            {
                return BadRequest("No tenant exists for this user.");
            }

            var response = await SendFileAsFormToUrl(file, NistValidationUrl);

            var result = response.Content.ReadAsStringAsync().Result;
            if (response.IsSuccessStatusCode)
            {
                return Ok(result);
            }

            _logger.LogError("{Result}", result);
            return NotFound(result);

        }

        /// <summary>
        /// Same flow as ValidateNIST, but sends the file to the FedRAMP endpoint.
        /// </summary>
        [HttpPost]
        [Route("/api/oscal/ValidateFedRAMP")]
        public async Task<object> ValidateFedRAMP(IFormFile file)
        {
            var tenant = await FindTenant();
            if (tenant == null)
            {
                return BadRequest("No tenant exists for this user.");
            }

            var response = await SendFileAsFormToUrl(file, FedRampValidationUrl);

            var result = response.Content.ReadAsStringAsync().Result;
            if (response.IsSuccessStatusCode)
            {
                return Ok(result);
            }

            _logger.LogError("{Result}", result);
            return NotFound(result);

        }
        #endregion

        #region Convert Files
        /// <summary>
        /// Has the external service convert the upload to XML, then re-indents the returned text
        /// locally.
        /// </summary>
        [HttpPost]
        [Route("/api/oscal/ConvertToXML")]
        public async Task<object> ConvertToXML(IFormFile file)
        {
            var tenant = await FindTenant();
            if (tenant == null)
            {
                return BadRequest("No tenant exists for this user.");
            }

            var response = await SendFileAsFormToUrl(file, ConvertToXmlUrl);

            var result = response.Content.ReadAsStringAsync().Result;
            if (response.IsSuccessStatusCode)
            {
                try
                {
                    // Parsing and re-serializing through XDocument re-indents the XML, and
                    // XDocument.ToString leaves out the XML declaration.
                    var xml = System.Xml.Linq.XDocument.Parse(result);
                    return Ok(xml.ToString());
                }
                catch (Exception)
                {
                    // A success reply that is not well-formed XML is passed back raw with 404.
                    return NotFound(result);
                }
            }

            _logger.LogError("{Result}", result);
            return NotFound(result);

        }

        /// <summary>
        /// Converts an uploaded file. The source format comes from the file extension and the
        /// target from the targetFormat parameter; supported pairs are xml↔json, xml↔yaml and
        /// json↔yaml.
        /// </summary>
        [HttpPost]
        [Route("/api/oscal/Converter")]
        public async Task<object> Converter(IFormFile file, string targetFormat)
        {
            // Model binding errors for the file or targetFormat parameters end here with a 400
            // listing them.
            if (!ModelState.IsValid)
            {
                return BadRequest(ModelState);
            }

            var tenant = await FindTenant();
            if (tenant is null)
            {
                return BadRequest("No tenant exists for this user.");
            }

            // Convert the incoming file to a string
            byte[] bytes;
            // The whole upload is buffered in memory and decoded as UTF-8 text before any parsing.
            await using (var stream = new MemoryStream())
            {
                await file.CopyToAsync(stream);
                bytes = stream.ToArray();
            }

            var fileContent = Encoding.UTF8.GetString(bytes, 0, bytes.Length);

            // Get the source format based on the file extension
            var fileName = file.FileName;
            // For example, "plan.XML" gives ".XML" and then "xml"; a name without an extension
            // gives an empty string, which falls to the default branch.
            var fileExtension = Path.GetExtension(fileName);
            var sourceFormat = fileExtension.Replace(".", "").ToLower();

            // Convert targetFormat to all-lowercase
            targetFormat = targetFormat.ToLower();

            // Do the conversion
            object result;
            switch (sourceFormat)
            {
                case XmlMode:
                    var xmlDoc = new XmlDocument();

                    // Remove Xml header, if present
                    fileContent = fileContent.Replace(XmlEncodingHeader, "");
                    // The XML is parsed before targetFormat is examined, so the document is loaded
                    // for every XML source.
                    xmlDoc.LoadXml(fileContent);
                    switch (targetFormat)
                    {
                        case JsonMode:
                            try
                            {
                                // Newtonsoft maps attributes to "@name" properties, text next to
                                // elements to "#text", and repeated sibling elements to arrays.
                                string jsonText = JsonConvert.SerializeXmlNode(xmlDoc, Newtonsoft.Json.Formatting.Indented);
                                result = Ok(jsonText);
                            }
                            catch (Exception e)
                            {
                                result = BadRequest(string.Format(ConversionError, e.Message));
                            }
                            break;
                        case YamlMode:
                            try
                            {
                                // The YAML path parses the header-stripped text again as an
                                // XElement instead of reusing xmlDoc.
                                string yamlText = ConvertXmlToYaml(XElement.Parse(fileContent));
                                result = Ok(yamlText);
                            }
                            catch (Exception e)
                            {
                                result = BadRequest(string.Format(ConversionError, e.Message));
                            }
                            break;
                        default:
                            // An unsupported target returns at once rather than assigning result.
                            return BadRequest(string.Format(FormatConversionError, XmlMode, targetFormat.ToLower()));
                    }

                    break;
                case JsonMode:
                    switch (targetFormat)
                    {
                        case XmlMode:
                            try
                            {
                                // DeserializeXmlNode without a root name needs JSON with exactly
                                // one top-level property to become the root element; anything else
                                // throws and is caught below as a 400.
                                var doc = JsonConvert.DeserializeXmlNode(fileContent);

                                // BeautifyXml writes into a StringBuilder, so the XmlWriter
                                // declares encoding "utf-16"; the Replace below relabels that
                                // declaration as utf-8.
                                string result1 = BeautifyXml(doc);

                                //Convert encoding to UTF-8
                                result1 = result1.Replace("utf-16", "utf-8");

                                result = Ok(result1);
                            }
                            catch (Exception e)
                            {
                                result = BadRequest(string.Format(ConversionError, e.Message));
                            }
                            break;
                        case YamlMode:
                            try
                            {
                                var doc = JsonConvert.DeserializeXmlNode(fileContent);

                                // JSON reaches YAML by going through XML first, so the YAML keys
                                // follow the XML element and attribute names produced by
                                // Newtonsoft.
                                var yamlText = ConvertXmlToYaml(XElement.Parse(doc.OuterXml));
                                result = Ok(yamlText);
                            }
                            catch (Exception e)
                            {
                                result = BadRequest(string.Format(ConversionError, e.Message));
                            }
                            break;
                        default:
                            return BadRequest(string.Format(FormatConversionError, JsonMode, targetFormat.ToLower()));
                    }

                    break;
                case YamlMode:
                    // YamlDotNet's untyped Deserialize returns nested dictionaries, lists and
                    // scalar strings.
                    var deserializer = new DeserializerBuilder().Build();

                    switch (targetFormat)
                    {
                        case XmlMode:

                            try
                            {
                                object deserializedYaml = deserializer.Deserialize(fileContent);

                                // The YAML tree is turned into compact JSON so that Newtonsoft can
                                // build XML from it; as in the JSON case, a single top-level key
                                // is required.
                                string o = JsonConvert.SerializeObject(deserializedYaml, Newtonsoft.Json.Formatting.None);
                                var doc = JsonConvert.DeserializeXmlNode(o);

                                string result1 = BeautifyXml(doc);

                                //Convert encoding to UTF-8
                                result1 = result1.Replace("utf-16", "utf-8");

                                result = Ok(result1);
                            }
                            catch (Exception e)
                            {
                                result = BadRequest(string.Format(ConversionError, e.Message));
                            }
                            break;
                        case JsonMode:
                            // The untyped YAML object is handed to MVC's output formatter to be
                            // written as JSON, so scalars, including numbers, arrive as strings.
                            var deserializedObject = deserializer.Deserialize(fileContent);
                            return Ok(deserializedObject);
                        default:
                            return BadRequest(string.Format(FormatConversionError, YamlMode, targetFormat.ToLower()));
                    }
                    break;
                default:
                    // Any other source extension, including none, ends up here.
                    result = BadRequest($"Unknown target format {targetFormat}.");
                    break;
            }

            return result;
        }

        /// <summary>
        /// Writes with two-space indentation and CRLF line breaks; NewLineHandling.Replace also
        /// normalizes line breaks inside text content to CRLF.
        /// </summary>
        private static string BeautifyXml(XmlDocument doc)
        {
            var writerSettings = new XmlWriterSettings { Indent = true, IndentChars = "  ", NewLineChars = "\r\n", NewLineHandling = NewLineHandling.Replace };
            var stringBuilder = new StringBuilder();
            using (var xmlWriter = XmlWriter.Create(stringBuilder, writerSettings))
            {
                doc.Save(xmlWriter);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Namespaces are dropped because only local names are written. For example, &lt;a
        /// x="1"&gt;&lt;b&gt;hi&lt;/b&gt;&lt;/a&gt; becomes "a:\n  x: \"1\"\n  b: \"hi\"".
        /// </summary>
        private static string ConvertXmlToYaml(XElement node)
        {
            return node.Name.LocalName + ':' + GetYamlValue(node, 1);
        }

        /// <summary>
        /// Returns the text that follows "key:". It is either a space and a quoted scalar, or
        /// nothing for an empty leaf. Otherwise it is block lines, each starting with a newline and
        /// indented level*2 spaces.
        /// </summary>
        private static string GetYamlValue(XElement node, int level)
        {
            var indentation = "\n" + new string(Indentation, level * 2);
            XElement[] children = node.Elements().ToArray();
            var hasAttributes = node.Attributes().Any();

            if (!hasAttributes && children.Length == 0)
            {
                // JsonConvert.ToString produces a quoted and escaped string, which is also a valid
                // YAML double-quoted scalar. An empty leaf leaves "key:" bare, which YAML reads as
                // null.
                return string.IsNullOrEmpty(node.Value) ? string.Empty : " " + JsonConvert.ToString(node.Value);
            }

            var yamlString = new StringBuilder();

            if (hasAttributes)
            {
                // GetAttributesText separates attributes with bare newlines, and the Replace
                // indents each line after the first to the current level.
                yamlString.Append(indentation + GetAttributesText(node).Replace("\n", indentation));
            }

            // Node.Value joins all descendant text, so text is written only when there are no
            // child elements. For example, <c id="1">x</c> at level 1 gives "\n  id: \"1\"\n
            // \"#text\": \"x\"".
            if (!string.IsNullOrEmpty(node.Value) && children.Length == 0)
            {
                yamlString.Append(indentation + "\"#text\": " + JsonConvert.ToString(node.Value));
            }

            // GroupBy keeps first-appearance order and merges siblings with the same name even
            // when they are not adjacent, so they become one YAML key.
            foreach (var group in children.GroupBy(child => child.Name.LocalName))
            {
                yamlString.Append(indentation + group.Key + ':');
                if (group.Count() == 1)
                {
                    yamlString.Append(GetYamlValue(group.First(), level + 1));
                    continue;
                }

                foreach (var child in group)
                {
                    // Repeated elements become a sequence two spaces deeper, and each item's
                    // content goes two levels further in. For example, two <i>v</i> at level 1
                    // give "\n  i:\n    - \"v\"\n    - \"v\"".
                    yamlString.Append(indentation + new string(Indentation, 2) + '-' + GetYamlValue(child, level + 2));
                }
            }

            return yamlString.ToString();
        }

        /// <summary>
        /// Produces one "name: \"value\"" line per attribute, using local names and the same
        /// JSON-style quoting as element text.
        /// </summary>
        private static string GetAttributesText(XElement node)
        {
            var attributes = node.Attributes()
                .Select(attr => $"{attr.Name.LocalName}: {JsonConvert.ToString(attr.Value)}")
                .ToList();
            return string.Join('\n', attributes);
        }
        #endregion

        /// <summary>
        /// Performs the same read-only tenant lookup that the Volpe actions do inline, returning
        /// null when the user's tenant id has no row.
        /// </summary>
        private async Task<tenants?> FindTenant()
        {
            var tenantId = await _userService.GetUserTenantByUserName(User.Identity!.Name!);
            var tenant = await _context.Tenants
                .AsNoTracking()
                .Where(d => d.Id == tenantId)
                .FirstOrDefaultAsync();
            return tenant;
        }

        /// <summary>
        /// Buffers the upload and posts it with the revision and auth-code fields under the
        /// original file name. It returns the response unread, leaving status checks and body
        /// reading to the caller.
        /// </summary>
        private async Task<HttpResponseMessage> SendFileAsFormToUrl(IFormFile file, string url)
        {
            // Read the incoming file into a byte array
            await using var ms = new MemoryStream();
            await file.CopyToAsync(ms);
            var fileBytes = ms.ToArray();

            // Create the form data
            var formData = new MultipartFormDataContent();
            formData.Add(new ByteArrayContent(fileBytes, 0, fileBytes.Length), "multipartFile", file.FileName);
            formData.Add(new StringContent(Revision), "revision");
            formData.Add(new StringContent(ValidationAuthCode), "_authcode");

            // Package the form data into a POST request
            var request = new HttpRequestMessage(HttpMethod.Post, url);
            request.Content = formData;

            // Send the POST request
            var client = _clientFactory.CreateClient();
            var response = await client.SendAsync(request);
            return response;
        }
    }
}
