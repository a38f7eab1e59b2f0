/*
 * Wraps an int with implicit conversions in both directions, so ints and Rationals can stand in
 * for each other, plus an explicit conversion to char.
 */
namespace Utils
{
    public class Rational
    {
        private int _val;

        public Rational(int val)
        {
            this._val = val;
        }

        public static implicit operator Rational(int val)
        {
            return new Rational(val);
        }

        public static implicit operator int(Rational rational)
        {
            return rational._val;
        }

        public static explicit operator char(Rational rational)
        {
            // In the default unchecked context only the low 16 bits are kept, so 65601 becomes
            // 'A'.
            return (char)rational._val;
        }


    }
}
