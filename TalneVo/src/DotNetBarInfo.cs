namespace TalneVo
{
    /// <summary>
    /// The DotNetBar licence key that the suite's ribbon bars are given.
    /// </summary>
    public static class DotNetBarInfo
    {
        public static string LicenseKey
        {
            get { return "YOUR-DOTNETBAR-LICENSE-KEY"; }
        }
    }
}
