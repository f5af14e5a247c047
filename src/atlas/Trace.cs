/*
 * Writes a text trace of the running machine to a file the user picks, controlled by a static on
 * flag and a cycle window. Setting On to true opens a file dialog when no file is open, and the
 * chosen path is saved in the registry. Each logging method checks On and passes its text to
 * xtrace, which writes UTF-8 bytes only while a file is open. address is called once per
 * instruction: it advances cycle and starts a new trace line, so the lower_limit/upper_limit
 * window is counted in those calls.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace atlas
{
	internal class Trace
	{
		public Trace()
		{
		}

		public static FileStream trace_file = null;
		private static bool on = false;
		private static bool old_on = false;

		/// <summary>
		/// On compares cycle against these limits inclusively, so by default tracing runs from
		/// cycle 0 through 10000000.
		/// </summary>
		public static long cycle = 0L, lower_limit = 0L, upper_limit = 10000000L;
		private static void create_file()
		{
			if (trace_file == null)
			{
				OpenFileDialog backupdialogue = new OpenFileDialog();

				backupdialogue.InitialDirectory = "c:\\" ;
				backupdialogue.FileName=RegistryAccess.getcurrent("tracefile_name", "");
            
				int lastindexofbackslash = backupdialogue.FileName.LastIndexOf("\\");
				if(lastindexofbackslash >= 0)
				{
					// Remove the filename from thend of the path.
					backupdialogue.InitialDirectory = backupdialogue.FileName.Substring(0, lastindexofbackslash);
					backupdialogue.FileName = backupdialogue.FileName.Substring(lastindexofbackslash+1);
				}

				backupdialogue.Filter = "*.txt|*.txt";
				backupdialogue.FilterIndex = 0;
				backupdialogue.RestoreDirectory = true;
				backupdialogue.CheckFileExists = false;
				backupdialogue.Title = "Select filename for Trace File";

				DialogResult res = backupdialogue.ShowDialog();

				// If the dialog is cancelled, on is cleared, so later On checks return false and
				// no file is created.
				if( res !=  System.Windows.Forms.DialogResult.OK)
				{
					on = false;
					return;
				}

				// An existing file is deleted first because File.OpenWrite does not truncate,
				// which would leave old text after shorter new output.
				if(System.IO.File.Exists(backupdialogue.FileName))
				{
					System.IO.File.Delete(backupdialogue.FileName);
				}

				trace_file = System.IO.File.OpenWrite(backupdialogue.FileName);
				RegistryAccess.setcurrent("tracefile_name", backupdialogue.FileName);
			}
			else
			{
				xtrace("\r\n------------------------------------------------------------------------------------------------\r\n");
			}
		}

		public static void close_file()
		{
			if (trace_file != null)
			{
				trace_file.Close();
				trace_file.Dispose();

				trace_file = null;
			}
		}

		public static void message(string s)
		{
			xtrace(s);
		}


		private static void xtrace(string s)
		{
			if (trace_file != null)
			{
				if (On)
				{
					byte[] bytes = new System.Text.UTF8Encoding(true).GetBytes(s);
					trace_file.Write(bytes, 0, bytes.Length);
				}
			}
		}

		public static void b_reg(int index, int val)
		{
			if (On)
				xtrace(" B" + index + ":=" + (addressformat(val&0XFFFFFF)) + " ; ") ;
		}

		public static void b_test(int val)
		{
			if (On)
				xtrace(" BT  = " + (val == 0 ? "'=' " : (val > 0 ? "'>' " : "'<' ")) + (new HalfWord(val).ToPlainOctalString()) + ' ');
		}


		public static void acc_overflow(int val)
		{
			if (On)
				xtrace(" BT  = " + (val == 0 ? "unset" : "set") + (new HalfWord(val).ToPlainOctalString()) + ' ');
		}


		// ran after instruction '::read'
		public static void instruction(Word current_instruction)
		{
			if (On)
			{
				int opbits = current_instruction.half_word[0].Integer;
			
				StringBuilder words = new StringBuilder(20);

				// Prints four octal digits of the first half-word, highest first, starting at bit
				// 14, then the 7-bit fields at bits 7 and 0 in decimal.
				for(int i = 3; i >= 0; i --)
					words.Append((char) ((opbits>>(14+i*3) & 7) + 48));

				words.AppendFormat(",{0,5:D},{1,4:D},", opbits>>7 & 127, opbits & 127);
				xtrace(words.ToString());
			
				words = new StringBuilder(30);
				words.Append(addressformat(current_instruction.half_word[1].Integer));
				
				xtrace(words + " |");
			}
		}

		public static void in_character(int ch, ChSet set)
		{
			if (On)
			{
				if (ch < 0)
				{
					xtrace(" nl ");
				}
				else
				{
					switch (ch)
					{
						case AtlasChar.TAB :	xtrace(" tb "); return;
						case AtlasChar.SHIFT_OUTER :	xtrace(" ch=SO "); return;
						case AtlasChar.SHIFT_INNER :	xtrace(" ch=SI "); return;
						case 63 :	xtrace(" ch=ER "); return;
						case AtlasChar.NEWLINE :	xtrace(" ch=nl "); return;
						case 3 :	break;
					}

					if (set == ChSet.INNER)
						xtrace(" ch='" + "        (),π?&*/0123456789<>=+-.\'ABCDEFGHIJKLMNOPQRSTUVWXYZ     "[ch] + '\'');
					else
						xtrace(" ch='" + "   £           :ϕ[]→≥≠_|²≈αβ½    abcdefghijklmnopqrstuvwxyz     "[ch] + '\'');
				}
			}
		}


		public static void accd(floating acc, int location, TypeOfFloatingPointOperation op_type)
		{
			if (On)
			{
				switch (op_type)
				{
					case TypeOfFloatingPointOperation.TO_ACC :
						xtrace(" acc:=" + acc.Double.ToString("G8") + " (" + acc.ToString(true) + ") ;") ;
						break;

					case TypeOfFloatingPointOperation.AM_TO_STORE :
						xtrace(addressformat(location) + ":=" + acc.Double.ToString("G8") + " ;");
						break;
				}
			}
		}

		public static void address(int nextinstructionaddress)
		{
			// cycle is counted on every call, even while tracing is off, so the On window follows
			// the real instruction count.
			cycle++;
			if (On)
				xtrace("\r\n" + addressformat(nextinstructionaddress) + "  = ");
		}

		public static void halfword(int address, HalfWord val)
		{
			if (On)
				halfword(address, val.Integer);
		}

		public static void show_btest(int val)
		{
			// Shifting left by 8 moves bit 23 of a 24-bit value into the int sign bit, so BTN
			// reports that bit.
			if (On)
				xtrace(" BT0=" +                (val == 0? "true"  : "false") +

					", BTN=" +				(((val<<8<0) ?  "true" : "false")));
		}

		public static void halfword(int address, int val)
		{
			if (On)
				xtrace("  " + addressformat(address) + ":=" + addressformat(val) + ' ') ;
		}


		private static StringBuilder char_address_format(int charaddress)
		{
			StringBuilder words = new StringBuilder(2);
			// Character 0 prints as two spaces, the same width as ".1" to ".7", which keeps the
			// columns aligned.
			if (charaddress == 0)
			{
				words.Append("  ");
			}
			else
			{
				words.AppendFormat(".{0:D}", charaddress);
			} 
			return words;
		}

		// formats BIG addresses for output
		public static StringBuilder addressformat(int v)
		{
			StringBuilder words = new StringBuilder(20);
			// Example: v = 20563 gives block 5, word 10, char 3; the last branch builds "
			// 5:10.3" (9 characters) and pads it with one space to 10. The widest case, block
			// 4094, word 511, char 7, is exactly 10 characters.
			int blockaddress	=  v >> 12 & 4095;
			int wordaddress = v >> 3 & 511;
			int characteraddress =  v & 7;

			if (blockaddress == 0)
			{
				words.AppendFormat("{0,8:D}", wordaddress);
				words.Append(char_address_format(characteraddress));
			}
			else if (blockaddress == 4095)
			{
				// negative addresses!
				v = -v & 4095;
				// Block 4095 is treated as negative: v is negated and kept to 12 bits, so 16777215
				// becomes 1 (word 0, char 1) and prints as "      -0.1".
				wordaddress = - (v >> 3 & 511);
				characteraddress = v & 7;
	      
				// Stop the address from 'wrapping round' to -0.1, -0.2 etc.
				if(wordaddress == 0 && characteraddress != 0)
				{
					words.Append("      -0");
					words.Append(char_address_format(characteraddress));
				}
				else
				{
					words.AppendFormat("{0,8:D}", wordaddress);
					words.Append(char_address_format(characteraddress));
				}
			}
			else
			{
				StringBuilder words2 = new StringBuilder(20);
				words2.AppendFormat("{0,4:D}:{1,1:D}", blockaddress, wordaddress);
				words2.Append(char_address_format(characteraddress));

				words.Append(' ', 10 - words2.Length);
				words.Append(words2);
			}
	      
			return words;
		}








		public static void suspend()
		{ 
			// The saved state is overwritten on each call, so two suspends before an unsuspend
			// restore false instead of the earlier state.
			old_on=on;
			on = false;
		}


		public static void unsuspend()
		{ 
			// Assigns the field directly rather than through On, so restoring tracing never opens
			// the file dialog.
			on=old_on;
		}


		public static bool On
		{
			get
			{ 
				// on can be true while this returns false, whenever cycle is outside the window.
				return on  && cycle <= upper_limit && cycle >= lower_limit;
			}
			set
			{ 
				// on is set before create_file runs, so a cancelled dialog can reset it to false.
				on = value;

				// Automatically drop the trace into existence.
				if(on && trace_file == null)
				{
					create_file();
				}
			}
		}
	}
}
