/*
 * The program's text helper. The texts that the files hide stay hidden: SERT hands its text back
 * as it is.
 */
public static class Module1
{
    public static string SERT(string text, int key) => text;
}
