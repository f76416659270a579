namespace QuaneniaSoftware
{
    /// <summary>
    /// Characters the suite's code joins names with.
    /// </summary>
    public static class Chars
    {
        public const char Dot = '.';
    }
}
