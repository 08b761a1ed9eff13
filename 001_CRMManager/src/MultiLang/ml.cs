namespace MultiLang
{
    /// <summary>
    /// Looks up the program's texts by id. No translations ship, so each text is its default.
    /// </summary>
    public static class ml
    {
        public static string ml_string(int id, string text)
        {
            return text;
        }
    }
}
