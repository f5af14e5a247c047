using System;
using System.Text;

namespace atlas
{
	public class ABL_SourceText
	{
		private Input input_stream;
		private int line_number;						// how many lines beyond caller.current_line_number is this fragment
		private char  closing_comment_char = '\0'; // 0 means not in comment
		private StringBuilder unedited_result;
		public ABL_SourceText(Input input_stream)
		{
			this.input_stream = input_stream;
			line_number = 0;
			closing_comment_char = '\0';
			unedited_result = new StringBuilder();
		}

		public int Line_number {
			get { return this.line_number; }
		}
		public String Unedited_result {
			get { return this.unedited_result.ToString(); }
		}

		//RETURN THE NEXT 'VALID' LINE, THAT IS, THE NEXT NON-EMPTY LINE NOT OTHERWISE REMOVED BECAUSE IT WAS A COMMENT.
		public string getnextline() {
			string result="";
			for(;;) {
				result = input_stream.read_iso_line(true);
				// Raw lines, comments included, are kept for getprivatelibrary.
				unedited_result.Append("\n" + result);
				line_number += 1;
				if (this.closing_comment_char == '\0') {
					// COMMENT CHARACTERS ARE |, £, [ OR <
					char[] delimiters = {'|','£','[','<'};
					// Only the earliest of the four characters is acted on. '|' and '£' discard
					// the rest of the line, and '[' and '<' remove text up to ']' or '>'.
					int i = result.IndexOfAny(delimiters);
					char comment_char = '\0';
					if (i >= 0)  comment_char = result[i];
					switch(comment_char) {
						case '|':case '£':
							result = (i == 0) ? "" : result.Substring(0,i);
							break;
						case '[':
							result = without_comment(result,i,']');
							break;
						case '<':
							result = without_comment(result,i,'>');
							break;
					}
				}
				else {
					// Inside a comment spanning lines, a line without the closer is dropped whole.
					// Text after the closer is kept and not scanned again for comments.
					int i = result.IndexOf(this.closing_comment_char);
					if (i < 0) {
						result = "";
						continue;
					}
					else {						
						this.closing_comment_char = '\0';
						if (i+1 == result.Length) {
							result = "";
							continue;
						}
						else {
							result = result.Substring(i+1);
						}
					}				
				}
				if (result.Length != 0) break;
			}
			return result;
		}
		
		private string without_comment(string text, int opening_ptr, char closing_char) {
			string result=(opening_ptr == 0) ? "" : text.Substring(0,opening_ptr);
			if (opening_ptr != 0) text = text.Substring(opening_ptr); // remove the code before the comment.
			int closing_ptr = text.IndexOf(closing_char);
			if (closing_ptr < 0) { 
				// No closer on this line, so getnextline drops following lines until one contains
				// it.
				closing_comment_char = closing_char; // we are in comment until next line.
				return result;
			}
			else if (closing_ptr+1 == text.Length) 
				return result;
			else
				return result + text.Substring(closing_ptr+1);
		}

		// USED INSTEAD OF afterquote IN POSITIONS WHERE EMBEDDED QUOTES SHOULD NOT APPLY
		// if delimiters[0] and delimiters[1] are, converts st to the string after the matching delimiters[1].
		// also preserves line numbering
		// e.g. given "OPEN FILE (INPUT_and[ransom) IN IDENTIFIER FILENAME or[stderr[]] ONE-LINE-PER-RECORD" and charset "[]"
		// result: everything after the third ] i.e. ' ONE_LINE_PER_RECORD' (regardless of embedded quotes)
		private String aftercomment(String st,String delimiters) {
			char[] specialcharset = new char[2];
			specialcharset[0] = delimiters[0];
			specialcharset[1] = delimiters[1];
			int x;
			int totalnewlines = 0;
			// Level starts at 1 because the opening delimiter has already been passed. With "[]",
			// "a[b]c]d" returns "d", preceded by one newline for each newline consumed. An
			// unbalanced string returns "".
			int level = 1;
			while ((x = st.IndexOfAny(specialcharset)) >= 0) {
				string residue = st.Substring(x+1);		// FIND NEXT SPECIAL CALCULATE SUBSTRING ENDING WITH SPECIAL CHARACTER.
				String newlines = st.Substring(0,x+1);	// (and before) count and append enough newlines to EMULATE source lines stripped due to comments.
				foreach(char c in newlines)
					if (c == '\n')
						totalnewlines += 1;
				if (st[x] == delimiters[0])
					level += 1;
				else
					level -= 1;
				if (level == 0)
				{
					StringBuilder newlinebuf = new StringBuilder("");
					for(int i = 0;i < totalnewlines;i++) {
						newlinebuf.Append('\n');
					}
					return newlinebuf + residue;
				}
				st = residue;
			}
			return "";
		}

		public String getprivatelibrary(String directiveline) {
			StringBuilder result = new StringBuilder();
			// Reset so the returned text holds only the lines read after the directive, up to a
			// line equal to "ZL" in any case.
			unedited_result = new StringBuilder();
			result.Append(directiveline+'\n');
			for(;;) {
				String nextline = getnextline();
				result.Append(nextline+'\n');
				if (String.Compare("ZL",nextline,true) == 0)
					return directiveline + Unedited_result;
			}
		}

		/* MOVES THE INPUT STREAM AND LINE COUNTER TO THE REQUIRED LIBRARY, AND RETURNS A REFERENCE TO THE SOURCETEXT */

		public ABL_SourceText requiredtext(int librarynumber) {
			String requiredlibrary = "L"+librarynumber;
			String nextline;
			for(;;)
			{
				try {
					nextline = this.getnextline();
					// Delimiters are trimmed and case is ignored, so library 3 matches "l3,".
					nextline = nextline.Trim(" \t,".ToCharArray());
					if (String.Compare(nextline,requiredlibrary,true) == 0)
					{
						break;
					}
				}
				catch (EndOfFileException) {
					throw new ABL_CompileTimeError("library '" + requiredlibrary + "' not found.\r\n",null,0); 
				}
			}
			return this;
		}
	} /* class ABL_SourceText - BUILD A TEXT HANDLE THAT SUPPLIES ONE LINE AT A TIME FROM A BUFFER,READER OR INPUTSTREAM,SCANNING FOR LIBRARY REQUIREMENTS */
}
