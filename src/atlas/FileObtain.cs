using System.IO;
using System.Text;

namespace atlas
{
	/// <summary>
	/// Opens the host file for a stream (slow input or output) or a magnetic file.
	/// </summary>
	public class FileObtain
	{
		public static StreamGroup getStream(string file_name, OpeningMode mode, int stream_number, DeviceType device_type)
		{
			StreamGroup group = new StreamGroup(file_name, device_type);
			switch (mode)
			{
				case OpeningMode.SLOW_INPUT:
					group.intext = new StreamReader(file_name, Encoding.UTF8);
					break;
				case OpeningMode.SLOW_OUTPUT:
					group.outtext = new StreamWriter(file_name, false, new UTF8Encoding(false));
					break;
				default:
					// A magnetic file is held open for the whole run, so no other program (or a
					// second opening by this one) may use it meanwhile.
					group.tapestream = new FileStream(file_name, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
					break;
			}
			return group;
		}
	}
}
