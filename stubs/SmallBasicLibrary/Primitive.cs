// Stands in for Microsoft Small Basic's library: its one value type, a number, a text or an array.
using System.Collections.Generic;
using System.Globalization;

namespace Microsoft.SmallBasic.Library
{
    public struct Primitive
    {
        private readonly string text;
        private readonly Dictionary<string, Primitive> items;

        private Primitive(string text, Dictionary<string, Primitive> items)
        {
            this.text = text;
            this.items = items;
        }

        public static implicit operator Primitive(double value)
        {
            return new Primitive(value.ToString(CultureInfo.InvariantCulture), null);
        }

        public static implicit operator Primitive(string value)
        {
            return new Primitive(value, null);
        }

        public static Primitive operator +(Primitive left, Primitive right)
        {
            if (left.TryGetNumber(out double a) && right.TryGetNumber(out double b))
            {
                return a + b;
            }
            return left.ToString() + right.ToString();
        }

        public static Primitive operator /(Primitive left, Primitive right)
        {
            return left.ToNumber() / right.ToNumber();
        }

        public static Primitive operator <=(Primitive left, Primitive right)
        {
            return left.ToNumber() <= right.ToNumber() ? "True" : "False";
        }

        public static Primitive operator >=(Primitive left, Primitive right)
        {
            return left.ToNumber() >= right.ToNumber() ? "True" : "False";
        }

        public static bool ConvertToBoolean(Primitive value)
        {
            // Only the exact text "True" counts as true in this stub, whereas Small Basic ignores
            // case.
            return value.text == "True";
        }

        public static Primitive GetArrayValue(Primitive array, Primitive index)
        {
            return array.items != null && array.items.TryGetValue(index.ToString(), out Primitive value) ? value : default;
        }

        public static Primitive SetArrayValue(Primitive value, Primitive array, Primitive index)
        {
            var items = array.items == null ? new Dictionary<string, Primitive>() : new Dictionary<string, Primitive>(array.items);
            items[index.ToString()] = value;
            // An array built here has no text, so it prints as empty, unlike Small Basic, where an
            // array turns into key=value; text.
            return new Primitive(null, items);
        }

        internal double ToNumber()
        {
            return TryGetNumber(out double number) ? number : 0;
        }

        private bool TryGetNumber(out double number)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }

        public override string ToString()
        {
            return text ?? string.Empty;
        }
    }
}
