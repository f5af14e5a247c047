using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;

namespace atlas
	{
	public class ABL_SourceToken: ABL_BasicSourceToken
	{
		public ABL_SourceToken(string tokenstring, ABL_lookup parameters, ABL_SourceLine parentline)
			: base (tokenstring, parameters, parentline)
		{
			return;
		}

 


		/// <summary>
		/// Caller as set firstcharindex to address first char.
		/// </summary>
		/// <returns></returns>
		public ABL_labelobj processparameter()
		{
			// '*' must already have a value; 'a' and 'g' must not unless followed by "?="; 'p' may
			// be either. Any other leading character is treated like 'a'.
			ABL_ParamMode mode;
			switch (NextChar)
			{
				case '*':
					mode = ABL_ParamMode.MUST_EXIST;
					break;
				case 'a':
				case 'A':
					mode = ABL_ParamMode.MUST_NOT_EXIST;
					break;
				case 'g':
				case 'G':
					mode = ABL_ParamMode.MUST_NOT_EXIST;
					break;
				case 'p':
				case 'P':
					mode = ABL_ParamMode.MAY_EXIST;
					break;
				default:
					mode = ABL_ParamMode.MUST_NOT_EXIST;
					break;
			}
			ABL_labelobj theparameter = decodeparameter(mode);
			novalueyet = false;
			if(exausted() == false && NextChar == '?')
			{
				// It's an optional set operation.
				switch (theparameter.labtype)
				{
					case ABL_LabelType.KNOWN://If it IS known.
						// The optional set can be treated as if it wasn't there.
						return theparameter;
					case ABL_LabelType.OPTIONAL://If it IS already set optionally.
						throw new ABL_CompileTimeError("Duplicate optional assignment.", parentline, parameters.CurrentLibrary.Id);
					case ABL_LabelType.UNKNOWN://It's NOT known.
						// OK. step past the '?'.
						nextcharindex ++;

						// does the assignment of a ? value start '='?
						if (exausted() == false && NextChar == '=')
							nextcharindex ++;
						else
							throw new ABL_CompileTimeError("Value is expected after =.", parentline, parameters.CurrentLibrary.Id);


						// IF the cast expression is not empty.
						if (theparameter.Expression.Length != 0)
							// it's a explicit forward reference.
							return theparameter;
						else
						{
							// The expression may not be empty if it's been processed before.
							// i.e. in returning a value for link().
							theparameter.evaluatedeferredexpression(parameters, parentline);
							// if the optional assignment itself was not indeterminable.
							if (theparameter.labtype == ABL_LabelType.KNOWN)
								return theparameter;
							// Only the text after "?=" is kept as the deferred expression, so the
							// later evaluation never sees the '?' or '='.
							theparameter.Expression = tokenstring.Substring(nextcharindex);
							theparameter.contextroutine = parameters.CurrentRoutine;
							theparameter.contextlibrary = parameters.CurrentLibrary;
							parameters.Indeterminates.Add(theparameter);
							// OPTIONAL is set last so that a second "?=" on this parameter hits
							// the duplicate-assignment error above.
							theparameter.labtype = ABL_LabelType.OPTIONAL;
							return theparameter;
						}
				}
			}

			// 'a =' or '*=';
			if (exausted() == false && NextChar == '=')
				nextcharindex ++;
			else
				throw new ABL_CompileTimeError("Value is expected after =.", parentline, parameters.CurrentLibrary.Id);

			int beginningofdecodeexpression = nextcharindex;
			int value = this.decode_address();

			if (exausted() == false)
				throw new ABL_CompileTimeError("Unrecognised text in parameter setting directive.", parentline, parameters.CurrentLibrary.Id);

			// novalueyet is cleared before decoding, so it is true here only if some operand in
			// the expression could not yet be resolved.
			theparameter.labtype = novalueyet?ABL_LabelType.UNKNOWN:ABL_LabelType.KNOWN;

			if (novalueyet)
			{
				// associate the unfinished expression with parameter, so that it can be finished later.
				if (theparameter.Id == -1)
				{
					theparameter.Location = new HalfWord(0);
					throw new ABL_CompileTimeError("Indeterminate expression for *.", parentline, parameters.CurrentLibrary.Id);
				}
				// The whole remaining text from just after '=' is stored, so the deferred
				// evaluation reparses exactly what decode_address saw.
				theparameter.Expression = tokenstring.Substring(beginningofdecodeexpression);
				theparameter.contextroutine = parameters.CurrentRoutine;
				theparameter.contextlibrary = parameters.CurrentLibrary;
				parameters.Indeterminates.Add(theparameter);
			}
			else
			{
				// Values at or above 6291456 (octal 30000000) are refused for a '*' setting unless
				// fixed-store writes are allowed; other parameter kinds are not checked here.
				if (mode == ABL_ParamMode.MUST_EXIST && value >= 6291456 && BaseForm.store.FixedStoreWritesAllowed == false)
					throw new ABL_CompileTimeError("value >= J3.", parentline, parameters.CurrentLibrary.Id);
			
				theparameter.Location = new HalfWord(value);
			}

			return theparameter;
		}


		/// <summary>
		/// atlantic' address processor. You shouldn't need to use this
		/// except on copied lines of characters within the source file.
		/// </summary>
		/// <returns>int</returns>
		public override int decode_address()
		{
			int result;
			int oldnextcharindex;
 
			if(tokenstring == "")
				throw new ABL_CompileTimeError("Address field missing.", parentline, parameters.CurrentLibrary.Id);

			// Operators between primary operands are applied strictly left to right with no
			// precedence; e.g. "2+3x4" is ((2+3) x 4), not 2+(3x4).
			result = decodeprimaryoperand();

			while( firstcharindex < tokenstring.Length)

			{
				oldnextcharindex = firstcharindex;

				char @operator = tokenstring[firstcharindex++]; 
				nextcharindex = firstcharindex;

				switch (@operator)
				{
					case 'm':
					case 'M':
					case '&':
						result &= decodeprimaryoperand();
						// Every binary result is masked to 24 bits (16777215 = 2^24-1), so
						// subtraction below zero wraps, e.g. 0-8 gives 16777208.
						result &= 16777215;						
						continue; 
					case 'n':
					case 'N':
						result ^= decodeprimaryoperand();
						result &= 16777215;						
						continue; 
					case 'x':
					case 'X':
						// Both operands carry 3 fraction (character) bits, so the product has 6;
						// shifting right by 3 restores the 3-bit format. E.g. 2.0 x 3.0 is 16 x 24
						// = 384, >>3 gives 48 = 6.0.
						result *= decodeprimaryoperand();
						// The +7 is added only when bit 23 is clear, i.e. for positive products,
						// so positive results round up and negative ones do not.
						if((result & 8388608) == 0)
							result += 7; // Round up.
						result >>= 3; // Convert to pure Atlas absolute split address (P24).
						result &= 16777215;
						continue; 
					case 'q':
					case 'Q':
						int op2 = decodeprimaryoperand();
						// The dividend is pre-shifted by 3 so the quotient keeps 3 fraction bits;
						// e.g. 6.0 q 2.0 is (48<<3)/16 = 24 = 3.0.
						result <<= 3;
						if (op2 == 0)
						{
							if (novalueyet == false)
								throw new ABL_CompileTimeError("Division by zero in address.", parentline, parameters.CurrentLibrary.Id);
							result = 0;
						}
						else
							result /= op2;
						if((result & 8388608) != 0)
							result += 7; // Round up.
						// The mask 16777208 clears the low 3 bits, so a quotient is always a whole
						// word address.
						result &= 16777208;
						continue;
					case 'v':
					case 'V':
						result |= decodeprimaryoperand();
						result &= 16777215;						
						continue;
					case '-':
						result -= decodeprimaryoperand();
						result &= 16777215;						
						continue;
					case '+':
						result += decodeprimaryoperand();
						result &= 16777215;						
						continue;
					// Any other character may begin an operand written with no operator between it
					// and the last, which is then added; if it yields no operand, the position is
					// restored and evaluation stops there.
					default:
						// This will return operators to the source token.
						nextcharindex = firstcharindex = oldnextcharindex;

						int op1 = decodeprimaryoperand();

						// Addrces evaluation is finished!
						if(nextcharindex == oldnextcharindex)
							return result;

						result += op1;
						result &= 16777215;		
	
						break;
				}
			}
			
			return result;
		}

		private int decodeprimaryoperand()
		{
			// Each operand parse starts where the last one stopped; an empty remainder yields 0
			// rather than an error.
			firstcharindex = nextcharindex;
			if(firstcharindex >= tokenstring.Length)
				return 0;

			int oldnextcharindex, result, shift;

			result = decode_address_element();

			while(true)
			{
				firstcharindex = nextcharindex; 
				if(firstcharindex >= tokenstring.Length)
				{
					// At end of address string.
					if (prefixminus == true)
					{
						prefixminus = false;
                        result = -result;
					}
					return result;
				}
				oldnextcharindex = firstcharindex; 

                char operator2 = tokenstring[firstcharindex++]; 
				nextcharindex = firstcharindex;

				switch (operator2)
				{
					case 'u':
					case 'U':
						shift = decode_decimal(true);
						// Shifts are limited to 0-23 so a value masked to 24 bits cannot move past
						// bit 46 of the int.
						if(shift > 23)
							throw new ABL_CompileTimeError("Shift of > 23 bits specified.", parentline, parameters.CurrentLibrary.Id);
						result = (result & 16777215) << shift;
						continue;
					case 'd':
					case 'D':
						shift = decode_decimal(true);
						if(shift > 23)
							throw new ABL_CompileTimeError("Shift of > 23 bits specified.",parentline, parameters.CurrentLibrary.Id);
						result = (result & 16777215) >> shift;
						continue;
					case 'b':
					case 'B':
						// 16773120 keeps only bits 12-23, the block part, clearing word and
						// character bits.
						result &= 16773120;
						continue;
					case '\'':
						// The prime complements within 24 bits; e.g. 0 becomes 16777215.
						result = ~result;
						result &= 16777215;
						continue;
					case 'w':
					case 'W':
						// 4095 keeps the low 12 bits: the word and character part within a block.
						result &= 4095;
						continue;
					default:
						// This will return operators to the source token.
						nextcharindex = firstcharindex = oldnextcharindex;
						// A prefix minus from decode_address_element is applied only once all
						// postfix operators have run, so "-4u1" negates the shifted value.
						if (prefixminus == true)
						{
							prefixminus = false;
                            result = -result;
						}
						return result;
	}
}
}


		/// <summary>
		/// Assumes nextcharindex is on the '(' itself; nested pairs are skipped by depth, and the
		/// first ')' that takes depth below zero closes it.
		/// </summary>
		private int findcorrespondingbracket()
		{
			int i, depth=0;
			for(i = nextcharindex + 1; i < tokenstring.Length; i++)
			{
				switch (tokenstring[i])
				{
					case '(' :
						depth ++;
						break;
					case ')' :
						if(--depth < 0)
							return i;
						break;
				}
			}
			throw new ABL_CompileTimeError("Can't find the closing ) where expected.", parentline, parameters.CurrentLibrary.Id);

		}




		/// <summary>
		/// an internal function called by decode_address.
		/// You shouldn't need to use this. except on copied lines of
		/// bits within the source file.
		/// </summary>
		/// <returns> int.</returns>
		public int decode_address_element()
		{
			int result;
			int closingbracketindex;

			switch (tokenstring[nextcharindex])
			{
				case '(':
					closingbracketindex = findcorrespondingbracket();
					// Be wary of simultaneous assignment within evaluation!
					string expression = tokenstring.Substring(nextcharindex + 1, closingbracketindex - nextcharindex - 1);
					// The bracketed text is parsed by a fresh token sharing the same tables, so
					// its operators do not disturb this token's position.
					ABL_SourceToken tokenizedexpression = new ABL_SourceToken(expression, parameters, parentline);
					result = tokenizedexpression.decode_address();
					if (tokenizedexpression.novalueyet)
						novalueyet = true;
					nextcharindex = firstcharindex = closingbracketindex + 1;
				
					break;
				case 'a':
				case 'A':
					// While forward references are being processed, unresolved labels are errors;
					// before that they may be created as unknown.
					ABL_labelobj aparametr = decodeparameter(processingforwardrefs?ABL_ParamMode.MUST_EXIST:ABL_ParamMode.MAY_EXIST);
					// An unresolved 'a' or 'g' contributes 0 for now; the caller sees novalueyet
					// and defers the whole expression.
					result = (aparametr.labtype == ABL_LabelType.KNOWN)?aparametr.Location.Integer:0;
					break;
				case 'g':
				case 'G':
					ABL_labelobj gparamater = decodeparameter(processingforwardrefs?ABL_ParamMode.MUST_EXIST:ABL_ParamMode.MAY_EXIST);
					result = (gparamater.labtype == ABL_LabelType.KNOWN)?gparamater.Location.Integer:0;
					break;
				case 'p':
				case 'P':
					ABL_labelobj pparameter = decodeparameter(ABL_ParamMode.MUST_EXIST);
					result = (pparameter.labtype == ABL_LabelType.KNOWN)?pparameter.Location.Integer:0;
					break;
				case 'j':
				case 'J':
					nextcharindex ++;
					result = decodeoctal(8, true);
					break;
				case 'K':
				case 'k':
					nextcharindex ++;
					// 'K' takes up to 7 octal digits as a word count and then an optional octal
					// fraction, giving a 3-bit-fraction address; e.g. K10.4 is (8<<3)+4 = 68.
					result = (decodeoctal(7, false)<<3) + optionaloctalfraction();
					break;
				case 'y':
				case 'Y':
					nextcharindex ++;
					// A 'Y' with '-' yields a 24-bit two's-complement value, e.g. Y-1 gives
					// 16777215.
					result = (tokenstring[nextcharindex] == '-')?-1:1;
					if(result < 0)// A 'y', as opposed to an 'Y' is allowed following the '-'.
						nextcharindex ++;
					result *= decode_decimal(true);
					result &= 16777215;
					break;
				case '-':
					nextcharindex ++;
					result = decode_address_element();
					prefixminus = true;
					break;
				case '+':
					nextcharindex ++;
					// "+n.f" is decimal words plus octal characters, e.g. +2.3 is 19; anything
					// beyond 24 bits is refused.
					result = (decode_decimal(true) << 3) + optionaloctalfraction();
					if (result > 16777215)
						throw new ABL_CompileTimeError("Address exceeds 2**21-1.7.", parentline, parameters.CurrentLibrary.Id);
					break;

				case '*':
					ABL_labelobj star = decodeparameter(ABL_ParamMode.MUST_EXIST);
					result = star.Location.Integer;
					break;
				default:
					result = decode_decimal(false);
					// Shall we read a word?
					if(exausted() == false && "/:".IndexOf(tokenstring[nextcharindex]) >= 0)
					{
						nextcharindex = firstcharindex = nextcharindex + 1;
						if(result > 4095)
							throw new ABL_CompileTimeError("Block address exceeds 4095.", parentline, parameters.CurrentLibrary.Id);
						if(firstcharindex < tokenstring.Length)
						{
							char header = tokenstring[firstcharindex];
							if((header < '0' || header > '9') && header != '.')
								throw new ABL_CompileTimeError("Non-decimal word within block address.", parentline, parameters.CurrentLibrary.Id);
							int word = (decode_decimal(false)<<3) + optionaloctalfraction();
							if(word > 4095)
								throw new ABL_CompileTimeError("Word within block address exceeds 511.7.", parentline, parameters.CurrentLibrary.Id);
							// The block occupies bits 12-23 and the word part bits 0-11, which is
							// why each is limited to 4095.
							result = (result << 12) + word;
						}
						else
							result <<= 12;

					}
					else 
						result = (result<<3) + optionaloctalfraction();
					break;
			}

			return result;
		}


		/// <summary>
		/// This decodes address elements which are labels.
		/// </summary>
		/// <param name="mode"></param>
		/// <returns>ABL_labelobj</returns>
		public ABL_labelobj decodeparameter(ABL_ParamMode mode)
		{
			ABL_labelobj returnvalue = null;
			int paramnumber;
			int librarynumber;
			int routinenumber;
			string expression;


			switch (tokenstring[nextcharindex++])
			{
				case 'a':
				case 'A':

					//We have accepted a reference to a local or global parameter.
					paramnumber = decode_decimal(true);
					routinenumber = -1;
					librarynumber = -1;

					// After "/" a leading digit gives the routine, optionally followed by "L" and
					// a library; "/L" alone gives routine 0 with that library; a bare "/" gives
					// routine 0 of the current library. Without "/", both stay -1.
					if(exausted() == false && ( tokenstring[nextcharindex] == '/') )
					{
						nextcharindex ++;
						// There is an explicit library number specified in this.

						if(exausted() == false && tokenstring[nextcharindex] >= '0' && tokenstring[nextcharindex] <= '9')
						{
							// This is a fully qualified Atlas reference.

							// ...followed by routinenumber and possibly lib.
							routinenumber = decode_decimal(false);
							if(exausted() == false && "Ll".IndexOf(tokenstring[nextcharindex]) >= 0)
							{
								// If there's an 'l' xxx follows the routine number.
								nextcharindex ++;
								librarynumber = decode_decimal(true);
							}
						}
						else
						{
							// There is no leading digit immediately after the slash
							if(exausted() == false && "Ll".IndexOf(NextChar) >= 0)
							{
								// Library number ought to be specified after 'l'. 
								routinenumber = 0;
								nextcharindex ++;
								librarynumber = decode_decimal(true);
							}
							else
							{
								// The Atlas numeric field for a local reference
								// must begin with a '0' (the omitted one), '/', or 'l'.
								routinenumber = 0;
								librarynumber = parentline.Currentlibrarynumber;
							}
						}
					}

					returnvalue = parameters.Get(librarynumber, routinenumber, paramnumber);

					if(returnvalue == null)
					{
						// Symbol not found by table manager.
						if(mode == ABL_ParamMode.MUST_EXIST)
							throw new ABL_LabelException(
								librarynumber, routinenumber, paramnumber,
								true, parentline, parameters.CurrentLibrary.Id);
						else
						{
							novalueyet = true;
							return parameters.Add(librarynumber, routinenumber, paramnumber);
						}
					}

					// Symbol found.
					switch (returnvalue.labtype)
					{
						case ABL_LabelType.KNOWN:
							if(mode == ABL_ParamMode.MUST_NOT_EXIST)
								if(exausted() || tokenstring[nextcharindex] != '?')
									throw new ABL_LabelException(
										librarynumber, routinenumber, paramnumber,
										false, parentline, parameters.CurrentLibrary.Id);
							break;
						case ABL_LabelType.UNKNOWN:
							if(mode == ABL_ParamMode.MUST_EXIST)
								throw new ABL_LabelException(
									librarynumber, routinenumber, paramnumber,
									true, parentline, parameters.CurrentLibrary.Id);
							novalueyet = true;

							// An explicit forward reference may have been specified
							// as a textual substitution in this parameter's parameters.expression.
							if(returnvalue.Expression != null && returnvalue.Expression.Length != 0)
							{
								// Temporarily clear the expression while it is being decoded.
								expression = returnvalue.Expression;
								// The expression is cleared while being decoded so that a
								// self-reference is seen as unresolved instead of recursing
								// without end.
								returnvalue.Expression = null;

								// Now decode the address.
								ABL_SourceToken expressiontoken = new ABL_SourceToken(expression, parameters, parentline);
								int outvalue = expressiontoken.decode_address();
					
								// What's the story?
								if(expressiontoken.novalueyet == false)
								{
									// You win!
									novalueyet = false;
									returnvalue.Location = new HalfWord(outvalue);
									returnvalue.labtype = ABL_LabelType.KNOWN;
									return returnvalue;
								}
								
								// OR You lose!
								returnvalue.Expression = expression;
							}
							break;
						case ABL_LabelType.OPTIONAL:
							// If a forward reference, treat it as indeterminate!
							novalueyet = true;
							break;
					}
					break;
				case 'g':
				case 'G':
					paramnumber = decode_decimal(true);
					returnvalue = parameters.Globals[paramnumber];
					if(returnvalue == null)
					{
						if(mode == ABL_ParamMode.MUST_EXIST)
							throw new ABL_LabelException('G', paramnumber, true, parentline, parameters.CurrentLibrary.Id);
						else
						{
							novalueyet = true;
							return parameters.Globals.Add(paramnumber);
						}
					}
					else if(returnvalue.labtype == ABL_LabelType.KNOWN)
					{
						if( mode == ABL_ParamMode.MUST_NOT_EXIST)
							throw new ABL_LabelException('G', paramnumber, false, parentline, parameters.CurrentLibrary.Id);
					}
					else
					{
						if( mode == ABL_ParamMode.MUST_EXIST)
							throw new ABL_LabelException('G', paramnumber, true, parentline, parameters.CurrentLibrary.Id);
						novalueyet = true;
					}
					break;
				case 'p':
				case 'P':
					paramnumber = decode_decimal(true);
					returnvalue = parameters.Presets[paramnumber];
					if(returnvalue == null)
					{
						if(mode == ABL_ParamMode.MUST_EXIST)
							throw new ABL_LabelException('P', paramnumber, true, parentline, parameters.CurrentLibrary.Id);
						// A preset that is absent is created without setting novalueyet, so 'p'
						// never defers an expression.
						return parameters.Presets.Add(paramnumber);
					}
					if(returnvalue.labtype == ABL_LabelType.KNOWN && mode == ABL_ParamMode.MUST_NOT_EXIST)
							throw new ABL_LabelException('P', paramnumber, false, parentline, parameters.CurrentLibrary.Id);
					// We don't do anything for unknowns.
					break;
				case '*':
					returnvalue = parameters.Star;
					break;
			} 

			return returnvalue;	

		}







		/// <summary>
		/// This is also called at the end of a library assembly
		/// in caseany of the params were defined in a Fortan-like
		/// way.
		/// </summary>
		 public void processindeterminates()
		 {
			 // He we go through the list of indeterminates.
		 while(true)
		 {
			 // Passes repeat until a full pass resolves nothing, since resolving one label may let
			 // others that depend on it resolve next time.
			 ArrayList determined = new ArrayList();
			 foreach(object o in parameters.Indeterminates)
			 {
				 ABL_labelobj determinethis = (ABL_labelobj) o;
				 switch (determinethis.labtype)
				 {
					 case ABL_LabelType.KNOWN:
						 determined.Add(determinethis);
						 break;

					 case ABL_LabelType.UNKNOWN:
						 determinethis.evaluatedeferredexpression(parameters, parentline);
						 if(determinethis.labtype == ABL_LabelType.KNOWN)
							 determined.Add(determinethis);
						 break;

					 case ABL_LabelType.OPTIONAL:
						 determinethis.evaluatedeferredexpression(parameters, parentline);
						 if(determinethis.labtype == ABL_LabelType.KNOWN)
							 determined.Add(determinethis);
						 break;
				 }
			 }
			 
			 if(determined.Count == 0)
				 break;

			 // Having checked the complete list, this is safe.
			 foreach(object o in determined)
			 {
				 ABL_labelobj determinethis = (ABL_labelobj) o;
				 parameters.Indeterminates.Remove(determinethis);
			 }
		 }
		 }



		/// <summary>
		/// The semantic issue of this has already been dealt with
		/// by the ABL_BasicSourceLine constructor.
		/// 'U' or 'u' are the only authorised parameter names.
		/// </summary>
		public  void processunsetdirective()
		{
			NextCharIndexPlusPlus();
			int start = decode_decimal(true);
			int extent = start;
			// Preset numbers are confined to 1-99; a range "Pm-n" needs m <= n, and at least one
			// preset in it must exist or this is an error.
			if(start < 1 || start > 99)
				throw new ABL_CompileTimeError("Preset P" + start + " is out of the range 1-99.", parentline, parameters.CurrentLibrary.Id);
			if(exausted() == false) // There is more to come.
			{
				if(NextChar != '-')
					throw new ABL_CompileTimeError("Unrecognised text following U(nset) directive.", parentline, parameters.CurrentLibrary.Id);
				nextcharindex ++;//i.e. Skip the '-' "preset label range specifier".
				extent = decode_decimal(true);
				if(extent < 1 || extent > 99)
					throw new ABL_CompileTimeError("Preset P" + extent + " is out of the range 1-99.", parentline, parameters.CurrentLibrary.Id);
			}
			if(exausted() == false)
				throw new ABL_CompileTimeError("Unrecognised text following U(nset) directive.", parentline, parameters.CurrentLibrary.Id);
			if(start > extent)
				throw new ABL_CompileTimeError("Unreasonable Preset label range specified in U(nset) directive.", parentline, parameters.CurrentLibrary.Id);

			bool nothingunset = true;
			for(int preset = start; preset <= extent; preset ++)
			{
				ABL_labelobj obsoleteparameter = parameters.Presets[preset];
				if(obsoleteparameter != null)
				{
					nothingunset = false;
					parameters.Presets.Remove(obsoleteparameter);
				}
			}
			if(nothingunset)
				throw new ABL_CompileTimeError("No Preset labels U(nset).", parentline, parameters.CurrentLibrary.Id);
		}






		public int processenterdirective(string basedirectory, bool compilinglibrary, RichTextBox errorreport)
		{
			int errorcount = 0;
			char c;
			StringBuilder messagealltogether = new StringBuilder("");

			nextcharindex ++; // It is known that the first char of tokenstring is E(nter).
			if(exausted() == false)
			{
				c = NextChar;	
				if("rR".IndexOf(c) >= 0)// The synonym 'R' may not be used.
				{
					nextcharindex ++;
				}
				else if ("xX".IndexOf(c) >=0)
				{
					// If we've been asked for an interlude rather than an end.
					nextcharindex ++;

					// This is not genuinely supported because it would presumably require contiguous ordering of instructions maintained between libraries
					// in order to allow fallthrough between execution segments. And, it would necessitate the second pass beginning at
					// the interlude address rather than a nil address..
					if(string.Compare(Remains, "P120",StringComparison.CurrentCultureIgnoreCase) == 0)
					{
						processindeterminates();
						parameters.processforwardrefs();
						// Moving the index to the end marks the whole token as consumed.
						nextcharindex = tokenstring.Length; // set to avoid commenting out this ock.
						return errorcount;
					}

					throw new ABL_CompileTimeError("EX<addr> Directive - Interludes are not supported.", parentline, parameters.CurrentLibrary.Id);
				}
			}

			if(!compilinglibrary)
				errorcount += processoutstndinglibrarydirectives(basedirectory, errorreport);

			// Parameters have already been processed in SourceLine.
			processingforwardrefs = true;

			HalfWord startaddress = new HalfWord(-1);
			try
			{
				startaddress = new HalfWord(this.decode_address());
			}
			catch(ABL_LabelException undefinedlabel)
			{
				errorcount ++;
				// Unqualified references carry -1; they are filled with the current routine and
				// library so the message names a full reference.
				if(undefinedlabel.routinenumber < 0)
					undefinedlabel.routinenumber = parameters.CurrentRoutine.Id;
				if(undefinedlabel.librarynumber < 0)
					undefinedlabel.librarynumber = parameters.CurrentLibrary.Id;
				messagealltogether.Append(undefinedlabel.Message);
			}

			processindeterminates();

			parameters.processforwardrefs();

			errorcount += parameters.reportunsatisfiedforwardrefs();
			// The end directive always finishes by throwing, even with no errors; the start
			// address is -1 if it could not be evaluated.
			throw new EndOfProgramException(startaddress, errorcount, messagealltogether.ToString());
		}
 
	

		/// <summary>
		/// Prepare * for decoding.
		/// '=' Spoils the cache
		/// </summary>
		public void removeStar ()
		{
			// There is then only one thing to do before starting the expression.
			// This is to replace any '*'s encountered with the base address.

			// Based on base address at which these instructions will be placed.
			int equalindex = tokenstring.IndexOf('=');
			int Starindex;

			// Separate the tokenstring in case there was a literal set operation, and use that adapted tokenstring in order
			// to replace '*'s in the rest of it, then recombine them.
			string assignmentpart = "";
			// Is there a '=' in to prevent a problem in the following step.
			if(equalindex > 0)// 
			{
				// Break into initial part and final part. (before and after the '=')
				assignmentpart = tokenstring.Substring(0, equalindex);
				tokenstring = tokenstring.Substring(equalindex);
			}
			// Every '*' after the first '=' is replaced by the current '*' address text; the part
			// before '=' is left alone so a "*=" setting still names '*'.
			while((Starindex = tokenstring.IndexOf('*')) >= 0)
			{
				tokenstring = tokenstring.Replace("*", this.parameters.Star.Location.ToString());
			}
			// There was no final part. so this operation is n/a.
			if(equalindex > 0)// 
			{
				// Reaasemble into tokenstring.
				tokenstring = assignmentpart + tokenstring;
			}
		}





	// Class ABL_SourceToken ends.
	}
}
