using System.IO;
using System.Text;

namespace atlas
{
	/// <summary>
	/// A one-inch magnetic tape or a disc, held in a host file of 512-word blocks (six bytes a
	/// word, the first half word first). Block numbers start at 1. Block transfers go straight
	/// to and from store; variable-length working treats the blocks as one run of words in which
	/// each record is followed by a mark word (J7777777m in its first half, the record length in
	/// its second), so a record can be read backwards as well as forwards.
	/// </summary>
	public class OneInchTape : MagneticFile
	{
		public const int TAPE_SIZE = 5000;
		private const int BLOCK_BYTES = 512 * 6;
		private const int MARK = 0xFFFFF8;

		private string file_name;
		private StreamGroup tapestream_group;
		private AccessMode access_mode;
		private long word_position;

		public OneInchTape(int channel_number, string file_name, MagneticFileType magnetic_file_type, int size, Register reg)
			: this(channel_number, file_name, magnetic_file_type, size, reg, 0, 0) { }

		public OneInchTape(int channel_number, string file_name, MagneticFileType magnetic_file_type, int size,
			Register reg, int blocks_read, int blocks_written)
			: base(magnetic_file_type, size, reg, channel_number, blocks_read, blocks_written)
		{
			this.file_name = file_name;
			permission = TapePermission.READ_WRITE;
			access_mode = AccessMode.BLOCK_ACCESS;
			tapestream_group = FileObtain.getStream(file_name, OpeningMode.ONE_INCH_MAGNETIC_TAPE, channel_number,
				file_name.ToLowerInvariant().Contains("orion") ? DeviceType.ORION_ONE_INCH_TAPE : DeviceType.ATLAS_ONE_INCH_TAPE);
		}

		public string File_Name
		{
			get { return file_name; }
		}

		public StreamGroup Tapestream_group
		{
			get { return tapestream_group; }
		}

		public int Size
		{
			get { return size; }
		}

		/// <summary>
		/// Blocks written on the file so far.
		/// </summary>
		public int Length
		{
			get { return (int)((tapestream_group.tapestream.Length + BLOCK_BYTES - 1) / BLOCK_BYTES); }
		}

		public int CurrentBlock
		{
			get { return current_block; }
		}

		public int Blocks_Read
		{
			get { return blocks_read; }
		}

		public int Blocks_Written
		{
			get { return blocks_written; }
		}

		public int Channel_Number
		{
			get { return channel_number; }
		}

		public AccessMode Access_Mode
		{
			get { return access_mode; }
		}

		/// <summary>
		/// Position of the next word within its block, as a word address.
		/// </summary>
		public int Word_Address_In_Buffer
		{
			get { return (int)(word_position % 512) << 3; }
		}

		private Word read_word(long position)
		{
			FileStream fs = tapestream_group.tapestream;
			byte[] b = new byte[6];
			if (position * 6 + 6 > fs.Length)
				throw new AtlasRunTimeException("END OF TAPE " + channel_number + ".", 116);
			fs.Seek(position * 6, SeekOrigin.Begin);
			fs.Read(b, 0, 6);
			return new Word((b[0] << 16) | (b[1] << 8) | b[2], (b[3] << 16) | (b[4] << 8) | b[5]);
		}

		private void write_word(long position, Word w)
		{
			if (permission == TapePermission.READ_ONLY)
				throw new AtlasRunTimeException("TAPE " + channel_number + " IS READ ONLY.", 118);
			if (size > 0 && position / 512 >= size)
				throw new AtlasRunTimeException("END OF TAPE " + channel_number + ".", 116);
			FileStream fs = tapestream_group.tapestream;
			int h0 = w.half_word[0].Integer, h1 = w.half_word[1].Integer;
			byte[] b = { (byte)(h0 >> 16), (byte)(h0 >> 8), (byte)h0, (byte)(h1 >> 16), (byte)(h1 >> 8), (byte)h1 };
			if (position * 6 > fs.Length)
				fs.SetLength(position * 6);
			fs.Seek(position * 6, SeekOrigin.Begin);
			fs.Write(b, 0, 6);
		}

		public void seek_block(int block)
		{
			current_block = block < 1 ? 1 : block;
		}

		public void seek_block_forward(int count)
		{
			seek_block(current_block + count);
		}

		/// <summary>
		/// Reads the current block into the store block holding the address, and moves on.
		/// </summary>
		public void read_block(int store_address)
		{
			if (current_block > Length)
				throw new AtlasRunTimeException("BLOCK " + current_block + " NOT WRITTEN ON TAPE " + channel_number + ".", 116);
			long start = (long)(current_block - 1) * 512;
			for (int i = 0; i < 512; i++)
				BaseForm.store.getWord((store_address & 0xFFF000) + (i << 3)).copy(read_word(start + i));
			current_block++;
			blocks_read++;
		}

		/// <summary>
		/// Writes the store block holding the address as the current block, and moves on.
		/// </summary>
		public void write_block(int store_address)
		{
			long start = (long)(current_block - 1) * 512;
			for (int i = 0; i < 512; i++)
				write_word(start + i, BaseForm.store.getWord((store_address & 0xFFF000) + (i << 3)));
			tapestream_group.tapestream.Flush();
			current_block++;
			blocks_written++;
		}

		/// <summary>
		/// Text held in store from the address: up to 48 characters, ending at the first blank.
		/// </summary>
		public static string read_title(int address)
		{
			StringBuilder title = new StringBuilder();
			ChSet shift = ChSet.INNER;
			for (int i = 0; i < 48; i++)
			{
				int c = BaseForm.store.getChar(address + i);
				if (c == AtlasChar.SHIFT_OUTER) { shift = ChSet.OUTER; continue; }
				if (c == AtlasChar.SHIFT_INNER) { shift = ChSet.INNER; continue; }
				char ch = AtlasChar.tochar(c, shift);
				if (ch == ' ') break;
				title.Append(ch);
			}
			return title.ToString();
		}

		/// <summary>
		/// Extracode 1014: the title in store names the tape; returns the file name it is to
		/// have, in the same directory.
		/// </summary>
		public string write_title(int address, bool is_tape, int size)
		{
			string title = read_title(address);
			if (title.Length == 0)
				throw new AtlasRunTimeException("TAPE TITLE MISSING.", 114);
			int slash = file_name.LastIndexOfAny(new char[] { '\\', '/' });
			int dot = file_name.LastIndexOf('.');
			return file_name.Substring(0, slash + 1) + title + file_name.Substring(dot);
		}

		/// <summary>
		/// Extracode 1015: puts the tape's title (its file name) in store at the address, or with
		/// serial set its channel number in the half word there.
		/// </summary>
		public void read_title_or_serial_number(int address, bool serial)
		{
			if (serial)
			{
				BaseForm.store.setHalfWord(address, channel_number << 3);
				return;
			}
			string title = undecorated_name();
			int i = 0;
			ChSet shift = ChSet.INNER;
			foreach (char ch in title)
			{
				AtlasChar c = AtlasChar.find(ch);
				if (c.Set != ChSet.BOTH && c.Set != shift)
				{
					shift = c.Set;
					BaseForm.store.setChar(address + i++, shift == ChSet.OUTER ? AtlasChar.SHIFT_OUTER : AtlasChar.SHIFT_INNER);
				}
				BaseForm.store.setChar(address + i++, c.IntCode);
			}
			BaseForm.store.setChar(address + i, AtlasChar.SPACE);
		}

		private string undecorated_name()
		{
			return Magnetic_file_Section.undecorated_filename(file_name);
		}

		public void prepare_for_v_length_working(int block_address, int page, AccessMode mode)
		{
			access_mode = mode;
			word_position = (long)(current_block - 1) * 512;
		}

		/// <summary>
		/// Ends variable-length working; the tape moves on to the next whole block.
		/// </summary>
		public void stop_v_length_working(InputOutput io)
		{
			if (access_mode != AccessMode.BLOCK_ACCESS)
				current_block = (int)((word_position + 511) / 512) + 1;
			access_mode = AccessMode.BLOCK_ACCESS;
			if (io.Selected_Vlength_Atlas_Tape == this)
				io.Selected_Vlength_Atlas_Tape = null;
		}

		private static bool is_mark(Word w)
		{
			return (w.half_word[0].Integer & 0xFFFFF8) == MARK;
		}

		/// <summary>
		/// Writes length words from store (or zeros when not to_store) and a mark word.
		/// </summary>
		public void write_record(int length, int mark, int address, bool from_store)
		{
			for (int i = 0; i < length; i++)
				write_word(word_position++, from_store ? BaseForm.store.getWord(address + (i << 3)) : new Word(0, 0));
			write_mark_word(mark, length);
		}

		private void write_mark_word(int mark, int length)
		{
			write_word(word_position++, new Word(MARK | (mark & 7), length << 3));
			tapestream_group.tapestream.Flush();
			blocks_written = (int)(word_position / 512);
		}

		public void write_mark(int mark)
		{
			write_mark_word(mark, 0);
		}

		/// <summary>
		/// Reads forwards to the next record whose mark is at least the one asked for, storing
		/// up to length of its words. Returns the record's length and mark as a B-line value.
		/// </summary>
		public int read_record_forwards(int length, int mark, int address, bool to_store)
		{
			while (true)
			{
				int count = 0;
				Word w;
				while (!is_mark(w = read_word(word_position++)))
				{
					if (to_store && count < length)
						BaseForm.store.getWord(address + (count << 3)).copy(w);
					count++;
				}
				int record_mark = w.half_word[0].Integer & 7;
				if (record_mark >= mark)
				{
					blocks_read = (int)(word_position / 512);
					return (count << 3) | record_mark;
				}
			}
		}

		/// <summary>
		/// Reads the record before the current position, leaving the tape at its start.
		/// </summary>
		public int read_record_backwards(int length, int mark, int address, bool to_store)
		{
			while (true)
			{
				if (word_position <= 0)
					throw new AtlasRunTimeException("START OF TAPE " + channel_number + ".", 116);
				Word w = read_word(word_position - 1);
				int count = w.half_word[1].Integer >> 3;
				int record_mark = w.half_word[0].Integer & 7;
				word_position -= count + 1;
				if (record_mark >= mark)
				{
					if (to_store)
						for (int i = 0; i < count && i < length; i++)
							BaseForm.store.getWord(address + (i << 3)).copy(read_word(word_position + i));
					return (count << 3) | record_mark;
				}
			}
		}

		public int read_unmarked_record_forwards(int length, int address, bool to_store)
		{
			for (int i = 0; i < length; i++)
			{
				Word w = read_word(word_position++);
				if (to_store)
					BaseForm.store.getWord(address + (i << 3)).copy(w);
			}
			return length << 3;
		}

		public int read_unmarked_record_backwards(int length, int address, bool to_store)
		{
			if (word_position < length)
				throw new AtlasRunTimeException("START OF TAPE " + channel_number + ".", 116);
			word_position -= length;
			if (to_store)
				for (int i = 0; i < length; i++)
					BaseForm.store.getWord(address + (i << 3)).copy(read_word(word_position + i));
			return length << 3;
		}

		/// <summary>
		/// Extracode 1044: searches forwards from the current block, over at most count blocks,
		/// for a word whose first half word holds the value; the tape is left at that word.
		/// </summary>
		public void word_search(int value, int count)
		{
			long position = (long)(current_block - 1) * 512;
			long limit = position + (long)(count == 0 ? 1 : count) * 512;
			for (; position < limit && position * 6 < tapestream_group.tapestream.Length; position++)
			{
				if (read_word(position).half_word[0].Integer >> 3 == value)
				{
					word_position = position;
					current_block = (int)(position / 512) + 1;
					return;
				}
			}
			throw new AtlasRunTimeException("WORD NOT FOUND ON TAPE " + channel_number + ".", 116);
		}

		public void Close()
		{
			if (tapestream_group.tapestream != null)
				tapestream_group.tapestream.Close();
		}
	}
}
