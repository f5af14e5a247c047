using System;
using System.Collections;

namespace atlas
{
	public class ABL_SourceLine
	{
		private ABL_SourceText st;
		private String currentline,line;
		private int nexttokenpointer;			// currline.charAt(nexttokenpointer) is the first character of next token
		private ABL_lookup parameters;
		private ArrayList linetoken;
		private int nexttokenindex;				// index of next linetoken.
		private ABL_Compile caller;
		private int line_number;
		
		public ABL_SourceLine(ABL_SourceText st_param,ABL_lookup parametersparam,ABL_Compile caller) {
			this.parameters = parametersparam;
			this.st = st_param;
			this.linetoken = new ArrayList();
			this.caller = caller;
		}

		//USED BY THE PARSER TO RETAIN A COPY OF A LINE
		public ABL_SourceLine(ABL_SourceLine that) {
			this.st = that.st;
			this.currentline = that.currentline;
			this.line =  that.line;
			this.nexttokenpointer = that.nexttokenpointer;
			this.parameters = that.parameters;
			// The token list is shared with the copy by reference, so a later obtainnextline on
			// either object clears the tokens of both.
			this.linetoken = that.linetoken;
			this.nexttokenindex =  that.nexttokenindex;
			this.caller = that.caller;
			this.line_number = that.line_number;
		}

		public void obtainnextline() {
			for(;;) {
				currentline = line = st.getnextline();
				line_number = st.Line_number;
                int x;
				// Trailing commas, spaces and tabs are stripped; a line made only of them is
				// skipped and the next one read.
				for (x=line.Length-1;x >= 0;x--) {
					if (", \t".IndexOf(line[x]) < 0)				// remove trailing delimiters
						break;
				}
				if (x+1 < line.Length) 
					line = line.Substring(0,x+1);
				if (line.Length != 0) break;
			}
			// Every token of the line is built here, before getnexttoken hands them out one at a
			// time.
			this.linetoken.Clear();							// linetoken will store the tokens in the line
			this.nexttokenpointer = 0;						// nexttokenpointer points to the character where i scan for the next token.
			for(;nexttokenpointer >= 0;) {
				ABL_SourceToken token = nexttoken();
				this.linetoken.Add(token);
			}
			this.nexttokenindex = 0;
		}

		public ABL_SourceToken getnexttoken() {
			// Reading past the last token of the line is a compile-time error.
			if (nexttokenindex >= linetoken.Count)
				throw new ABL_CompileTimeError("Too few fields in line.",this,parameters.CurrentLibrary.Id);
			return (ABL_SourceToken)linetoken[nexttokenindex++];
		}

		private ABL_SourceToken nexttoken() {
			// Trailing delimiters were stripped in obtainnextline, so this scan always stops on a
			// non-delimiter inside the line.
			while(", \t".IndexOf(line[nexttokenpointer]) >= 0) {							// move past 'leading' delimiters
				this.nexttokenpointer++;
			}
			int p;
			for(p = nexttokenpointer;p < line.Length;p++) {
				if (",\t".IndexOf(line[p]) >= 0)
					break;
				// BECAUSE THERE CAN BE SPACES INSODE PATHNAMES, CODE 
				// "SELECTED FROM A CODETABLE" ETC. WE REQUIRE A DOUBLE SPACE 
				// TO TERMINATE A FIELD.
				if (line[p] == ' ')
					if (p+1 <= line.Length)
						if (line[p+1] == ' ')
							break;
			}
			
			// A ')' before the field end with no '(' ahead of it closes the token just after it,
			// e.g. "A)B" yields "A)" then "B".
			int x;
			x = line.IndexOf(')',nexttokenpointer);
			if (x >= 0 && x < p) {
				int y;
				y = line.IndexOf('(',nexttokenpointer);
				if (y < 0 || y > x) {
					p = x+1;
				}
			}

			string newword = line.Substring(nexttokenpointer,p-nexttokenpointer);
			
			// -1 marks the end of the line and stops the token loop in obtainnextline.
			this.nexttokenpointer = p < line.Length ? p : -1;				// update nexttokenpointer

			// Single spaces inside a token are removed, so "SELECTED FROM" becomes "SELECTEDFROM".
			while ((x = newword.IndexOf(' ')) > 0)							// HANDLE SPACES EMBEDDED IN NONQUOTED STRINGS
				newword = newword.Substring(0,x) + newword.Substring(x+1);

			return new ABL_SourceToken(newword,parameters,this);
		}
		public String Currentline {
			get { return this.currentline; }
			set { this.currentline = value; }
		}
		public int LineNumber {
			get { return this.line_number; }
		}
		public int TokensLeft {
			get { return this.linetoken.Count-this.nexttokenindex; }
		}
		public int Currentlibrarynumber {
			get { return this.caller.Librarynumber; }
		}
	}

}
