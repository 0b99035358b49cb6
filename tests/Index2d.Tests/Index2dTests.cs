/*
 * Runs the whole program with the names Scott, Jean and Bob, then a blank line, fed in as console
 * input, and checks the captured output for each name's table row and rounded average.
 */
using System;
using System.IO;
using Xunit;

public class Index2dTests
{
    [Fact]
    public void PrintsTheRowAndRoundedAverageOfEachNameTyped()
    {
        var output = new StringWriter();
        Console.SetIn(new StringReader("Scott\nJean\nBob\n\n"));
        Console.SetOut(output);

        _SmallBasicProgram._Main();

        var text = output.ToString();
        Assert.Contains("Scott  92    90       87", text);
        Assert.Contains("Scott average score = 90", text);
        Assert.Contains("Jean average score = 86", text);
        // Bob's row is expected to be only his name and thirteen spaces, with an average of 0.
        Assert.Contains("Bob" + new string(' ', 13) + Environment.NewLine, text);
        Assert.Contains("Bob average score = 0", text);
    }
}
