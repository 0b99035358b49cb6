// Stands in for Microsoft Small Basic's library: the start and the end of a program's run.
namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
            TextWindow.Visible = false;
        }

        public static void EndProgram()
        {
            System.Console.Out.Flush();
        }
    }
}
