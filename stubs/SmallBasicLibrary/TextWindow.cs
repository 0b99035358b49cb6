// Stands in for Microsoft Small Basic's library: its text window, which here is the console.
using System;

namespace Microsoft.SmallBasic.Library
{
    public static class TextWindow
    {
        internal static bool Visible;

        public static void Write(Primitive data)
        {
            Visible = true;
            Console.Write(data);
        }

        public static void WriteLine(Primitive data)
        {
            Visible = true;
            Console.WriteLine(data);
        }

        public static Primitive Read()
        {
            Visible = true;
            return Console.ReadLine();
        }

        public static void PauseIfVisible()
        {
            if (!Visible)
            {
                return;
            }
            // This stub waits for Enter, while Small Basic's end prompt continues on any key.
            Console.Write("Press Enter to continue...");
            Console.ReadLine();
        }
    }
}
