using System.Text;

namespace TELRANIX
{
    public class TadbirAPIWrapper
    {
        public static string GetPageTitle(int nPageId)
        {
            // The host writes the hex-encoded title into this 255-character buffer. A false return
            // gives an empty title rather than null.
            StringBuilder sb = new StringBuilder(255);
            if (DotNetPluginCommon.TadbirAPI.Dashboard_GetPageTitle(nPageId, sb))
                return HexString.Decode(sb.ToString());
            return string.Empty;
        }

        public static bool SetPageTitle(int nPageId, string PageTitle)
        {
            return DotNetPluginCommon.TadbirAPI.Dashboard_SetPageTitle(nPageId, HexString.Encode(PageTitle));
        }

        public static int AddPage(int nUserId, string PageTitle)
        {
            return DotNetPluginCommon.TadbirAPI.Dashboard_AddPage(nUserId, HexString.Encode(PageTitle));
        }
    }
}
