/*
 * Converts text between Unicode and a single-byte code page 1256 "Renvolio" form, one line at a
 * time. Direction is the public entry point: it splits text on Environment.NewLine, reverses each
 * line, and converts it through TadbirDirectionCodePage. It then runs the helper's three passes,
 * the embedding-level step and the reordering in a fixed order, and joins the lines again.
 * TadbirDirectionCodePage maps ten digit code points to fixed bytes, falls back to code page 1256
 * for other characters, and records a bidi type per byte. It does this through a shared 256-entry
 * table and per-thread buffers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;


namespace TadbirDataModel
{
	/// <summary>
	/// Holds the byte-to-bidi-type table, the digit mapping and the per-thread conversion buffers
	/// used by Direction.
	/// </summary>
	class TadbirDirectionCodePage
	{

		/// <summary>
		/// Indexed by a byte value, so it has exactly 256 entries; bytes 0x00–0x1F are never
		/// assigned and keep the enum's default value.
		/// </summary>
		static BidiCharacterType[] RenvolioCharType = new BidiCharacterType[0x0100];
		/// <summary>
		/// Called at the start of every conversion and writes the same values each time; the table
		/// is a plain static shared by all threads, unlike the buffers below.
		/// </summary>
		private static void SetBidiCharacterTypeArray()
		{

            RenvolioCharType[0x20] = BidiCharacterType.WS;
            RenvolioCharType[0x21] = BidiCharacterType.ON;
            RenvolioCharType[0x22] = BidiCharacterType.ET;
            RenvolioCharType[0x23] = BidiCharacterType.ET;
            RenvolioCharType[0x24] = BidiCharacterType.ON;
            RenvolioCharType[0x25] = BidiCharacterType.ON;
            RenvolioCharType[0x26] = BidiCharacterType.ON;
            RenvolioCharType[0x27] = BidiCharacterType.ON;
            RenvolioCharType[0x28] = BidiCharacterType.ON;
            RenvolioCharType[0x29] = BidiCharacterType.ON;
            RenvolioCharType[0x2A] = BidiCharacterType.ON;
            RenvolioCharType[0x2B] = BidiCharacterType.ES;
            RenvolioCharType[0x2C] = BidiCharacterType.CS;
            RenvolioCharType[0x2D] = BidiCharacterType.ES;
            RenvolioCharType[0x2E] = BidiCharacterType.CS;
            RenvolioCharType[0x2F] = BidiCharacterType.ON;
            // Bytes 0x30–0x39 are typed EN.
            for (int index = 0x30; index < 0x3A; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.EN;
            }
            RenvolioCharType[0x3A] = BidiCharacterType.CS;
            RenvolioCharType[0x3B] = BidiCharacterType.CS;
            // The start value 60 is 0x3C, so this loop covers 0x3C–0x40; decimal and hex literals
            // are mixed throughout this table.
            for (int index = 60; index < 0x41; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.ON;
            }
            for (int index = 0x41; index < 0x5B; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.L;
            }
            for (int index = 0x5B; index < 0x61; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.ON;
            }
            for (int index = 0x61; index < 0x7B; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.L;
            }
            RenvolioCharType[0x7B] = BidiCharacterType.ON;
            RenvolioCharType[0x7C] = BidiCharacterType.ON;
            RenvolioCharType[0x7D] = BidiCharacterType.ON;
            RenvolioCharType[0x7E] = BidiCharacterType.ON;
            RenvolioCharType[0x7F] = BidiCharacterType.ON;
            for (int index = 0x80; index < 0x8A; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.AN;
            }
            RenvolioCharType[0x81] = BidiCharacterType.R;
            RenvolioCharType[0x8A] = BidiCharacterType.R;
            RenvolioCharType[0x8B] = BidiCharacterType.R;
            RenvolioCharType[140] = BidiCharacterType.R;
            RenvolioCharType[141] = BidiCharacterType.R;
            RenvolioCharType[0x8E] = BidiCharacterType.R;
            RenvolioCharType[0x8F] = BidiCharacterType.R;
            RenvolioCharType[0x90] = BidiCharacterType.R;
            RenvolioCharType[0x91] = BidiCharacterType.ON;
            RenvolioCharType[0x92] = BidiCharacterType.ON;
            RenvolioCharType[0x93] = BidiCharacterType.ON;
            RenvolioCharType[0x94] = BidiCharacterType.ON;
            RenvolioCharType[0x95] = BidiCharacterType.ON;
            RenvolioCharType[150] = BidiCharacterType.ES;
            RenvolioCharType[0x97] = BidiCharacterType.ES;
            RenvolioCharType[0x98] = BidiCharacterType.R;
            RenvolioCharType[0x99] = BidiCharacterType.ON;
            RenvolioCharType[0x9A] = BidiCharacterType.R;
            RenvolioCharType[0x9B] = BidiCharacterType.ON;
            RenvolioCharType[0x9C] = BidiCharacterType.L;
            RenvolioCharType[0x9D] = BidiCharacterType.ON;
            RenvolioCharType[0x9E] = BidiCharacterType.ON;
            RenvolioCharType[0x9F] = BidiCharacterType.R;
            RenvolioCharType[160] = BidiCharacterType.CS;
            RenvolioCharType[0xA1] = BidiCharacterType.CS;
            RenvolioCharType[0xA2] = BidiCharacterType.ET;
            RenvolioCharType[0xA3] = BidiCharacterType.ET;
            RenvolioCharType[0xA4] = BidiCharacterType.ET;
            RenvolioCharType[0xA5] = BidiCharacterType.ON;
            RenvolioCharType[0xA6] = BidiCharacterType.ON;
            RenvolioCharType[0xA7] = BidiCharacterType.ON;
            RenvolioCharType[0xA8] = BidiCharacterType.ON;
            RenvolioCharType[0xA9] = BidiCharacterType.ON;
            RenvolioCharType[170] = BidiCharacterType.R;
            RenvolioCharType[0xAB] = BidiCharacterType.ON;
            RenvolioCharType[0xAC] = BidiCharacterType.ON;
            RenvolioCharType[0xAD] = BidiCharacterType.ON;
            RenvolioCharType[0xAE] = BidiCharacterType.ON;
            RenvolioCharType[0xAF] = BidiCharacterType.ON;
            RenvolioCharType[0xB0] = BidiCharacterType.ET;
            RenvolioCharType[0xB1] = BidiCharacterType.AN;
            RenvolioCharType[0xB2] = BidiCharacterType.ON;
            RenvolioCharType[0xB3] = BidiCharacterType.ON;
            RenvolioCharType[180] = BidiCharacterType.ON;
            RenvolioCharType[0xB5] = BidiCharacterType.ON;
            RenvolioCharType[0xB6] = BidiCharacterType.ON;
            RenvolioCharType[0xB7] = BidiCharacterType.ON;
            RenvolioCharType[0xB8] = BidiCharacterType.ON;
            RenvolioCharType[0xB9] = BidiCharacterType.AN;
            RenvolioCharType[0xBA] = BidiCharacterType.ON;
            RenvolioCharType[0xBB] = BidiCharacterType.ON;
            RenvolioCharType[0xBC] = BidiCharacterType.ON;
            RenvolioCharType[0xBD] = BidiCharacterType.ON;
            RenvolioCharType[190] = BidiCharacterType.ON;
            RenvolioCharType[0xBF] = BidiCharacterType.R;
            // 192 is 0xC0, so 0xC0–0xD6 are R, with 0xD7 set separately to ON.
            for (int index = 192; index < 0xD7; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.R;
            }
            RenvolioCharType[0xD7] = BidiCharacterType.ON;
            for (int index = 0xD8; index < 0xE0; index++)
            {
                RenvolioCharType[index] = BidiCharacterType.R;
            }
            // From 0xE0 upward each byte is assigned one by one, switching between L, R and ON
            // rather than following a range.
            RenvolioCharType[0xE0] = BidiCharacterType.L;
            RenvolioCharType[0xE1] = BidiCharacterType.R;
            RenvolioCharType[0xE2] = BidiCharacterType.L;
            RenvolioCharType[0xE3] = BidiCharacterType.R;
            RenvolioCharType[0xE4] = BidiCharacterType.R;
            RenvolioCharType[0xE5] = BidiCharacterType.R;
            RenvolioCharType[230] = BidiCharacterType.R;
            RenvolioCharType[0xE7] = BidiCharacterType.L;
            RenvolioCharType[0xE8] = BidiCharacterType.L;
            RenvolioCharType[0xE9] = BidiCharacterType.L;
            RenvolioCharType[0xEA] = BidiCharacterType.L;
            RenvolioCharType[0xEB] = BidiCharacterType.L;
            RenvolioCharType[0xEC] = BidiCharacterType.R;
            RenvolioCharType[0xED] = BidiCharacterType.R;
            RenvolioCharType[0xEE] = BidiCharacterType.L;
            RenvolioCharType[0xEF] = BidiCharacterType.L;
            RenvolioCharType[240] = BidiCharacterType.R;
            RenvolioCharType[0xF1] = BidiCharacterType.R;
            RenvolioCharType[0xF2] = BidiCharacterType.R;
            RenvolioCharType[0xF3] = BidiCharacterType.R;
            RenvolioCharType[0xF4] = BidiCharacterType.L;
            RenvolioCharType[0xF5] = BidiCharacterType.R;
            RenvolioCharType[0xF6] = BidiCharacterType.R;
            RenvolioCharType[0xF7] = BidiCharacterType.ON;
            RenvolioCharType[0xF8] = BidiCharacterType.R;
            RenvolioCharType[0xF9] = BidiCharacterType.L;
            RenvolioCharType[250] = BidiCharacterType.R;
            RenvolioCharType[0xFB] = BidiCharacterType.L;
            RenvolioCharType[0xFC] = BidiCharacterType.L;
            RenvolioCharType[0xFD] = BidiCharacterType.ON;
            RenvolioCharType[0xFE] = BidiCharacterType.ON;
            RenvolioCharType[0xFF] = BidiCharacterType.R;
            
			
		}

		/// <summary>
		/// These buffers are per-thread static state. They are reallocated on every call, so
		/// conversions on different threads do not overwrite each other.
		/// </summary>
		[ThreadStatic]
		static ushort[] unicode_byte_array;
		[ThreadStatic]
		static byte[] renvolio_byte_array;

        /// <summary>
        /// This array is public and is replaced on each conversion, so it always holds the bidi
        /// types of the most recent string converted on the current thread.
        /// </summary>
        [ThreadStatic]
        public static BidiCharacterType[] bidi_character_type;

		public static string UnicodeStringToRenvolio(string unicode_str)
		{
			// All three buffers have one slot per input char, so the output has exactly one byte
			// per char.
			unicode_byte_array = new ushort[unicode_str.Length];
			renvolio_byte_array = new byte[unicode_str.Length];
			bidi_character_type = new BidiCharacterType[unicode_str.Length];
			SetBidiCharacterTypeArray();
			byte temp;
			for (int i = 0; i < unicode_str.Length; i++)
			{
				
				// The digit table is tried first; a zero result means "not mapped", and the char
				// is then encoded alone with code page 1256, keeping only the first byte. Example:
				// char 1779 maps to byte 131, and RenvolioCharType[131] (0x83, inside the
				// 0x80–0x89 loop) gives AN.
				unicode_byte_array[i] = unicode_str[i];
				temp = UnicodeCharToRenvolioChar(unicode_byte_array[i]);
				if (temp != 0)
					renvolio_byte_array[i] = temp;
				else
					renvolio_byte_array[i] = Encoding.GetEncoding(1256).GetBytes(unicode_str[i].ToString())[0];
				// The bidi type is looked up only after the final byte is chosen, so it reflects
				// the digit mapping when one applies.
				bidi_character_type[i] = RenvolioCharType[renvolio_byte_array[i]];

			}

			// The bytes are decoded back with code page 1256, so the caller receives a string
			// rather than raw bytes.
			return Encoding.GetEncoding(1256).GetString(renvolio_byte_array);
		}


		/// <summary>
		/// Does the reverse conversion: each char is encoded to its code page 1256 byte, typed by
		/// the table, then mapped to a digit code point if the byte is one of the ten. For any
		/// other byte, the original char is kept, not the decoded byte. Example: byte 185 becomes
		/// 1776 and is typed AN (0xB9).
		/// </summary>
		public static string RenvolioStringToUnicode(string renvolio_str)
		{
			string ret_string = "";
			unicode_byte_array = new ushort[renvolio_str.Length];
			renvolio_byte_array = new byte[renvolio_str.Length];
			SetBidiCharacterTypeArray();
			bidi_character_type = new BidiCharacterType[renvolio_str.Length];

			ushort temp;
			for (int i = 0; i < renvolio_str.Length; i++)
			{
				renvolio_byte_array[i] = Encoding.GetEncoding(1256).GetBytes(renvolio_str[i].ToString())[0];
				bidi_character_type[i] = RenvolioCharType[renvolio_byte_array[i]];
				temp = RenvolioCharToUnicodeChar(renvolio_byte_array[i]);
				if (temp != 0)
					unicode_byte_array[i] = temp;
				else
					unicode_byte_array[i] = renvolio_str[i];
				// Characters are appended one at a time, so the result always has the same length
				// as the input.
				ret_string += (char)unicode_byte_array[i];
			}
			return ret_string;
		}


		/// <summary>
		/// Builds a fresh type array for the given bytes from the shared table without touching the
		/// per-thread buffers.
		/// </summary>
		private static BidiCharacterType[] GetBidiCharacterType(byte[] array)
		{
			BidiCharacterType[] ret_array = new BidiCharacterType[array.Length];
			SetBidiCharacterTypeArray();

			for (int i = 0; i < array.Length; i++)
			{
                
				ret_array[i] = RenvolioCharType[array[i]];
			}
			return ret_array;
		}



		/// <summary>
		/// Maps the byte values 185, 177 and 130–137 to the consecutive code points 1776–1785. Zero
		/// is returned for every other byte, and callers treat zero as "keep the char as it was".
		/// </summary>
		private static ushort RenvolioCharToUnicodeChar(byte _b)
		{
			switch (_b)
			{
				case 185:
					return (ushort)1776;
				case 177:
					return (ushort)1777;
				case 130:
					return (ushort)1778;
				case 131:
					return (ushort)1779;
				case 132:
					return (ushort)1780;
				case 133:
					return (ushort)1781;
				case 134:
					return (ushort)1782;
				case 135:
					return (ushort)1783;
				case 136:
					return (ushort)1784;
				case 137:
					return (ushort)1785;
				default:
					return (ushort)0;
			}
		}

		/// <summary>
		/// This is the exact inverse of RenvolioCharToUnicodeChar. The two switch tables must be kept
		/// in sync.
		/// </summary>
		private static byte UnicodeCharToRenvolioChar(ushort _b)
		{
			switch (_b)
			{
				case 1776:
					return (byte)185;
				case 1777:
					return (byte)177;
				case 1778:
					return (byte)130;
				case 1779:
					return (byte)131;
				case 1780:
					return (byte)132;
				case 1781:
					return (byte)133;
				case 1782:
					return (byte)134;
				case 1783:
					return (byte)135;
				case 1784:
					return (byte)136;
				case 1785:
					return (byte)137;
				default:
					return (byte)0;
			}
		}

	}


	public static class Direction
	{
		/// <summary>
		/// Returns null or empty input as is. Otherwise each line is reversed and converted to
		/// Unicode, then passed in order through StepOne, StepTwo, StepThree,
		/// CalculateEmbeddingLevel and ReOrdering. The reordered lines are then rejoined.
		/// </summary>
		public static string GetRTLString(string renvolio_string)
		{
            if (string.IsNullOrEmpty(renvolio_string))
                return renvolio_string;

            List<string> RenvolioLines = new List<string>();
            List<string> UnicodeLines = new List<string>();

            // Only Environment.NewLine splits lines, so other line breaks stay inside a line.
            // StringSplitOptions.None keeps empty lines, so "a", "" and "b" come back joined by
            // two separators.
            if (renvolio_string.IndexOf(Environment.NewLine) == -1)
                RenvolioLines.Add(renvolio_string);
            else
                RenvolioLines.AddRange(renvolio_string.Split(new string[] { Environment.NewLine }, StringSplitOptions.None));

	        string UnicodeString = "";
			for (int k = 0; k < RenvolioLines.Count; k++)
			{
                // A separator is added before every line but the first, so the output has no
                // trailing newline and the same line count as the input.
                if (k > 0)
                    UnicodeLines.Add(Environment.NewLine);
				ArrayList ret_array  = new ArrayList();
                // Each line is reversed char by char before conversion, so the direction passes
                // work on the reversed sequence.
                string TempString = TadbirDirectionHelper.ReverseString(RenvolioLines[k]);
                UnicodeString = TadbirDirectionCodePage.RenvolioStringToUnicode(TempString);

                // Each step takes the array returned by the one before, so the order of these four
                // calls must stay as it is.
                CharData[] char_data_info = TadbirDirectionHelper.StepOne_CalculateTextDataInfo(UnicodeString);
                char_data_info = TadbirDirectionHelper.StepTwo_CalculateTextDataInfo(char_data_info);
                char_data_info = TadbirDirectionHelper.StepThree_CalculateTextDataInfo(char_data_info);
                char_data_info = TadbirDirectionHelper.CalculateEmbeddingLevel(char_data_info);
			    
			    // The reordered items are concatenated with string +=, which uses each element's
			    // string form.
			    ret_array = TadbirDirectionHelper.ReOrdering(char_data_info);
			    
			    UnicodeString = "";
			    for (int i = 0; i < ret_array.Count; i++)
				{
					UnicodeString += ret_array[i];
				}
                UnicodeLines.Add(UnicodeString);
			}

            UnicodeString = "";
            for (int k = 0; k < UnicodeLines.Count; k++)
            {
                UnicodeString += UnicodeLines[k];
            }
 			// Arabic yeh is replaced with Persian yeh across the whole joined result, after
 			// reordering; GetLTRString does no such replacement.
 			UnicodeString = UnicodeString.Replace('ي', 'ی');
			return UnicodeString;

		}




		/// <summary>
		/// Mirrors GetRTLString in the other direction. Each line is reversed and encoded with
		/// UnicodeStringToRenvolio, so the passes see the code page 1256 string. The same four
		/// steps and the reordering then run before the lines are rejoined.
		/// </summary>
		public static string GetLTRString(string unicode_string)
		{
            if (string.IsNullOrEmpty(unicode_string))
                return unicode_string;

            List<string> UnicodeLines = new List<string>();
            List<string> RenvolioLines = new List<string>();

            // Splitting follows the same rules as GetRTLString: only Environment.NewLine separates
            // lines, and empty lines are kept.
            if (unicode_string.IndexOf(Environment.NewLine) == -1)
                UnicodeLines.Add(unicode_string);
            else
                UnicodeLines.AddRange(unicode_string.Split(new string[] { Environment.NewLine }, StringSplitOptions.None));

			string RenvolioString = "";
            for (int k = 0; k < UnicodeLines.Count; k++)
			{
                // Separators go between lines only, so joining below restores the original line
                // structure.
                if (k > 0)
                    RenvolioLines.Add(Environment.NewLine);
				ArrayList ret_array  = new ArrayList();
                string TempString = TadbirDirectionHelper.ReverseString(UnicodeLines[k]);                
                RenvolioString = TadbirDirectionCodePage.UnicodeStringToRenvolio(TempString);

                // The input to the passes is the converted string, so its bidi types come from the
                // byte table rather than from the original Unicode chars.
                CharData[] char_data_info = TadbirDirectionHelper.StepOne_CalculateTextDataInfo(RenvolioString);
                char_data_info = TadbirDirectionHelper.StepTwo_CalculateTextDataInfo(char_data_info);
                char_data_info = TadbirDirectionHelper.StepThree_CalculateTextDataInfo(char_data_info);

                char_data_info = TadbirDirectionHelper.CalculateEmbeddingLevel(char_data_info);

                ret_array = TadbirDirectionHelper.ReOrdering(char_data_info);

                RenvolioString = "";
                for (int i = 0; i < ret_array.Count; i++)
                {
                    RenvolioString += ret_array[i];
                }

                RenvolioLines.Add(RenvolioString);
            }

            // The lines and the separators between them are concatenated in order into the final
            // string.
            RenvolioString = "";
            for (int i = 0; i < RenvolioLines.Count; i++)
            {

                RenvolioString += RenvolioLines[i];
            }



			return RenvolioString;
		}
	}



	
}
