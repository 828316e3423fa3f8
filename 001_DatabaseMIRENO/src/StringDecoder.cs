// A stand-in: the program's own string decoder is not part of this source.
// Decode returns a fixed placeholder (an empty string) and decodes nothing,
// so the calls that take their SQL or format strings from it stop with an error.
internal static class StringDecoder
{
    /// <summary>
    /// Neither argument is read; every call returns the same empty result.
    /// </summary>
    public static string Decode(string s, int n)
    {
        return string.Empty;
    }
}
