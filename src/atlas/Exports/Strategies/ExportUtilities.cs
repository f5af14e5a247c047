/*
 * Provides static helpers for building OSCAL system security plan exports. They strip paragraph
 * markup, build property and block-element objects, format dates and XML, derive repeatable UUIDs
 * from strings, and fetch a profile document over HTTP to collect control ids. Most helpers stand
 * alone. Two chains exist: CreateVersion4UuidFromString calls CreateVersion4Uuid, and
 * GetProfileControls passes the downloaded root element to MyTraverseXml. No state is shared
 * between calls.
 */
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Atlas.Exports.Models.OSCAL;
using OSCAL_1_0_4_system_security_plan_v2;

namespace Atlas.Exports.Strategies;

public static class ExportUtilities
{
	public static string RemoveParagraphTags(string inputString)
	{
		if (string.IsNullOrEmpty(inputString))
		{
			return inputString;
		}

		// Replace <p>...</p> tags with just the content inside
		return Regex.Replace(inputString, @"<\s*p[^>]*>(.*?)<\s*/\s*p>", "$1", RegexOptions.IgnoreCase, TimeSpan.FromSeconds(1)).Trim();
	}

	public static BlockElementType CreateTag(string[] inputText)
	{
		return new BlockElementType { Text = inputText };
	}

	public static BlockElementType CreateTag(string inputText)
	{
		var blockElementType = new BlockElementType();
		blockElementType.Text = [inputText];
		return blockElementType;
	}

	public static Oscal_Metadata_Property_ASSEMBLY CreatePropValueNoSpaces(string name, string? value = null)
	{
		var uuid = "";
		uuid = Guid.NewGuid().ToString();

		// Spaces become underscores in the name but hyphens in the value, so ("risk level", "very
		// high") gives Name "risk_level" and Value "very-high". A null value becomes an empty
		// string, and each call gets a fresh random Uuid.
		return new Oscal_Metadata_Property_ASSEMBLY { Name = name.Replace(" ", "_").Trim(), Value = value == null ? "" : value.Replace(" ", "-").Trim(), Uuid = uuid };
	}

	public static Oscal_Metadata_Property_ASSEMBLY CreateProp(string name, string? value = null)
	{
		return CreateProp(string.Empty, name, value);
	}

	public static Oscal_Metadata_Property_ASSEMBLY CreateProp(string oscalNamespace, string name, string? value = null)
	{
		var uuid = string.Empty;
		// A random Uuid is assigned only when a value is present; otherwise Uuid stays empty.
		if (!string.IsNullOrEmpty(value))
		{
			uuid = Guid.NewGuid().ToString();
		}

		// A null or empty namespace falls back to the default namespace, which the two-argument
		// overload always relies on.
		if (string.IsNullOrEmpty(oscalNamespace))
		{
			oscalNamespace = "https://fedramp.gov/ns/oscal";
		}

		return new Oscal_Metadata_Property_ASSEMBLY { Ns = oscalNamespace, Name = name.Replace(" ", "_").Trim(), Value = value, Uuid = uuid };
	}

	public static void AddProp(Oscal_Ssp_Implemented_Requirement_ASSEMBLY assembly, Oscal_Metadata_Property_ASSEMBLY prop)
	{
		// Duplicates are matched on namespace, name and value together, ignoring Uuid. A prop that
		// differs from an existing one only by Uuid is therefore not added.
		var result = assembly.Prop.Where(x => x.Ns == prop.Ns && x.Name == prop.Name && x.Value == prop.Value);

		if (result == null || result.Count() == 0)
		{
			assembly.Prop.Add(prop);
		}
	}

	public static ProfileInfoAttribute GetProfileInfo(FedRampProfile profile)
	{
		// GetField looks up the enum member by name. A value that is not a named member has no
		// field, and GetCustomAttribute then throws. A member without the attribute yields null.
		var fieldInfo = typeof(FedRampProfile).GetField(profile.ToString());
		var profileInfo = (ProfileInfoAttribute)Attribute.GetCustomAttribute(fieldInfo, typeof(ProfileInfoAttribute));

		return profileInfo;
	}

	public static string Fipsify(string input)
	{
		// Matching is exact and case-sensitive, so any other input, including "moderate" or null,
		// maps to the low level.
		return input switch
		{
			"High" => "fips-199-high",
			"Moderate" => "fips-199-moderate",
			_ => "fips-199-low",
		};
	}

	public static string PrettyPrintXmlString(string input)
	{
		var sb = new System.Text.StringBuilder();

		// Use XDocument to parse the XML string and format it
		var doc = System.Xml.Linq.XElement.Parse(input);

		// Configure XML writer settings for pretty printing
		var settings = new System.Xml.XmlWriterSettings
		{
			OmitXmlDeclaration = true,
			Indent = true,
			NewLineOnAttributes = true
		};

		// Use XmlWriter to write the formatted XML
		using (var writer = System.Xml.XmlWriter.Create(sb, settings))
		{
			doc.Save(writer);
		}

		// Return the formatted XML string
		return sb.ToString();
	}

	public static string CreateVersion4UuidFromString(string inputString)
	{
		// Convert the input string to a byte array using UTF-8 encoding.
		var utf8Data = System.Text.Encoding.UTF8.GetBytes(inputString);

		// Compute the UUID from the input string.
		var computedUuid = CreateVersion4Uuid(inputString);

		// Convert the Guid to a string and format it as a standard UUID.
		string uuid = computedUuid.ToString("D");

		// Split the UUID string into parts and modify them to conform to UUID version 4.
		var uuidParts = uuid.Split('-');
		// The byte-array Guid constructor reads bytes 6 and 7 as a little-endian pair. The nibble
		// set on byte 6 in CreateVersion4Uuid therefore does not lead the third group in text
		// form. Replacing that group's first character with '4' puts the version digit there, and
		// the same input still gives the same result.
		var uuidBits = uuidParts[2].ToCharArray();
		uuidBits[0] = '4';
		uuidParts[2] = new string(uuidBits);

		// Join the modified UUID parts and return the result.
		return string.Join("-", uuidParts);
	}

	/// <summary>
	/// Keeps the first 16 of SHA-1's 20 hash bytes. It then sets byte 6's high nibble to 4 and byte
	/// 8's top two bits to binary 10, so equal strings always produce equal Guids.
	/// </summary>
	internal static Guid CreateVersion4Uuid(string input)
	{
		using (var sha1 = System.Security.Cryptography.SHA1.Create())
		{
			var hashBytes = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(input));
			var newGuid = new byte[16];
			Array.Copy(hashBytes, newGuid, 16);

			newGuid[6] = (byte)((newGuid[6] & 0x0F) | 0x40);
			newGuid[8] = (byte)((newGuid[8] & 0x3F) | 0x80);

			return new Guid(newGuid);
		}
	}

	internal static DateTimeOffset ConvertDateTimeOffset(DateTime dateTime)
	{
		// The ticks are read as UTC with zero offset. A DateTime of Local kind in a zone whose
		// offset is not zero makes the constructor throw ArgumentException.
		return new DateTimeOffset(dateTime, TimeSpan.Zero);
	}

	internal static string ConvertDateTimeOffsetString(DateTime dateTime)
	{
		// The offset follows the DateTime's Kind. Utc gives +00:00, while Local or Unspecified
		// uses the local zone's offset.
		var inputOffset = new DateTimeOffset(dateTime);
		return inputOffset.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");
	}

	internal static string ConvertDateTimeOffsetString(DateTimeOffset dateTimeOffset)
	{
		return dateTimeOffset.ToString("yyyy-MM-ddTHH:mm:ss.fffzzz");
	}

	internal static bool OscalDateValidator(string input)
	{
		// Accepts years 1900 to 2999, with month-length and leap-day checks, required seconds, an
		// optional fraction, and either Z or an offset from a fixed list. The pattern has no ^ or
		// $ anchors, so it can match inside a longer string.
		var pattern = @"(((2000|2400|2800|(19|2[0-9](0[48]|[2468][048]|[13579][26])))-02-29)|(((19|2[0-9])[0-9]{2})-02-(0[1-9]|1[0-9]|2[0-8]))|(((19|2[0-9])[0-9]{2})-(0[13578]|10|12)-(0[1-9]|[12][0-9]|3[01]))|(((19|2[0-9])[0-9]{2})-(0[469]|11)-(0[1-9]|[12][0-9]|30)))T(2[0-3]|[01][0-9]):([0-5][0-9]):([0-5][0-9])(\.[0-9]+)?(Z|(-((0[0-9]|1[0-2]):00|0[39]:30)|\+((0[0-9]|1[0-4]):00|(0[34569]|10):30|(0[58]|12):45)))";

		return Regex.IsMatch(input, pattern, RegexOptions.None, TimeSpan.FromSeconds(1));
	}

	internal static IEnumerable<T> GetUniqueCollection<T>(IEnumerable<T> inputCollection)
	{
		return inputCollection.Distinct();
	}

	internal static string ShortenName(string fullName, int maxLength)
	{
		if (string.IsNullOrEmpty(fullName) || maxLength <= 0)
		{
			throw new ArgumentException("Invalid input parameters");
		}

		if (fullName.Length <= maxLength)
		{
			return fullName.Replace(" ", "-");
		}

		// Truncates to maxLength characters before spaces become hyphens, so the length does not
		// change: ("Web App Server", 7) gives "Web-App".
		return fullName.Substring(0, maxLength).Replace(" ", "-");
	}

	internal static async Task<Collection<string>> GetProfileControls(Oscal_Ssp_Import_Profile_ASSEMBLY profileUrl)
	{
		var url = profileUrl.Href;
		var profileControls = new Collection<string>();
		// A non-success status or any exception is only written to the console, so callers get an
		// empty collection instead of an error.
		using (var client = new HttpClient())
		{
			try
			{
				var response = await client.GetAsync(url);
				if (response.IsSuccessStatusCode)
				{
					using (var fileStream = await response.Content.ReadAsStreamAsync())
					{
						var xmlDoc = new XmlDocument();
						xmlDoc.Load(fileStream);

						var navigator = xmlDoc.CreateNavigator();
						var root = xmlDoc.DocumentElement;
						profileControls = MyTraverseXml(root);
					}
				}
				else
				{
					Console.WriteLine($"Failed to download the file. Status code: {response.StatusCode}");
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("An error occurred: " + ex.Message);
			}

			Console.WriteLine("Loaded " + profileControls.Count.ToString() + " controls");
			return profileControls;
		}
	}

	internal static bool IsLocalIpAddress(string ipAddressString)
	{
		if (System.Net.IPAddress.TryParse(ipAddressString, out var ipAddress))
		{
			if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
			{
				// IPv4 local address check
				byte[] addressBytes = ipAddress.GetAddressBytes();
				// Returns true for the IPv4 ranges 10/8, 172.16/12 and 192.168/16. Loopback 127.x
				// returns false, and IPv6 returns true only for link-local addresses.
				if (addressBytes[0] == 192 && addressBytes[1] == 168)
				{
					return true; // Class C block (192.168.0.0 – 192.168.255.255)
				}

				if (addressBytes[0] == 172 && addressBytes[1] >= 16 && addressBytes[1] <= 31)
				{
					return true; // Class B block (172.16.0.0 – 172.31.255.255)
				}

				if (addressBytes[0] == 10)
				{
					return true; // Class A block (10.0.0.0 – 10.255.255.255)
				}

				return false;
			}
			else if (ipAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
			{
				// IPv6 local address check
				if (ipAddress.IsIPv6LinkLocal)
				{
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Counts all descendant nodes of the given xml node.
	/// </summary>
	/// <param name="node">The xml node of interest.</param>
	/// <returns>The number of descendant nodes.</returns>
	internal static int CountNodes(System.Xml.XmlNode node)
	{
		int count = 0;

		// Counts every node beneath the given node, including text and comment nodes. Attributes
		// are not counted because they are not in ChildNodes.
		foreach (System.Xml.XmlNode childNode in node.ChildNodes)
		{
			count++;

			if (childNode.HasChildNodes)
			{
				count += CountNodes(childNode);
			}
		}

		return count;
	}

	internal static Collection<string> MyTraverseXml(XmlNode node)
	{
		var uniqueAttributeValues = new Collection<string>();

		if (node.NodeType == XmlNodeType.Element)
		{
			var element = (XmlElement)node;
			foreach (XmlAttribute attribute in element.Attributes)
			{
				// Collects every attribute value of an element named "control", whatever the
				// attribute's name.
				if (node.Name == "control")
				{
					uniqueAttributeValues.Add(attribute.Value);
				}
			}
		}

		// Child results are merged in document order, skipping values already collected. Contains
		// is a linear scan, so merging takes time quadratic in the number of values.
		foreach (XmlNode childNode in node.ChildNodes)
		{
			var childValues = MyTraverseXml(childNode);
			foreach (var value in childValues)
			{
				if (!uniqueAttributeValues.Contains(value))
				{
					uniqueAttributeValues.Add(value);
				}
			}
		}

		return uniqueAttributeValues;
	}
}
