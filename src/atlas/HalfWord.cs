using System;
using System.Text;

namespace atlas {
	/// <summary>
	/// A 24-bit half word.
	/// </summary>
	public class HalfWord {
		// the 24-bit quantity

		private int half_word;

		/// <summary>
		/// Make a zero value
		/// </summary>
		public HalfWord()   { half_word = 0; }

		/// <summary>
		/// Make the 24-bit value (masks off high bits).
		/// </summary>
		public HalfWord(int val) { half_word = val&0xffffff; }
		public HalfWord(HalfWord old) { half_word = old.half_word; }

		/// <summary>
		/// Packs up to four characters at 6 bits each, the first in bits 23-18. Characters past the
		/// fourth are ignored, and a shorter string leaves the low bits zero.
		/// </summary>
		public HalfWord(String iso_string) {
			half_word = 0;
			for (int i=0; i<4; i++) {
				if (i >= iso_string.Length) return;
				Char c=iso_string[i];
				int t = AtlasChar.find(c).IntCode;
				half_word |= t << (18-i*6);
			}			
		}


		/// <summary>
		/// Set the 24-bit value from an octal or decimal string rep
		/// </summary>
		public HalfWord(String sval,char type) {
			bool negative;
			int i=0;
			int blockno=0;
			half_word = 0;
			switch (type) {
				// The low 3 bits always hold one octal fraction digit, so "17.3" gives 17 octal *
				// 8 + 3 = 173 octal. No fraction, or a bare ".", gives fraction 0.
				case 'K':			// octal possibly with fraction
				case 'k':
					for(;i<sval.Length;i++)
					{
						char ch=sval[i];
						if (ch=='.')
						{
							break;
						}
						if (ch<'0' || ch >'7') throw new FormatException("Invalid octal number.");
						half_word=half_word*8+ch-'0';
					}
					if (i < sval.Length) {
						i++;
						// got a fraction, only turn into 1 octal char
						if (i < sval.Length) {
							char ch=sval[i++];
							if (ch<'0' || ch >'7') throw new FormatException("Invalid octal fraction.");
							half_word=half_word*8+ch-'0';
							if (i < sval.Length) throw new FormatException("Excessive octal fraction.");
						}
						else
							half_word *= 8;
					}
					else    // no fraction
						half_word *= 8;
					// Only the top byte is checked, so the integer part must stay below 2^21.
					if ((half_word&0xff000000) != 0) throw new FormatException("Octal number out of range.");
					break;

				case 'J':			// guaranteed octal 8-digit
				case 'j':
					if (sval.Length > 8) throw new FormatException("Octal number too long.");
					for (;i<sval.Length;i++) {
						char ch=sval[i];
						if (ch<'0' || ch >'7') throw new FormatException("Invalid octal number.");
						half_word = (half_word<<3)+ch-'0';
					}
					// Digits are left-justified, with shorter strings padded with zero digits on
					// the right, so "17" becomes 17000000 octal.
					if (i<8) half_word <<= 3*(8-i);
					
					break;

				case '\n':			// decimal possibly with fraction
					// sval must not be empty. Only a leading '-' is taken as a sign.
					if ( (negative = (sval[0]=='-')) ) i++;
					
					for (;i<sval.Length;i++) {
						char ch=sval[i];
						if (ch=='.')
						{
							break;
						}
						if (ch<'0' || ch >'9') throw new FormatException("Invalid decimal number.");
						half_word=half_word*10+ch-'0';
					}
					// The digit after the point is one octal digit, not decimal, as in the K form.
					if (i<sval.Length) {    // have a fraction
						i++;
						if (i<sval.Length) {			// also have an octal something part
							char ch=sval[i++];
							if (ch<'0' || ch >'7') throw new FormatException("Invalid octal fraction.");
							half_word=half_word*8+ch-'0';
							if (i<sval.Length) throw new FormatException("Excessive octal fraction.");
						}
						else
							half_word *= 8;
					}
					else		// no decimal fraction
						half_word *=8;
							
					if(negative) half_word=-half_word;
					
					// After negation the top byte must be all zeros or all ones, so the value fits
					// 24-bit two's complement. For example "-1" gives -8, stored as 0xfffff8.
					if ((half_word & 0xff000000)!=0 && (half_word&0xff000000)!=0xff000000) throw new FormatException("Decimal number out of range.");
					half_word &= 0xffffff;
					
					break;

				case '\r':			// carriage return
					// first look for block number
					for (;i<sval.Length;i++) {
						char ch=sval[i];
						if (ch=='.') {
							break;
						}
						else if (ch==':') {			// just got the blockno
							// Digits so far become the block. Spaces after the colon are skipped,
							// and the first non-space character falls through to the digit check,
							// so a colon must be followed by a word number.
							blockno=half_word;
							half_word=0;
							i++;
							for (;i<sval.Length;i++) {
								if ((ch=sval[i])!=' ') break;
							}
						}

						if (ch<'0' || ch >'9') throw new FormatException("Invalid decimal number.");
						half_word=half_word*10+ch-'0';

					}
					// Without a colon the whole number is a word number in block 0.
					if (blockno>4095) throw new FormatException("Block number > 4095.");
					if (half_word>511) throw new FormatException("Word number > 511.");
					// now check for octal fraction
					if (i<sval.Length) {
						i++;
						// got a fraction, only turn into 1 octal char
						if (i < sval.Length) {
							char ch=sval[i++];
							if (ch<'0' || ch >'7') throw new FormatException("Invalid octal fraction.");
							half_word=half_word*8+ch-'0';
							if (i < sval.Length) throw new FormatException("Excessive octal fraction.");
						}
						else
							half_word *= 8;
					}
					else     // no fraction
						half_word *= 8;
					// now put in blockno
					half_word += blockno << 12;
					if ((half_word & 0xff000000)!=0) throw new FormatException("Address out of range.");
					half_word &= 0xffffff;
					
					break;

				default:
					throw new FormatException("Invalid octal prefix.");
			}
		}

		/// <summary>
		/// The function is octal, at most 1777 octal, placed in bits 23-14. Ba and Bm are decimal
		/// 0-127 in bits 13-7 and 6-0. An empty string gives 0.
		/// </summary>
		public HalfWord(String functionSval, String baSval, String bmSval) {
			int functionval=0;
			int baval=0;
			int bmval=0;
			int i=0;

			for (;i<functionSval.Length;i++)
			{
				char ch=functionSval[i];
				if (ch<'0' || ch>'7') throw new FormatException("Non-octal character in function.");
				functionval+=(ch-'0')<<(((functionSval.Length)-i-1)*3);
			}
			if (functionval>1023) throw new FormatException("Function value too large.");
			i=0;
			for (;i<baSval.Length;i++)
			{
				char ch=baSval[i];
				if (ch<'0' || ch>'9') throw new FormatException("Non-numeric character in Ba.");
				baval=baval*10+(ch-'0');
			}
			if (baval>127) throw new FormatException("Ba value too large.");

			i=0;
			for (;i<bmSval.Length;i++)
			{
				char ch=bmSval[i];
				if (ch<'0' || ch>'9') throw new FormatException("Non-numeric character in Bm.");
				bmval=bmval*10+(ch-'0');
			}
			if (bmval>127) throw new FormatException("Bm value too large.");

			half_word=(functionval<<14)+(baval<<7)+bmval;
		}

		/// <summary>
		/// Return an n:m.m formatted string representing the half_word
		/// </summary>
		public StringBuilder ToAddressString() {
			// The result is always 10 characters. Block 0 is blanked to keep the word column
			// aligned, and a zero fraction becomes two spaces.
			StringBuilder b=new StringBuilder("");

			int bno=half_word>>12;
			int word=(half_word>>3)&0x1ff;
			int oct=half_word&7;
			if (bno!=0) b.AppendFormat("{0,4:D}:{1,3:D}",bno,word);
			else b.AppendFormat("     {0,3:D}",word);
			if (oct!=0) b.AppendFormat(".{0,1:D}",oct);
			else b.Append("  ");
			return b;
		}

		/// <summary>
		/// Return the function value as a 4-character string.
		/// </summary>
		public string ToFunctionString() {
			int val= (half_word & 0xffc000) >> 14;
			if (half_word== 0) return "0000";
			else {
				StringBuilder b=new StringBuilder("");
				// Four octal digits of the 10-bit function, so the first digit is only 0 or 1.
				for (int i=3; i>=0; i--)
					b.Append((char) (((val>>(i*3))&7)+'0'));
				return b.ToString();
			}
		}


		/// <summary>
		/// Create a compact printable format
		/// </summary>
		public string ToOctalString() {
			// Always Prefix with a J

			if (half_word == 0) return "K0";
			else {
				StringBuilder b=new StringBuilder("J");
				int i;
				for (i=7; i>=0; i--)
					b.Append((char) (((half_word>>(i*3))&7)+'0'));

				// Strip leading characters to make printing compact
				String sval=b.ToString();
				// Values below 10000 octal (no block number) print in K form with the last digit
				// as the fraction and up to two leading zeros stripped. For example 173 octal
				// gives "K17.3", which the K parser reads back to the same value.
				if (sval.Substring(0,5).Equals("J0000")) {
					sval=sval.Substring(5);
					// just handling sign and integer part(no block no or addr)
					// shift order
					if (sval[3]=='0')
						sval=sval.Substring(0,3);
					else sval=sval.Substring(0,3)+'.'+sval.Substring(3);
					// strip leading 0's
					for (i=0; i<2; i++)
					{
						if (sval[i]!='0') break ;
					}
					if (i!=0) return 'K'+sval.Substring(i);
					else return 'K'+sval;
				}
				else {
					// Trailing zero digits are dropped, keeping at least two, and the
					// left-justifying J parser restores them. For example 17000000 octal gives
					// "J17".
					for (i=8; i>=2; i--) {
						if (sval[i]!='0') {
							break;
						}
					}
					return sval.Substring(0,i+1);
				}
			}
		}
		/// <summary>
		/// Print the plain 8-character translation
		/// </summary>
		public string ToPlainOctalString() {
			String ans="";
			for (int i=0; i<8; i++) ans += (half_word >> (3*(7-i))) & 7;
			return ans;
		}
		
		/// <summary>
		/// Return to printable format suitable for octal display.
		/// </summary>
		public override String ToString() {
			String ans="J";

			for (int i=0; i<8; i++) ans += (half_word >> (3*(7-i))) & 7;
			return ans;
		}

		/// <summary>
		/// The result is 11 characters: sign and integer right-aligned in 8, then ".f " or three
		/// spaces. The integer part is at most 1048576 (7 digits), so the pad count never goes
		/// negative.
		/// </summary>
		private String dec_sub(bool negative, int int_part, int octal_part) {
			StringBuilder sb = new StringBuilder(negative?"-":" ");

			sb.AppendFormat("{0:D}",int_part);
			StringBuilder result = new StringBuilder();
			result.Append(' ',8-sb.Length);
			result.Append(sb);
			if (octal_part == 0) result.Append("   ");
			else result.AppendFormat(".{0,1:D} ",octal_part);
			return result.ToString();

		}

		/// <summary>
		/// Print the half word in sign.decimal.octal form.
		/// </summary>
		public String decimals() {
			if ((half_word & 0x800000)==0) { // positive number
				return dec_sub(false,(half_word & 0xffffff)>>3, half_word & 7); 
			} else {
				// Bit 23 is sign-extended before negating. For example 0xfffff8 gives t = 8,
				// printed as "-1".
				int t = -(half_word<<8>>8);
				return dec_sub(true,(t & 0xffffff)>>3, t & 7);
			}
			
		}

		public int Integer {
			get { return half_word; }
			set { half_word = value & 0xffffff; }
		}


		public static HalfWord operator +(HalfWord a, int b) {
			HalfWord c= new HalfWord(a);
			c.half_word += b;
			return c;
		}
		public static Boolean operator ==(HalfWord a, HalfWord b)
		{
			return (a.half_word == b.half_word);
		}
		public override bool Equals(Object b)
		{
			if (!(b is HalfWord)) return false;
			else return (this == (HalfWord) b);
		}
		public static Boolean operator !=(HalfWord a, HalfWord b)
		{
			return !(a==b);
		}
		public override int GetHashCode()
		{
			return half_word.GetHashCode ();
		}

		public static int operator +(HalfWord a, HalfWord b) { return a.Integer + b.Integer ;}
	}



}
