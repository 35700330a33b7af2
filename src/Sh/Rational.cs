/*
 * Immutable exact fraction of two ints, kept in lowest terms with a positive denominator by the
 * two-argument constructor. Every other constructor, every operator, FromDouble and FromProto
 * build their result through that constructor. Because stored values are normalised, equality and
 * hashing can compare the raw fields directly. FromDouble approximates a double by narrowing two
 * bounding fractions with mediants.
 */
using System;

namespace Sh {
    public struct Rational {


        private readonly int _numerator; // read-only fields: they can't be modified beyond the constructor.
        private readonly int _denominator;

        public Rational(Rational value) : this(value.Numerator(), value.Denominator()) {
        }
        
        public Rational(int intValue) : this(intValue, 1) {
        }

        public Rational(int newNumerator, int newDenominator) {
            if (newDenominator == 0) {
                throw new ArithmeticException("Denominator must not be 0");
            }

            _numerator = newNumerator;
            _denominator = newDenominator;
            // Giving the gcd's magnitude the denominator's sign makes the division both reduce the
            // fraction and force the denominator positive. For example, 4/-6 has Gcd -2 and
            // divisor -2, so it becomes -2/3, while 0/5 becomes 0/1.
            int divisor = Math.Sign(_denominator) * Math.Abs(Gcd(_numerator, _denominator));

            if (divisor == 0) {
                _numerator = 0;
                _denominator = 1;
            } else {
                _numerator /= divisor;
                _denominator /= divisor;
            }
        }

        /// <summary>
        /// This normalises through the constructor, so a proto holding 2/4 comes back as 1/2 and a
        /// zero denominator throws.
        /// </summary>
        public static Rational FromProto(Settings.Rational rationalProto) {
            return new Rational(rationalProto.Numerator, rationalProto.Denominator);
        }

        public Settings.Rational ToProto() {
            return new Settings.Rational(Numerator(), Denominator());
        }

        // http://www.codeproject.com/Articles/7548/Convert-Double-to-Fraction
        public static Rational FromDouble(double value) {
            int sign = Math.Sign(value);
            if (sign == -1)
                value = Math.Abs(value);

            // The tolerance is 1e-5 of the magnitude (a fixed 1e-5 for zero). It is taken before
            // the integer part is removed, so larger inputs accept coarser fractions.
            double epsilon = (sign == 0) ? 1.0E-5 : value*1.0E-5;

            //Birst column is for integers. Second is for fractions
            int firstPosition = (int)Math.Floor(value);
            value -= firstPosition;
            //Handle numbers with little value after point
            if (value < epsilon)
                return new Rational(sign*firstPosition, 1);

            // A fraction within epsilon of 0 or 1 rounds to a whole number, so the search below
            // starts strictly between 0/1 and 1/1.
            if ((1 - epsilon) < value)
                return new Rational(sign*(firstPosition + 1), 1);

            int secondNumerator = 0;
            int secondDenominator = 1;

            // The upper bound starts at 1/1 and keeps its numerator in upperDenominator and its
            // denominator in upperNumerator, which is why the mediant sums are crosswise.
            int upperNumerator = 1;
            int upperDenominator = 1;

            // A mediant above value+epsilon becomes the upper bound and one below value-epsilon
            // becomes the lower bound; otherwise the integer part is added back. Example: 2.5
            // gives fraction 0.5 and first mediant 1/2, which passes both tests and returns
            // (2*2+1)/2 = 5/2.
            while (true) {
                //Calculate middle elements by sum of previous numerators and sum of previous denominator
                int middleNumerator = secondNumerator + upperDenominator;
                int middleDenominator = secondDenominator + upperNumerator;

                //And compare value with then
                if (middleDenominator*(value + epsilon) < middleNumerator) {
                    //In these ifs we are changind upper and lower bord

                    upperDenominator = middleNumerator;
                    upperNumerator = middleDenominator;
                } else if (middleNumerator < (value - epsilon)*middleDenominator) {
                    secondNumerator = middleNumerator;
                    secondDenominator = middleDenominator;
                } else {
                    return new Rational(((firstPosition*middleDenominator) + middleNumerator)*sign, middleDenominator);
                }
            }
        }

        public int Numerator() {
            return _numerator;
        }

        public int Denominator() {
            return _denominator;
        }

        private static int Lcm(int a, int b) {
            return a*b/Gcd(a, b);
        }

        /// <summary>
        /// C#'s remainder takes the dividend's sign, so this can return a negative gcd; the
        /// constructor therefore uses its absolute value.
        /// </summary>
        private static int Gcd(int a, int b) {
            while (b != 0) {
                int temp = b;
                b = a%b;
                a = temp;
            }
            return a;
        }

        public static bool operator ==(Rational r1, Rational r2) {
            // Field comparison is enough because 2/4 and 1/2 are both stored as 1/2.
            return r1._numerator == r2._numerator && r1._denominator == r2._denominator;
        }

        public static bool operator !=(Rational r1, Rational r2) {
            return r1._numerator != r2._numerator || !(r1._denominator == r2._denominator);
        }

        public override bool Equals(object obj) {
            if (obj == null || obj.GetType() != GetType()) {
                return false;
            }

            return (this == (Rational)obj);
        }

        public override int GetHashCode() {
            // Equal values have equal fields and so get equal hashes.
            return _numerator | (_denominator << 16);
        }

        public static explicit operator double (Rational r) {
            return (double) r._numerator/r._denominator;
        }

        public static Rational operator +(Rational r1, Rational r2) {
            long numerator;
            long denominator;
            // Equal denominators skip Lcm; otherwise both sides are scaled to the least common
            // multiple and the constructor reduces the result. Example: 1/6 + 1/4 gives 2 + 3 over
            // 12, so 5/12.
            if (r1._denominator == r2._denominator) {
                denominator = r1._denominator;
                numerator = r1._numerator + r2._numerator;
            } else {
                denominator = Lcm(r1._denominator, r2._denominator);
                numerator = r1._numerator*(denominator/r1._denominator) + r2._numerator*(denominator/r2._denominator);
            }

            return new Rational((int) numerator, (int) denominator);
        }

        public static Rational operator -(Rational r1, Rational r2) {
            long numerator;
            long denominator;
            if (r1._denominator == r2._denominator) {
                denominator = r1._denominator;
                numerator = r1._numerator - r2._numerator;
            } else {
                denominator = Lcm(r1._denominator, r2._denominator);
                numerator = r1._numerator*(denominator/r1._denominator) - r2._numerator*(denominator/r2._denominator);
            }
            return new Rational((int)numerator, (int)denominator);
        }

        /// <summary>
        /// Reduction happens only in the constructor: 2/3 * 3/4 becomes 6/12, stored as 1/2.
        /// </summary>
        public static Rational operator *(Rational r1, Rational r2) {
            // No optimalization here
            return new Rational(r1._numerator*r2._numerator, r1._denominator*r2._denominator);
        }

        public static Rational operator *(Rational r1, int val) {
            // No optimalization here
            return new Rational(r1._numerator * val, r1._denominator);
        }

        public override string ToString() {
            return string.Format("({0}/{1})", _numerator, _denominator);//Just for dev purposes
        }
    }
}
