using System;
using System.Text;

namespace atlas {
	/// <summary>
	/// High-level Word class.  Holds 2 halfwords.
	/// </summary>
	public class Word {
		// the two half word values
		public HalfWordInWordIndexer half_word=new HalfWordInWordIndexer();

		public Word(Random clear_new_blocks) {
			// A null generator gives the same bits as Word(0.0): exponent 0x80 over a zero
			// mantissa. Random.Next(0xffffff) never yields 0xffffff itself.
			if (clear_new_blocks==null) {
				half_word[0]=new HalfWord(0x800000);
				half_word[1]=new HalfWord(0);
			}
			else {
				half_word[0]=new HalfWord(clear_new_blocks.Next(0xffffff));
				half_word[1]=new HalfWord(clear_new_blocks.Next(0xffffff));
			}
		}

		public Word(int first_half_word, int second_half_word) {
			half_word[0]=new HalfWord(first_half_word);
			half_word[1]=new HalfWord(second_half_word);
		}


		public Word(Word that) {
			half_word[0]=new HalfWord(that.half_word[0]);
			half_word[1]=new HalfWord(that.half_word[1]);
		}
		//* for when we can't assign to a reference, as in display[12]
		public void copy(Word that) {
			half_word[0].Integer = that.half_word[0].Integer;
			half_word[1].Integer = that.half_word[1].Integer;
		}



		// CREATE A WORD WITH THE SPECIFIED EXPONENT

		public Word(double floater, int forcedexponent)
			: this(floater,true,forcedexponent) {
		}

		// CREATE A WORD THAT "FLOATS," THAT IS, SUCH THAT THE MANTISSA
		// IS NONZERO AND SUCH THAT THE MANTISSA HAS THE FOLLOWING
		// ORDERS OF MAGNITUDE
		//			NEG:		-1 <= MANTISSA < -1/8
		//			POS:		+1/8 <= MANTISSA < +1
		//			ZERO:		ZERO	WITH NO EXPONENT

		public Word(double floater)
			: this(floater,false,0) {
		}

		/// <summary>
		/// Get the halfword
		/// </summary>
		public HalfWord GetHalfword(int which) {
			return half_word[which];
		}


		/// <summary>
		/// Layout is a signed 8-bit octal exponent in bits 23-16 of the first half, then a 40-bit
		/// two's-complement mantissa (16 bits in the first half, 24 in the second). The value is
		/// mantissa/2^39 * 8^exponent.
		/// </summary>
		public Word(double floater, bool forceit, int forcedexponent) {

			int exponent = 0;
			// Zero gets exponent 0x80 (-128) unless a forced exponent replaces it below.
			if (floater == 0) {
				exponent = 0x80;
				floater = 0;
			}
			else if (floater > 0) {
				// This normalizes by powers of 8, keeping the mantissa inside [-1,1), the range of
				// the 40-bit field.
				if (floater >= 1) {
					do {
						floater *= .125;
						exponent ++;
					} while (floater >= 1);
				}
				else if (floater < .125) {
					do {
						floater *= 8;
						exponent--;
					} while (floater < .125);
				}
			}
			else {		// floater<0
				if (floater < -1) {
					do {
						floater *= .125;
						exponent++;
					} while (floater < -1);
				}
				else if (floater >= -.125) {
					do {
						floater *= 8;
						exponent--;
					} while (floater >= -.125);
				}
			}

			// Fixing may only shift the mantissa right, losing low digits. A normalized exponent
			// above the forced one cannot be represented.
			if (forceit) {
				if (floater == 0)  exponent = forcedexponent;
				else {
					if (exponent > forcedexponent) {
						throw new OverflowException("Accumulator overflow on fixing");
					}
					while (exponent < forcedexponent) {
						floater *= .125;
						exponent ++;
					}
				}
			}

			// A negative exponent sign-extends here, and the HalfWord constructor's 24-bit mask
			// trims it back to 8 bits.
			int high = exponent<<16;
			// This scales by 2^39. For example 0.5 gives exponent 0 and mantissa 2^38, so the
			// halves are 0x004000 and 0.
			floater*=256.0*128.0*256.0*256.0*256.0;
			long lfloater = (long) floater;
			high |= (int) ((lfloater>>24)&0xffff);
			int low = ((int) lfloater) & 0xffffff;

			half_word[0] = new HalfWord(high);
			half_word[1] = new HalfWord(low);
		}


		/// <summary>
		/// Get the real function code for an instruction as a number in the range 0-1023
		/// </summary>
		public int Function {
			get { return (half_word[0].Integer>>14) & 0x3ff; }
		}

		/// <summary>
		/// Get the easyprint form of the function
		/// </summary>
		public int EasyFunction {
			get {
				int h = Function;
				// A clear top bit also drops bit 8, so function 521 octal prints as 121. The octal
				// digits are shown as a decimal number, so 1234 octal gives 1234.
				if ((h&0x200)==0) {
					h = h & 0xff;
				}
				return ((h>>9)&1)*1000+((h>>6)&7)*100+((h>>3)&7)*10+(h&7);
			}
		}


		public int BaNumber {
			get { return (half_word[0].Integer>>7) & 127; }
		}

		public int BmNumber {
			get { return half_word[0].Integer & 127; }
		}


		/// <summary>
		/// Return a printable representation of the Word (2 8-character octal strings).
		/// </summary>
		public override String ToString() {
			return half_word[0].ToString() + " " + half_word[1].ToString();
		}

		/// <summary>
		/// If the word is an instruction, give a string containing the
		/// disassembly.
		/// </summary>
		public String Instruction() {
			int hval=half_word[0].Integer;
			StringBuilder b = new StringBuilder();
			for (int i=3; i>=0; i--)
				b.Append((char) (((hval>>(14+i*3))&7)+'0'));
			b.AppendFormat(" {0,3:D} {1,3:D} ",(hval>>7)&127,hval&127);
			// When the top 12 bits are all set, the operand is negative and no smaller than -512.
			// It is shown as a signed number instead of block 4095.
			if (((half_word[1].Integer>>12)&0xfff)==0xfff) {
				b.Append(half_word[1].decimals());
			}
			else {
				b.Append(Trace.addressformat(half_word[1].Integer));
			}
			return b.ToString();
		}

		/// <summary>
		/// Return a decimal string representation of a floatlike quantity or address, mod position of . irrelevant.
		/// </summary>
		public String decimals() {
			return half_word[0].decimals() + half_word[1].decimals();
		}

		/// <summary>
		/// Return text representation in Central and teletypewriter formats
		/// </summary>
		public String text() {
			String s;
			s=AtlasChar.translate(half_word[0],ChSet.OUTER)+
				AtlasChar.translate(half_word[1],ChSet.OUTER)+ ' '+
				AtlasChar.translate(half_word[0],ChSet.INNER)+
				AtlasChar.translate(half_word[1],ChSet.INNER);
			return s;
		}

		// PRODUCE FLOATING-POINT RESULT WITH GIVEN FORMAT
		public String floater(String format) {
			// Sign-extends the exponent from bits 23-16.
			int exp=(half_word[0].Integer<<8)>>24;
			long mant = half_word[0].Integer;
			// Shifting left 48 then arithmetically right 24 keeps the low 16 bits of the first
			// half as the mantissa top, sign-extended from bit 15.
			mant <<= 48;
			mant >>= 24;
			long bottom = half_word[1].Integer;			
			double high = (double) mant +(double) bottom ;
			// 2^39 is 8^13, so this equals mantissa/2^39 * 8^exp. For example 0.5 stored as above
			// gives 2^38 * 8^-13 = 0.5.
			high *= Math.Pow((double) 8,(double) exp-13);
			return " "+high.ToString(format);
		}
		public String floater() {
			return floater("G7");
		}

		public static Boolean operator ==(Word a,Word b)
		{
			if (Object.ReferenceEquals(a,b)) return true;
			if (Object.ReferenceEquals(a,null) || Object.ReferenceEquals(b,null)) return false;
			return (a.half_word[0]==b.half_word[0])&&
				(a.half_word[1]==b.half_word[1]);
		}

		public override bool Equals(Object b)
		{
			if (!(b is Word)) return false;
			else return (this == (Word) b);
		}
		public static Boolean operator !=(Word a,Word b)
		{
			return !(a==b);
		}
		public override int GetHashCode()
		{
			return half_word[0].GetHashCode () ^ half_word[1].GetHashCode ();
		}

	}
}
