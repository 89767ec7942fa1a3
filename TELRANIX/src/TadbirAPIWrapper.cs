/*
 * Thin static wrappers over the host's Dashboard page calls, with titles sent to the host
 * hex-encoded by EncodeStringToHex and read back through DecodeStringFromHex.
 */
using System.Text;

namespace TELRANIX
{
    public class TadbirAPIWrapper
    {
        public static string GetPageTitle(int nPageId)
        {
            // The host fills this buffer, and a false return from the host is reported as an empty
            // title rather than null.
            StringBuilder sb = new StringBuilder(255);
            if (DotNetPluginCommon.LanlafenAPI.Dashboard_GetPageTitle(nPageId, sb))
                return DotNetPluginCommon.LanlafenAPIExtender.DecodeStringFromHex(sb.ToString());
            return string.Empty;
        }

        public static bool SetPageTitle(int nPageId, string PageTitle)
        {
            return DotNetPluginCommon.LanlafenAPI.Dashboard_SetPageTitle(nPageId, DotNetPluginCommon.LanlafenAPIExtender.EncodeStringToHex(PageTitle));
        }

        public static int AddPage(int nUserId, string PageTitle)
        {
            // The host's integer result is returned unchanged.
            return DotNetPluginCommon.LanlafenAPI.Dashboard_AddPage(nUserId, DotNetPluginCommon.LanlafenAPIExtender.EncodeStringToHex(PageTitle));
        }
    }
}
