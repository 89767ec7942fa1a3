using System.Text;

namespace TELRANIX.CPConverter
{
    /// <summary>
    /// Converts between Unicode and the host's legacy single-byte code page: code page 1256,
    /// except the ten Persian digits, which sit at their own bytes (the same table as
    /// TadbirDataModel.TadbirDirectionCodePage).
    /// </summary>
    public class RenvolioConverter
    {
        /// <summary>
        /// Legacy byte of each Persian digit, U+06F0 (zero) to U+06F9 (nine).
        /// </summary>
        static readonly byte[] PersianDigitBytes = { 185, 177, 130, 131, 132, 133, 134, 135, 136, 137 };

        /// <summary>
        /// Legacy byte of the Persian yeh (U+06CC), which code page 1256 lacks: the Arabic yeh's byte.
        /// </summary>
        const byte PersianYehByte = 0xED;

        static readonly Encoding CodePage = Encoding.GetEncoding(1256);

        public byte[] UnicodeToRenvolio(string UnicodeInput)
        {
            // One byte per char; a char outside the code page becomes '?'.
            byte[] ret = new byte[UnicodeInput.Length];
            for (int i = 0; i < UnicodeInput.Length; i++)
            {
                if (UnicodeInput[i] >= '\u06F0' && UnicodeInput[i] <= '\u06F9')
                    ret[i] = PersianDigitBytes[UnicodeInput[i] - '\u06F0'];
                else if (UnicodeInput[i] == '\u06CC')
                    ret[i] = PersianYehByte;
                else
                    ret[i] = CodePage.GetBytes(UnicodeInput[i].ToString())[0];
            }
            return ret;
        }

        public string RenvolioToUnicode(byte[] RenvolioInput)
        {
            char[] ret = CodePage.GetChars(RenvolioInput);
            for (int i = 0; i < RenvolioInput.Length; i++)
            {
                int digit = System.Array.IndexOf(PersianDigitBytes, RenvolioInput[i]);
                if (digit >= 0)
                    ret[i] = (char)('\u06F0' + digit);
            }
            return new string(ret);
        }
    }
}
