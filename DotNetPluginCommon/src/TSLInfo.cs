using System.Runtime.InteropServices;

namespace DotNetPluginCommon
{
    /// <summary>
    /// Field description array element of TSLAPI.DoEditRec. The layout is the host's; no member
    /// is used on this side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TSLFieldInfo
    {
    }

    /// <summary>
    /// Control description array element of TSLAPI.DoEditRec. The layout is the host's; no
    /// member is used on this side.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TSLControlInfo
    {
    }
}
