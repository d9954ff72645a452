using System.Text.RegularExpressions;

namespace ServerConfig
{
    public static class CustomRegularExpressions
    {
        // http or https, a host name or address, an optional port and an optional path.
        private static readonly Regex oUrl = new Regex(@"^https?://[A-Za-z0-9]([A-Za-z0-9\-]*[A-Za-z0-9])?(\.[A-Za-z0-9]([A-Za-z0-9\-]*[A-Za-z0-9])?)*(:\d{1,5})?(/\S*)?$", RegexOptions.IgnoreCase);

        public static bool IsValidURL(string vsUrl)
        {
            return vsUrl != null && oUrl.IsMatch(vsUrl);
        }
    }
}
