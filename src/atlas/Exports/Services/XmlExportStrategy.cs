/*
 * Serializes the fetched model to an XML string with XmlSerializer and writes a schema-association
 * processing instruction ahead of the root element. A StringWriter subclass makes the declaration
 * name UTF-8.
 */
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Atlas.Exports.Contracts;

namespace Atlas.Exports.Services
{
    public class XmlExportStrategy : ExportStrategyBase, IExportStrategyService
    {
        public XmlExportStrategy(IDataFetcherService dataFetcherService, ExportService.FileMetaData strategyIdentifier)
            : base(dataFetcherService, strategyIdentifier)
        {
        }
        public override async Task<string> ExportData()
        {
            Console.WriteLine("At XmlExportStrategy");

            var finalObject = await FetchData();
            var encoding = Encoding.GetEncoding("UTF-8");
            // Built for the model's runtime type, so one strategy serves every document kind the
            // fetcher returns.
            var serializer = new XmlSerializer(finalObject.GetType()); 
            var xmlWriterSettings = new XmlWriterSettings
            {
                OmitXmlDeclaration = false,
                ConformanceLevel = ConformanceLevel.Document,
                Encoding = encoding
            };

            Console.WriteLine("ExportStrategyService.ExportData - before write file");
            var sb = new StringBuilder();
            var stringWriter = new StringWriterWithEncoding(sb, Encoding.UTF8);
            // ERROR: Thrown here if can't map the model to the object
            using (var writer = XmlWriter.Create(stringWriter, xmlWriterSettings))
            {
                // Written before Serialize, so the instruction falls after the XML declaration and
                // ahead of the root element.
                writer.WriteProcessingInstruction("xml-model", "href=\"https://raw.githubusercontent.com/usnistgov/OSCAL/release-1.0/xml/schema/oscal_complete_schema.xsd\" schematypens=\"http://www.w3.org/2001/XMLSchema\" title=\"OSCAL complete schema\"");
                serializer.Serialize(writer, finalObject);
            }
            Console.WriteLine("ExportStrategyService.ExportData - after write file");

            return stringWriter.ToString();
        }
    }

    /// <summary>
    /// StringWriter reports UTF-16 by default, and XmlWriter copies the writer's Encoding into the
    /// declaration. Overriding it makes the output declare the encoding passed in, here UTF-8.
    /// </summary>
    public class StringWriterWithEncoding : StringWriter
    {
        public StringWriterWithEncoding(StringBuilder sb, Encoding encoding) : base(sb)
        {
            Encoding = encoding;
        }

        public override Encoding Encoding { get; }
    }
}
