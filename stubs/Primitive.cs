// Stand-in for the Small Basic runtime library: its values and its Math.
using System;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    /// <summary>
    /// A text or a number. Numbers are decimals written with '.' whatever the culture; text that is
    /// not a number, and the default value, count as 0.
    /// </summary>
    public struct Primitive
    {
        private readonly string text;

        private Primitive(string text)
        {
            this.text = text;
        }

        internal decimal Number => decimal.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out decimal number) ? number : 0;

        internal static Primitive FromNumber(decimal number) => new Primitive(number.ToString("0.############################", CultureInfo.InvariantCulture));

        private static Primitive FromBoolean(bool value) => new Primitive(value ? "True" : "False");

        public static implicit operator Primitive(string text) => new Primitive(text);

        public static implicit operator Primitive(double number) => FromNumber((decimal)number);

        /// <summary>
        /// Always adds as numbers in this stub, with text counting as 0, while Small Basic's +
        /// joins the two values as text when either one is not a number.
        /// </summary>
        public static Primitive operator +(Primitive left, Primitive right) => FromNumber(left.Number + right.Number);

        public static Primitive operator *(Primitive left, Primitive right) => FromNumber(left.Number * right.Number);

        public static Primitive operator /(Primitive left, Primitive right) => FromNumber(left.Number / right.Number);

        public static Primitive operator <(Primitive left, Primitive right) => FromBoolean(left.Number < right.Number);

        public static Primitive operator >(Primitive left, Primitive right) => FromBoolean(left.Number > right.Number);

        public static Primitive operator <=(Primitive left, Primitive right) => FromBoolean(left.Number <= right.Number);

        public static Primitive operator >=(Primitive left, Primitive right) => FromBoolean(left.Number >= right.Number);

        public static Primitive operator ==(Primitive left, Primitive right) => FromBoolean(left.ToString() == right.ToString());

        public static Primitive operator !=(Primitive left, Primitive right) => FromBoolean(left.ToString() != right.ToString());

        public static bool ConvertToBoolean(Primitive primitive) => string.Equals(primitive.text, "True", StringComparison.OrdinalIgnoreCase);

        public override string ToString() => text ?? "";
    }

    public static class Math
    {
        public static Primitive Power(Primitive baseNumber, Primitive exponent) => Primitive.FromNumber((decimal)System.Math.Pow((double)baseNumber.Number, (double)exponent.Number));

        public static Primitive Round(Primitive number) => Primitive.FromNumber(decimal.Round(number.Number, MidpointRounding.AwayFromZero));
    }
}
