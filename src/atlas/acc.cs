/*
 * Models an accumulator made of two floating registers, acc and operand, whose operations leave
 * their result in acc. Add and both subtractions first ask exponents_differ_widely whether one
 * value can stand as the result. Otherwise the smaller exponent is aligned to the larger and the
 * arithmetic is handed to floating. Fixed-point overflow is recorded in the shared AccOverflow,
 * and every operation marks last_updated.acc_updated.
 */
namespace atlas
{
  using System.Windows.Forms;


public class AccOverflow
  {
    private bool accumulator_overflow_set;    

    /// <summary>
    /// Set to true by the setter whenever the flag changes value; nothing in this class sets it
    /// back to false.
    /// </summary>
    public bool accumulator_overflow_set_updated;

    public AccOverflow()
    {
      accumulator_overflow_set = false;
    }

    public bool Accumulator_overflow_set
    {
      get
      {
        return accumulator_overflow_set;
      }

      set
      {
        // The updated flag is set only when the assigned value differs from the value already held.
        if (accumulator_overflow_set != value)
          accumulator_overflow_set_updated = true;
        accumulator_overflow_set = value;
      }
    }
  }

  public class Acc
  {
    public floating acc;
    public floating operand;
    public AccOverflow accumulator_overflow;

    private LastUpdated last_updated;

    /// <summary>
    /// This class handles the floating point instructions (resp.
    /// fixed point functions) that the accumulator is involved in.
    /// </summary>
    /// <param name="last_updated"></param>
    public Acc(LastUpdated last_updated)
    {
      acc = new floating();
      operand = new floating();
      accumulator_overflow = new AccOverflow();
      this.last_updated = last_updated;
    }

    public void align()
    {
      // Exponents are compared as signed bytes, and the register with the smaller exponent is
      // shifted right until the two match.
      if ((operand.Exponent << 24 >> 24) > (acc.Exponent << 24 >> 24)) //cast byte to int
        acc.align(operand.Exponent);

      if ((operand.Exponent << 24 >> 24) < (acc.Exponent << 24 >> 24)) //cast byte to int
        operand.align(acc.Exponent);

      last_updated.acc_updated = true;
    }

    public void add(bool rounded, bool fixedpoint)
    {
      if (!exponents_differ_widely(rounded, WhichReverse.NEITHER, fixedpoint))
      {
        if (acc.iszero())
          acc.copy(operand);
        else
        {
          align();

          if (!operand.iszero())
          {
            acc.add(operand, fixedpoint, accumulator_overflow);
          }
        }
      }

      last_updated.acc_updated = true;
    } /* add */

    public void subtract(bool rounded, bool fixedpoint)
    {
      if (!exponents_differ_widely(rounded, WhichReverse.OPERAND, fixedpoint))
      {
        if (!operand.iszero())
        {
          // With a zero accumulator only the operand's exponent is taken, so the subtraction below
          // computes zero minus the operand.
          if (acc.iszero())
            acc.Exponent = operand.Exponent;
          else
            align();
          acc.subtract(operand, fixedpoint, accumulator_overflow);
        }
      }

      last_updated.acc_updated = true;
    }

    public void multiply()
    {
      if (acc.iszero() || operand.iszero())
        acc.clear();
      else
        acc.multiply(operand);
      last_updated.acc_updated = true;
    }

    public void divide(int which_division_operation)
    {
      if (operand.iszero())
        throw new DivisionOverflowException("Division overflow occured.");

      acc.divide(operand, which_division_operation, accumulator_overflow);
      last_updated.acc_updated = true;
    }

    public void fixed_point_divide()
    {
      if (operand.iszero())
        throw new DivisionOverflowException("Division overflow occured.");

      acc.fixed_point_divide(operand, accumulator_overflow);
      last_updated.acc_updated = true;
    }

    public void reversesubtract(bool rounded, bool fixedpoint)
    {
      if (!exponents_differ_widely(rounded, WhichReverse.ACC, fixedpoint))
      {
        if (!acc.iszero())
        {
          if (operand.iszero())
            operand.Exponent = acc.Exponent;
          else
            align();
          // The difference is built in operand and then swapped into acc; when acc is zero the
          // swap alone gives the operand as the result.
          operand.subtract(acc, fixedpoint, accumulator_overflow);
        }

        exchange();
      }

      last_updated.acc_updated = true;
    }

    /// <summary>
    /// Exchange the acc and operand
    /// </summary>
    void exchange()
    {
      // Swaps references, not contents, so a reference to acc or operand taken before a call may
      // afterwards name the other register.
      floating temp;
      temp = acc;
      acc = operand;
      operand = temp;
    }


    bool exponents_differ_widely(bool rounded, WhichReverse which, bool fixedpoint)
    {
      int n;
      // Fixed-point operations never take this shortcut.
      if (!fixedpoint)
      {
        // Example: acc exponent 20, operand exponent 2, not rounded: n = 18 reaches 16, so acc is
        // kept and the operand is ignored.
        n = (acc.Exponent << 24 >> 24) - (operand.Exponent << 24 >> 24); // cast bytes to int
        if (n >= (rounded ? 32 : 16))
        {
          // Reverse subtraction yields operand minus acc, so a negligible operand leaves minus acc
          // as the result.
          if (which == WhichReverse.ACC) acc.negate(fixedpoint, accumulator_overflow);
          return true;
        }

        if (n <= (rounded ? -32 : -16))
        {
          // A dominant operand is swapped into acc, and plain subtraction then needs it negated.
          exchange();
          if (which == WhichReverse.OPERAND) acc.negate(fixedpoint, accumulator_overflow);
          return true;
        }
      }
      return false;
    }

  }
}
