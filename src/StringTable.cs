namespace Sto_Product_Report
{
    /// <summary>
    /// The program's hidden strings, looked up by number. The texts themselves are not shipped
    /// with this build, so each key comes back as its own number, as text.
    /// </summary>
    internal static class StringTable
    {
        public static string Get(int key)
        {
            return key.ToString();
        }
    }
}
