/// <summary>
/// Builds a two-level score table keyed first by student name and then by subject, then three times
/// asks for a name and prints that student's three scores and their rounded average. The table
/// lives in the static score field, which _Main fills completely before the loop starts and repeat
/// only reads. The fields name, sum and avg are shared statics that every call to repeat
/// overwrites, so nothing carries over between prompts. BeginProgram runs before any of this, and
/// PauseIfVisible then EndProgram run after the loop.
/// </summary>
internal sealed class _SmallBasicProgram
{
    private static Microsoft.SmallBasic.Library.Primitive score;
    private static Microsoft.SmallBasic.Library.Primitive i;
    private static Microsoft.SmallBasic.Library.Primitive name;
    private static Microsoft.SmallBasic.Library.Primitive sum;
    private static Microsoft.SmallBasic.Library.Primitive avg;

    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        // Each of these lines reads the student's inner array, sets one subject key on it, and
        // stores the result back under the student key. The outer result is assigned back to
        // score, so a later line for the same student sees the subjects set by earlier lines.
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)92d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Scott"), (Microsoft.SmallBasic.Library.Primitive)"Math"), score, (Microsoft.SmallBasic.Library.Primitive)"Scott");
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)90d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Scott"), (Microsoft.SmallBasic.Library.Primitive)"Science"), score, (Microsoft.SmallBasic.Library.Primitive)"Scott");
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)87d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Scott"), (Microsoft.SmallBasic.Library.Primitive)"Combat"), score, (Microsoft.SmallBasic.Library.Primitive)"Scott");
        // Jean's first line starts from a student key that no earlier line has set, the same way
        // Scott's first line did.
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)85d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Jean"), (Microsoft.SmallBasic.Library.Primitive)"Math"), score, (Microsoft.SmallBasic.Library.Primitive)"Jean");
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)82d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Jean"), (Microsoft.SmallBasic.Library.Primitive)"Science"), score, (Microsoft.SmallBasic.Library.Primitive)"Jean");
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)92d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Jean"), (Microsoft.SmallBasic.Library.Primitive)"Combat"), score, (Microsoft.SmallBasic.Library.Primitive)"Jean");
        // Logan's entries are the last writes, so the table holds nine scores: three students with
        // three subjects each before any prompt appears.
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)85d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Logan"), (Microsoft.SmallBasic.Library.Primitive)"Math"), score, (Microsoft.SmallBasic.Library.Primitive)"Logan");
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)80d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Logan"), (Microsoft.SmallBasic.Library.Primitive)"Science"), score, (Microsoft.SmallBasic.Library.Primitive)"Logan");
        score = Microsoft.SmallBasic.Library.Primitive.SetArrayValue(Microsoft.SmallBasic.Library.Primitive.SetArrayValue((Microsoft.SmallBasic.Library.Primitive)99d, Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, (Microsoft.SmallBasic.Library.Primitive)"Logan"), (Microsoft.SmallBasic.Library.Primitive)"Combat"), score, (Microsoft.SmallBasic.Library.Primitive)"Logan");
        // The loop calls repeat for i = 1, 2 and 3, giving exactly three prompts whatever is
        // typed; repeat itself never reads i.
        i = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= (Microsoft.SmallBasic.Library.Primitive)3d)))
        {
            repeat();
            i += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        // Waits for a key only when the text window is showing, so the last result stays readable
        // before EndProgram.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }

    internal static void repeat()
    {
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"Enter student name : ");
        // The typed text is used unchanged as the outer key, so only a name that matches a stored
        // key reaches the scores set in _Main.
        name = Microsoft.SmallBasic.Library.TextWindow.Read();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Name  Math  Science  Combat");
        // The fixed runs of spaces between values roughly line the scores up under the header
        // columns.
        Microsoft.SmallBasic.Library.TextWindow.WriteLine(name + (Microsoft.SmallBasic.Library.Primitive)"  " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, name), (Microsoft.SmallBasic.Library.Primitive)"Math") + (Microsoft.SmallBasic.Library.Primitive)"    " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, name), (Microsoft.SmallBasic.Library.Primitive)"Science") + (Microsoft.SmallBasic.Library.Primitive)"       " + Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, name), (Microsoft.SmallBasic.Library.Primitive)"Combat"));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        // Starting sum from the Math score instead of adding to it resets the total on each call,
        // so the previous student's total is not included.
        sum = Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, name), (Microsoft.SmallBasic.Library.Primitive)"Math");
        sum += Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, name), (Microsoft.SmallBasic.Library.Primitive)"Science");
        sum += Microsoft.SmallBasic.Library.Primitive.GetArrayValue(Microsoft.SmallBasic.Library.Primitive.GetArrayValue(score, name), (Microsoft.SmallBasic.Library.Primitive)"Combat");
        // Scott gives 92 + 90 + 87 = 269, and 269 / 3 is about 89.67, which rounds to 90. Jean
        // gives 259 / 3, about 86.33, which rounds to 86, and Logan gives 264 / 3 = 88 exactly.
        avg = Microsoft.SmallBasic.Library.Math.Round(sum / (Microsoft.SmallBasic.Library.Primitive)3d);
        // The printed average is the rounded value from the previous step, not the raw quotient.
        Microsoft.SmallBasic.Library.TextWindow.WriteLine(name + (Microsoft.SmallBasic.Library.Primitive)" average score = " + avg);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
    }
}
