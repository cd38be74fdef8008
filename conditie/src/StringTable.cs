// Stand-in for the maker's hidden-string tables (StringTable / TextResources): the code hides its own strings behind
// numeric ids. Nothing is decoded and no text is held here: each call returns a marker that names the id.
internal static class StringTable
{
    public static string cau(int id)
    {
        return "#" + id;
    }

    public static string Get(int id)
    {
        return cau(id);
    }

    public static string GetString(int id)
    {
        return cau(id);
    }

    public static string iGetText(int id)
    {
        return cau(id);
    }

    public static string text(int id)
    {
        return cau(id);
    }
}
