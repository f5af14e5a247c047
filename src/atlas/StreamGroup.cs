using System.IO;

namespace atlas
{
	/// <summary>
	/// The host file behind a stream, tape or disc: a text writer for output, a text reader for
	/// input, or a binary file stream for magnetic files, with the device it stands for.
	/// </summary>
	public class StreamGroup
	{
		public TextWriter outtext;
		public TextReader intext;
		public FileStream tapestream;
		public DeviceType device_type;
		public string file_name;

		public StreamGroup(string file_name, DeviceType device_type)
		{
			this.file_name = file_name;
			this.device_type = device_type;
		}
	}
}
