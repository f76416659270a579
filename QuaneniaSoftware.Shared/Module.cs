/// <summary>
/// The string helpers that the suite's code calls where it hides its own names, keys and paths.
/// They decode nothing: each returns the text it is given as it is, and one that is
/// given only numbers returns its number as text, in the invariant culture (Cw its second).
/// </summary>
public static class Module
{
    public static string a(string text, int seed)
    {
        return text;
    }

    public static string a(int index)
    {
        return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string Cw(int key, long index)
    {
        return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string ___(string text)
    {
        return text;
    }

    public static string Decode(string text, int seed)
    {
        return text;
    }

    public static string DecryptString(string text, int index)
    {
        return text;
    }

    public static string GetString(int index)
    {
        return index.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>Stands for a hidden name; given nothing, it returns an empty string.</summary>
    public static string Gauge
    {
        get { return string.Empty; }
    }
}
