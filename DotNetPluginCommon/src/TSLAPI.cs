/*
 * Exposes the native DoEditRec export of LanlafenAPI.dll to C# callers through a P/Invoke
 * declaration.
 */
using System.Drawing;
using System.Runtime.InteropServices;

namespace DotNetPluginCommon
{
    public class TSLAPI
    {
        /// <summary>
        /// With Cdecl the caller cleans the stack, and strings are marshaled as ANSI char pointers.
        /// Each array is passed as a bare pointer, so the count argument before it must match that
        /// array's length.
        /// </summary>
        [ DllImport("LanlafenAPI.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern bool DoEditRec([MarshalAs(UnmanagedType.LPStr)] string DialogCaption,
                                  Size Size,
                                  [MarshalAs(UnmanagedType.LPStr)] string TableName,
                                  bool AutoSave,
                                  int FieldInfoSize, [MarshalAs(UnmanagedType.LPArray)] TSLFieldInfo[] FieldsInfo,
                                  int ControlsInfoSize, [MarshalAs(UnmanagedType.LPArray)] TSLControlInfo[] ControlsInfo,
                                  bool NewRecord);
    }
}
