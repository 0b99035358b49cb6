// Stands in for Microsoft Small Basic's library: its Math object.
namespace Microsoft.SmallBasic.Library
{
    public static class Math
    {
        public static Primitive Round(Primitive number)
        {
            return System.Math.Round(number.ToNumber());
        }
    }
}
