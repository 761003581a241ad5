namespace Ralvaria.Utilities
{
    public static class modByteFunctions
    {
        /// <summary>The first iLen characters of s (all of s when it is shorter; "" for null).</summary>
        public static string Left(string s, int iLen)
        {
            if (s == null || iLen <= 0)
                return "";
            return iLen >= s.Length ? s : s.Substring(0, iLen);
        }
    }
}
