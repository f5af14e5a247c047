/*
 * Holds a floating-point value as a signed octal exponent and a two's-complement fraction split
 * across two longs. mantissa holds 40 value bits, with bit 39 as the sign and guard bits above it,
 * and moremantissa holds the less significant continuation. Normalising, aligning and overflow
 * handling move the value one octal digit (3 bits) at a time between the two longs, changing the
 * exponent by one per digit. Acc drives add, subtract, multiply and divide, which change this
 * instance and, for several of them, the argument too. standardise, round and adjustforoverflow
 * tidy a result, and getword, setWord and setlsword convert to and from the two half words of a
 * Word.
 */
namespace atlas
{
  using System;
  using System.Linq;
  using System.Text;

  public class floating
  {
    private int exponent;
    public long mantissa;
    public long moremantissa;

    public floating(Word w)
    {
      // Bits 16..23 of the first half word become a signed 8-bit exponent. The mantissa is that
      // half word's low 16 bits followed by the second half word's 24 bits, sign-extended from bit
      // 39 into the guard bits, so a negative value has GuardandSign 7.
      exponent = ((w.half_word[0].Integer << 8) >> 24);
      mantissa = w.half_word[0].Integer;
      mantissa = ((mantissa & 0xFF_FFL) << 24) + w.half_word[1].Integer;
      mantissa = ((mantissa << 24) >> 24) & 0x3FF_FFFF_FFFFL;
      moremantissa = 0;
    }

    /// <summary>
    /// Defaults to 8 extra bits equal to zero.
    /// </summary>
    public floating()
    {
      // Read back through Exponent << 24 >> 24, 384 gives -128, the smallest exponent; clear and
      // standardise also give it to zero.
      exponent = 384;
      mantissa = 0;
      moremantissa = 0;
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    /// <param name="f"></param>
    public floating(floating f)
    {
      exponent = f.exponent;
      mantissa = f.mantissa;
      moremantissa = f.moremantissa;
    }
        
    public void clear()
    {
      exponent = 384;
      mantissa = 0;
      moremantissa = 0;
    }

    public bool iszero()
    {
      // The exponent is ignored, so any exponent with both mantissa parts zero counts as zero.
      return mantissa == 0 && moremantissa == 0;
    }

    public int Exponent
    {
      // Returns the 9-bit pattern rather than a signed value; callers wanting the signed exponent
      // apply << 24 >> 24, which keeps only the low 8 bits.
      get { return (exponent & 0x1FF); }
      // Keeps 9 bits and sign-extends from bit 8, so the field holds a signed 9-bit value; bit 8
      // is kept by the getter for overflow checks.
      set { exponent = ((value & 0x1FF) << 23) >> 23; }
    }

    /// <summary>
    /// The moremantissa variable contains the extra 8 bits needed by the floating point representation.
    /// Bit 38 of this value is the "link less significant" bit as defined in section 1.2.7 of the functional
    /// manual.
    /// </summary>
    public bool Ls
    {
      get { return (moremantissa & 0x40_0000_0000L) != 0;}
      set
      {
        // Keeps only bits 0..37, so bit 38 and every higher bit are dropped before the new value
        // is applied.
        moremantissa &= 0x3F_FFFF_FFFFL;
        if (value)
          moremantissa |= 0x40_0000_0000L;
      }
    }

    /// <summary>
    /// This function is used by the division algorith where the top
    /// 3 bits of the moremantissa has to be tested.  This way the
    /// decimal values 0-7 can be returned.
    /// </summary>
    /// <returns></returns>
    public long topbit_moremantissa()
    {
      return moremantissa >> 38;
    }

    public void getword(Word w)
    {
      // Same unpacking as the Word constructor, but moremantissa is left as it was.
      exponent = w.half_word[0].Integer << 8 >> 24;
      mantissa = w.half_word[0].Integer;
      mantissa = (mantissa & 0x00_00FF_FFL) << 24;
      mantissa += w.half_word[1].Integer;
      mantissa <<= 24;
      mantissa >>= 24;
      mantissa &= 0x3FF_FFFF_FFFFL;
    }


    public void getlesssignificantword(Word w)
    {
      // The word's exponent byte is ignored; its 40 low bits are sign-extended and 41 bits are
      // kept.
      moremantissa = w.half_word[0].Integer;
      moremantissa = (moremantissa & 0x00_00FF_FFL) << 24;
      moremantissa += w.half_word[1].Integer;
      moremantissa <<= 24;
      moremantissa >>= 24;
      moremantissa &= 0x1FF_FFFF_FFFFL;
    }


    public void adjustforoverflow()
    {
      int guardandsign;
      guardandsign = GuardandSign;
      // Patterns 0 and 7 mean the guard bits agree with the sign, so there is no overflow and only
      // bits above the guards are cleared.
      switch (guardandsign)
      {
        case 0:
        case 7:
          {
            mantissa &= 0x3FF_FFFF_FFFFL;
            return;
          }

        default:
          {
            // Every other pattern is scaled down one octal digit into moremantissa with the
            // exponent raised by one; afterwards patterns 2 and 3 set bits 36..41, patterns 4 and
            // 5 clear everything above bit 35, and 1 and 6 are left as shifted.
            Exponent += 1;
            moremantissa = (moremantissa >> 3) + ((mantissa & 7L) << 36);
            mantissa >>= 3;
            switch (guardandsign)
            {
              case 1:
                return;
              case 2:
              case 3:
                mantissa |= 0x3F0_0000_0000L; /* sign extended 3 shifts */
                return;
              case 6:
                return;
              case 4:
              case 5:
                mantissa &= 0xFFFFF_FFFFL; /* zero extended 3 times */
                return;
            }
          }

          break;

        }


    } /* adjustforoverflow */

    public void round()
    {
      // Any nonzero low-order part is folded into the lowest mantissa bit, which is set to 1, and
      // moremantissa is discarded.
      if (moremantissa != 0)
      {
        mantissa |= 0x0_0000_0001L;
        moremantissa = 0;
      }
    }
    public void standardise()
    {
      long bits39and38;
      while (true)
      {
        if (iszero())
        {
          exponent = 384;
          return;
        }

        // When bits 36..39 are all equal, the top octal digit only repeats the sign, so the value
        // moves up one digit. Example: mantissa 0x08_0000_0000 shifts once to 0x40_0000_0000, and
        // the exponent drops by one.
        bits39and38 = mantissa & 0xF0_0000_0000L;
        if (bits39and38 == 0 || bits39and38 == 0xF0_0000_0000L)
        { 
          Exponent -= 1;
          // Underflow below -128 turns the value into the standard zero.
          if (exponent < -128)
          {
            exponent = 384;
            mantissa = 0;
            moremantissa = 0;
            return;
          }

          // Bits 36..38 of moremantissa fill the three vacated low bits of mantissa.
          mantissa = ((mantissa << 3) + ((moremantissa >> 36) & 7)) & 0x3FF_FFFF_FFFFL;
          moremantissa = (moremantissa & 0xF_FFFF_FFFFL) << 3;
        }
        
        else
        { 
          // A standardised value leaves with its guard bits cleared.
          mantissa &= 0x0_00FF_FFFF_FFFFL;
          return;
        }
      }
    } /* standardise */

    public void negate(bool fixedpoint, AccOverflow accumulator_overflow)
    {
      int not_most_significant_moremantissa;
      if (moremantissa == 0)
      {
        long temp = mantissa;
        if (temp != 0)
        {
          switch (temp)
          {
            // This pattern is -1, whose positive counterpart does not fit. Fixed point sets the
            // overflow flag; floating point returns 1 as one octal digit with the exponent raised.
            case 0x0_8000_0000_00L:
              {
                if (fixedpoint)
                {
                  mantissa = 0x0_0100_0000_00L;
                  accumulator_overflow.Accumulator_overflow_set = true;
                }
                else
                {
                  mantissa = 0x0_1000_0000_00L;
                  exponent++;
                }
                return;
              }

            default: 
              {
                break;
              }
          }
        }

        else
        {
          return;
        }
      }

      not_most_significant_moremantissa = moremantissa != 0 ? 0 : 1;
      // Example: mantissa 1 with moremantissa 0 leaves moremantissa 0 and gives mantissa
      // 0xFF_FFFF_FFFF, the 40-bit form of -1, with the guard bits clear.
      moremantissa = (0x0_8000_0000_00L - (moremantissa & 0x0_7FFF_FFFF_FFL)) & 0x0_7FFF_FFFF_FFL;
      mantissa = 0xFF_FFFF_FFFFL - (mantissa & 0x0_00FF_FFFF_FFFFL) + not_most_significant_moremantissa;
      /**
       * If moremantissa contains only the number 0
       * then when the mantissa is complemented plus
       * 1 an overflow into the most significant
       * moremantissa is required.
       */
      mantissa &= 0x0_00FF_FFFF_FFFFL;
    }

    public void setWord(Word w)
    {
      HalfWord word0 = w.GetHalfword(0);
      HalfWord word1 = w.GetHalfword(1);
      // Puts the exponent's low 8 bits at bits 16..23 of the first half word, mantissa bits 24..39
      // below them, and mantissa bits 0..23 in the second half word; guard bits are dropped.
      word0.Integer = ((Exponent & 0xFF) << 16) + ((int)(mantissa >> 24) & 0xFFFF);
      word1.Integer = ((int)mantissa & 0xFFFFFF);
    }

    public void setlsword(Word w)
    {
      HalfWord word0 = w.GetHalfword(0);
      HalfWord word1 = w.GetHalfword(1);
      // Same packing as setWord, with moremantissa in place of mantissa.
      word0.Integer = ((Exponent & 0xFF) << 16) | ((int)(moremantissa >> 24) & 0xFFFF);
      word1.Integer = ((int)moremantissa & 0xFFFFFF);
    }

    public void copy(floating f)
    {
      // Unlike the copy constructor, this clears moremantissa instead of copying it.
      Exponent = f.Exponent;
      mantissa = f.mantissa;
      moremantissa = 0;
    }
    public bool Negative { get { return (mantissa & 0x0_8000_0000_00L) != 0; } }

    public void align(int alignwith)
    {
      bool originally_negative;
      while ((Exponent << 24 >> 24) < (alignwith << 24 >> 24))
      {
        // Each pass moves the low three mantissa bits into bits 36..38 of moremantissa and shifts
        // the mantissa right one octal digit, refilling bits 36..41 with ones when it was
        // negative. Example: aligning exponent 2 with 4 takes two passes, or six bits.
        moremantissa = (moremantissa >> 3) | ((mantissa & 7L) << 36);
        originally_negative = Negative;
        mantissa = (mantissa & 0x0_00FF_FFFF_FFFFL)>> 3;
        if (originally_negative)
          mantissa |= 0x3F0_0000_0000L; // sign extended 3 times

        Exponent += 1;
      }
    }

    public double Double
    {
      get
      {
        long mant;
        double answer;
        int exponent;
        mant = ((mantissa << 24) >> 24); /* It's signed */
        answer = mant;
        // 8192 cubed is 2^39, so moremantissa enters as a fraction below the mantissa's lowest
        // bit.
        answer += moremantissa / 8192.0 / 8192.0/ 8192.0;

        // 2^39 equals 8^13, so the result is the signed mantissa times 8^(exponent - 13). Example:
        // mantissa 2^36 with exponent 1 gives 2^36 / 8^12 = 1.0.
        exponent = ((Exponent << 24) >> 24) - 13;
        while (exponent < 0)
        {
          answer /= 8;
          exponent++;
        }

        while (exponent > 0)
        {
          answer *= 8;
          exponent--;
        }

        return answer;
      }
    }
    
    /// <summary>
    /// Bits 39..41, the sign and both guard bits, read as 0..7.
    /// </summary>
    public int GuardandSign
    {
      get
      {
        return (int)((mantissa >> 39) & 7);
      }
    }

    StringBuilder octal39(long x) /* x is the moremantissa, or mantissa less the 8 overflow bits */
    {
      StringBuilder temp = new StringBuilder();
      // Gives 13 octal digits from bits 38..0; ToString prints bit 39 separately, before the
      // point.
      for (int i = 36; i >= 0; i -= 3)
      {
        int next_digit = (((int)(x >> i) & 7) + '0');
        temp.Append((char)next_digit);
      }
      return temp;
    }


    public string ToString(bool octaldisplay)
    {
      double x;
      if (octaldisplay)
      {
        StringBuilder temp = new StringBuilder("Mantissa = ");
        if ((mantissa & 0x80_0000_0000L) == 0)
          temp.Append("0.");
        else
          temp.Append("1.");
        temp.Append(octal39(mantissa));
        temp.Append(' ');
        if ((moremantissa & 0x80_0000_0000L) == 0)
          temp.Append("0.");
        else
          temp.Append("1.");
        temp.Append(octal39(moremantissa));
        temp.Append(" Exponent = ");
        temp.Append((Exponent << 24 >> 24).ToString());
        return temp.ToString();
      }
      else
      {
        x = Double;
        return x.ToString();
      }
    }

    public void add(floating that, bool fixedpoint, AccOverflow accumulator_overflow)
    {
      // Negative values are sign-extended into guard bits 40 and 41 so that the 64-bit sum keeps
      // the sign; this writes into that.mantissa.
      if (Negative) mantissa |= 0x0_0300_0000_0000L;
      if (that.Negative) that.mantissa |= 0x0_0300_0000_0000L;

      moremantissa += that.moremantissa;
      mantissa += that.mantissa;
      // A carry into bit 39 of moremantissa is removed there and added to the mantissa's lowest
      // bit.
      if ((moremantissa & 0x0_0080_0000_0000L) != 0)
      {
        moremantissa &= 0x0_007F_FFFF_FFFFL;
        mantissa += 1;
      }
      // Cases 0 and 7 are in range, and 8 and 15 are in range once a carry out of the top is
      // dropped; for example, -1 + 1 reaches 8. Case 1 is a positive overflow and case 14 a
      // negative one.
      switch ((int)(mantissa >> 39))
      {
        case 0:
          {
            mantissa &= 0x0_03FF_FFFF_FFFFL;
            return;
          }
        case 1:
          {
            check_for_acc_overflow(fixedpoint, accumulator_overflow);
            return;
          }

        case 7:
          return;

        case 8:
          {
            mantissa &= 0x0_00FF_FFFF_FFFFL;
            return;
          }

        case 14:
          {
            // Sets bits 43 and 44 so that the three-bit shift in check_for_acc_overflow leaves a
            // negative sign pattern in the guard bits.
            mantissa |= 0x0000_1800_0000_0000L;
            check_for_acc_overflow(fixedpoint, accumulator_overflow);
            return;
          }

        case 15:
          {
            mantissa &= 0x0_03FF_FFFF_FFFFL;
            return;
          }

        default:
          {
            return;
          }
      }
    }   /* add */

    public void subtract(floating that, bool fixedpoint, AccOverflow accumulator_overflow)
    {
      // Both mantissas, this one's and that's, are cut to 40 bits and sign-extended to 64 bits
      // before the subtraction.
      mantissa &= 0x0_00FF_FFFF_FFFFL;
      that.mantissa &= 0x00FF_FFFF_FFFFL;
      mantissa = (mantissa << 24) >> 24;
      that.mantissa = (that.mantissa << 24) >> 24;
      moremantissa -= that.moremantissa;
      mantissa -= that.mantissa;
      // A set bit 38 in moremantissa is cleared along with every higher bit, and one is borrowed
      // from the mantissa.
      if (Ls)
      {
        Ls = false;
        mantissa -= 1;
      }
      mantissa &= 0x0_07FF_FFFF_FFFFL;
      // Keeps 43 bits and switches on bits 39..42. Cases 1, 6, 9 and 14 go through
      // check_for_acc_overflow; 6 and 14 first set bits 42..44, and 9 first clears everything
      // above bit 39.
      switch ((int)(mantissa >> 39) & 0xF)
      {
        case 0:
          {
            return;
          }
        case 1:
          {
            check_for_acc_overflow(fixedpoint, accumulator_overflow);
            return;
          }

        case 2:
        case 3:
        case 4:
        case 5:
          {
            return;
          }

        case 6:
          {
            mantissa |= 0x1C00_0000_0000L;
            check_for_acc_overflow(fixedpoint, accumulator_overflow);
            return;
          }

        case 7:
          {
            return;
          }

        case 8:
          {
            return;
          }

        case 9:
          {
            mantissa &= 0x0_00FF_FFFF_FFFFL;
            check_for_acc_overflow(fixedpoint, accumulator_overflow);
            return;
          }

        case 14:
          {
            mantissa |= 0x1C00_0000_0000L;
            check_for_acc_overflow(fixedpoint, accumulator_overflow);
            return;
          }

        case 15:
          {
            mantissa &= 0x0_03FF_FFFF_FFFFL;
            return;
          }

        default:
          {
            return;
          }
      }
    } /* subtract */

    public void check_for_acc_overflow(bool fixedpoint, AccOverflow accumulator_overflow)
    {
      // In fixed point only the flag is set and the value stays as it is. In floating point the
      // mantissa moves down one octal digit into moremantissa, its higher bits shift into the
      // guards, and the exponent is raised.
      if (fixedpoint)
        accumulator_overflow.Accumulator_overflow_set = true;
      else
      {
        moremantissa = ((moremantissa >> 3) | ((mantissa & 7) << 36));
        mantissa >>= 3;
        Exponent += 1;
      }
    } /* check_for_acc_overflow */

    public void multiply(floating that)
    {
      long thatmantissalow, thismantissalow, thatmantissahigh, thismantissahigh, A, temp, topbit;
      // Both mantissas are sign-extended from bit 39 and both raw exponents are reduced to signed
      // bytes, so that is changed as well.
      that.mantissa = that.mantissa &   0xFF_FFFF_FFFFL;
      mantissa       &=                 0xFF_FFFF_FFFFL;
      mantissa      = (mantissa << 24) >> 24;
      that.mantissa = (that.mantissa << 24) >> 24;
      exponent = (exponent << 24) >> 24;
      that.exponent = (that.exponent << 24) >> 24;
      // Each mantissa is split into a low 20-bit part and a signed high part so that every partial
      // product fits in a long.
      thatmantissalow  = that.mantissa & 0x0_000F_FFFFL;
      thismantissalow  = mantissa      & 0x0_000F_FFFFL;
      thismantissahigh = mantissa      >> 20;
      thatmantissahigh = that.mantissa >> 20;
      A = thatmantissalow * thismantissalow;
      temp = thismantissahigh * thatmantissalow + thismantissalow * thatmantissahigh;
      topbit = thismantissahigh * thatmantissahigh;
      // The low 39 bits of the low and cross products go to moremantissa. The high product sits at
      // 2^40, so after the shift by 39 it joins the mantissa shifted left once. Example: 0.5 ×
      // 0.5, with both mantissas 2^38, gives a high product of 2^36 and a mantissa of 2^37, which
      // is 0.25.
      mantissa = A;
      mantissa += temp << 20;
      moremantissa = mantissa & 0x0_7FFF_FFFF_FFL;
      mantissa >>= 39;
      mantissa += topbit << 1;
      moremantissa |= mantissa & 0x0_8000_0000_00L;
      mantissa &= 0x0_03FF_FFFF_FFFFL ;
      Exponent += that.Exponent;
    }   /* multiply */

    bool mantissa_ge(floating that)
    {
      // Compares as signed longs, mantissa first and moremantissa only on a tie.
      if (mantissa > that.mantissa)
        return true;
      else if (mantissa < that.mantissa)
        return false;
      else
        return moremantissa >= that.moremantissa;
    }

    void setbit(int bit)  /* bit is in range 0..78 */
    {
      if (bit >= 39)
        mantissa |= 1L << (bit - 39);
      else
        moremantissa |= 1L << bit;
    }

    bool isGreaterThan(floating that)
    {
      return Math.Abs(Double) > that.Double;
    }

    public void divide(floating that, int which_division_operation, AccOverflow accumulator_overflow)
    {
      bool was_negative;
      bool rounded;
      if (iszero())
        return;
      if (which_division_operation == 374 || which_division_operation == 377)
        moremantissa = 0; /* DIVINT, NRDIVI */

		// The raw exponents are subtracted, and checkforexponentoverflow tests the difference at
		// once.
		exponent -= that.exponent;
		checkforexponentoverflow();
		if (exponent<-128)
		{
			mantissa = moremantissa = 0;
			exponent = 384;
		}
		else
		{
			// The signs are compared on bit 39 before either value is negated.
			bool different_signs = !((mantissa & 0x80_0000_0000L) == (that.mantissa & 0x80_0000_0000L));
			if (that.Negative)
			{
				// A negative divisor is made positive. If it spills into the guard bits, it is
				// shifted down one octal digit and the exponent is lowered to keep the quotient's
				// scale.
				that.mantissa = (that.mantissa << 24) >> 24;
				that.mantissa = -that.mantissa;
				that.mantissa = that.mantissa & 0x0_03FF_FFFF_FFFFL;

				if ((that.mantissa & 0x0_0300_0000_0000L) != 0)
				{
					that.mantissa = that.mantissa >> 3;
					exponent = (exponent - 1) & 0xFF;
				}
			}

			if (Negative)
			{
				negate(which_division_operation == 375, accumulator_overflow);
				was_negative = true;
			}
			else
				was_negative = false;

			// DIVINT adds 14 to the exponent and DIVFR adds 1; the other codes leave it.
			if (which_division_operation == 374)// DIVINT
				exponent += 14;
			else if (which_division_operation == 375) // DIVFR
				exponent += 1;

			// rounded records whether the dividend is at least the divisor. When it is not, the
			// dividend moves up one octal digit and the exponent is lowered.
			rounded = mantissa - that.mantissa >= 0 && (mantissa - that.mantissa != 0 || !(moremantissa < 0));
			if (!rounded)
			{
				mantissa = (mantissa << 3) | ((moremantissa & (7L << 36)) >> 36);
				moremantissa = ((moremantissa << 3) & 0x0_7FFF_FFFF_FFL);
				exponent -= 1;
			}

			// Restoring division in base 8: each of the 13 passes trial-subtracts 4, 2 and 1 times
			// the divisor to form one octal quotient digit. The remainder then shifts left three
			// bits, pulling the next dividend digits from moremantissa, and the digit enters the
			// low end of moremantissa. At the end moremantissa holds 39 quotient bits and mantissa
			// holds eight times the remainder.
			for (int i = 0; i < 13; i++)
			{
				long next_three_bits = 0;
				long temp = mantissa - (that.mantissa << 2);
				if (!(temp < 0))
				{
					mantissa = temp;
					next_three_bits = 0x4;
				}

				temp = mantissa - (that.mantissa << 1);
				if (!(temp < 0))
				{
					mantissa = temp;
					next_three_bits |= 0x2;
				}

				temp = mantissa - that.mantissa;
				if (!(temp < 0))
				{
					mantissa = temp;
					next_three_bits |= 1;
				}

				mantissa = (mantissa << 3) | ((moremantissa & (7L << 36)) >> 36);
				moremantissa = ((moremantissa << 3) & 0x0_7FFF_FFFF_F8L)
										| next_three_bits;
			}

			if (which_division_operation == 374) /* DIVINT */
			{
				// A nonzero remainder is recorded in the lowest quotient bit before standardise
				// moves the quotient up into mantissa.
				if (mantissa != 0)
					moremantissa |= 0x1;
				mantissa = 0;
				standardise();
				if (different_signs)
					negate(which_division_operation == 375, accumulator_overflow);
			}
			else if (which_division_operation == 376 || which_division_operation == 377) /* NRDFR or NRDVI */
			{
				exponent += 1;

				if (!rounded)
					mantissa >>= 3;
			}

			else if (which_division_operation == 375) /* DIVFR */
			{
				mantissa >>= 3;
				if (was_negative)
				{ /* was a negative number */
					// A negative dividend gets floor-style results: an exact quotient is simply
					// negated; otherwise the quotient becomes -q - 1 and the remainder becomes the
					// divisor minus the remainder.
					if (mantissa == 0)
					{ /* exact */
						moremantissa = -moremantissa;
					}

					else
					{
						moremantissa = -moremantissa - 1;
						mantissa = that.mantissa - mantissa;
					}
				}
			}

		}
  } /* divide */

    public void fixed_point_divide(floating that, AccOverflow accumulator_overflow)
    {
      if (iszero())
        return;
      if (that.Negative)
      {
        // This divisor value sets the overflow flag and leaves the dividend unchanged.
        if (that.mantissa == 0x0_0080_0000_00L)
        {
          accumulator_overflow.Accumulator_overflow_set = true;
          return;
        }

        that.mantissa = that.mantissa << 24 >> 24;/* break into 16 bit segments for sign extension */
        that.mantissa = -that.mantissa;
        that.mantissa = that.mantissa & 0x3FF_FFFF_FFFFL;
        if ((that.mantissa & 0x300_0000_0000L) != 0)
        {
          that.mantissa >>= 3;
          exponent = (exponent - 1) & 0xFF;
        }
      }
      // The dividend is the 40-bit value in moremantissa; afterwards moremantissa holds the
      // quotient and mantissa the remainder. Example: -7 / 2 gives -3 remainder -1 in C#, which is
      // adjusted to -4 remainder 1.
      moremantissa = moremantissa << 24 >> 24; /* sign extend */
      mantissa = moremantissa % that.mantissa;
      moremantissa = moremantissa / that.mantissa;
      // Integer division truncates toward zero; when the remainder is negative, quotient and
      // remainder are adjusted so the remainder keeps the divisor's sign.
      if (mantissa < 0)
      {
        moremantissa -= 1;
        mantissa += that.mantissa;
      }

      moremantissa = moremantissa & 0x0_FF_FFFF_FFFFL;
    } /* fixed_point_divide */

    public void checkforexponentoverflow()
    {
      int o;
      // Bits 7 and 8 of the raw exponent must agree. For example, 130 has bit 7 set and bit 8
      // clear and throws, while -5 and 384 pass.
      o = ((exponent >> 7) & 3);
      if (o != 0 && o != 3)
        throw new ExponentOverflowException("Exponent overflow occured.");
    }
  }
}
