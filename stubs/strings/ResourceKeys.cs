// Stand-in for the program's hidden-string table (ResourceKeys, ResourceLookup). It decodes
// nothing: each key is answered with its own number as text, so every message, option name and
// usage line reads as the key that the code asks for.
internal static class ResourceKeys
{
    internal static string ekk(int key)
    {
        return key.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    internal static string Get(int key)
    {
        return ekk(key);
    }
}

internal static class ResourceLookup
{
    internal static string GetString(string key)
    {
        return key;
    }
}
