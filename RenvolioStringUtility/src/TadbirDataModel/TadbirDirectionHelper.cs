using System;
using System.Collections;

namespace TadbirDataModel
{
	/// <summary>
	/// Bidi classes of the legacy code page table (TadbirDirectionCodePage).
	/// </summary>
	public enum BidiCharacterType
	{
		L,	// left-to-right letter
		R,	// right-to-left letter
		EN,	// European digit
		ES,	// European separator
		ET,	// European terminator
		AN,	// Arabic (Persian) digit
		CS,	// common separator
		WS,	// white space
		ON	// other neutral
	}

	/// <summary>
	/// One character of a line with its class as the steps resolve it and its level.
	/// </summary>
	class CharData
	{
		public char Char;
		public BidiCharacterType Type;
		public int Level;
	}

	/// <summary>
	/// The reordering steps Direction runs on each line. The line is always right-to-left (level 1);
	/// left-to-right letters and both kinds of digits get level 2, and ReOrdering reverses each run
	/// of level 2 back, because the line itself has already been reversed.
	/// </summary>
	static class TadbirDirectionHelper
	{
		public static string ReverseString(string line)
		{
			char[] chars = line.ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}

		/// <summary>
		/// Pairs char i with the class TadbirDirectionCodePage recorded for byte i of the string it
		/// has just converted.
		/// </summary>
		public static CharData[] StepOne_CalculateTextDataInfo(string s)
		{
			CharData[] data = new CharData[s.Length];
			for (int i = 0; i < s.Length; i++)
			{
				data[i] = new CharData();
				data[i].Char = s[i];
				data[i].Type = TadbirDirectionCodePage.bidi_character_type[i];
			}
			return data;
		}

		/// <summary>
		/// Weak classes: a single separator between two digits joins them, terminators next to
		/// European digits join them, and other separators and terminators become neutral.
		/// </summary>
		public static CharData[] StepTwo_CalculateTextDataInfo(CharData[] data)
		{
			for (int i = 1; i < data.Length - 1; i++)
			{
				BidiCharacterType prev = data[i - 1].Type, next = data[i + 1].Type;
				if (data[i].Type == BidiCharacterType.ES && prev == BidiCharacterType.EN && next == BidiCharacterType.EN)
					data[i].Type = BidiCharacterType.EN;
				else if (data[i].Type == BidiCharacterType.CS && prev == next && (prev == BidiCharacterType.EN || prev == BidiCharacterType.AN))
					data[i].Type = prev;
			}
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i].Type != BidiCharacterType.ET)
					continue;
				int end = i;
				while (end < data.Length && data[end].Type == BidiCharacterType.ET)
					end++;
				if ((i > 0 && data[i - 1].Type == BidiCharacterType.EN) || (end < data.Length && data[end].Type == BidiCharacterType.EN))
					for (int j = i; j < end; j++)
						data[j].Type = BidiCharacterType.EN;
				i = end - 1;
			}
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i].Type == BidiCharacterType.ES || data[i].Type == BidiCharacterType.ET || data[i].Type == BidiCharacterType.CS)
					data[i].Type = BidiCharacterType.ON;
			}
			return data;
		}

		/// <summary>
		/// Neutrals: a run of white space and other neutrals between two left-to-right characters
		/// (Latin letters and European digits) joins their run; any other run is right-to-left, as
		/// are the line's ends.
		/// </summary>
		public static CharData[] StepThree_CalculateTextDataInfo(CharData[] data)
		{
			for (int i = 0; i < data.Length; i++)
			{
				if (!IsNeutral(data[i].Type))
					continue;
				int end = i;
				while (end < data.Length && IsNeutral(data[end].Type))
					end++;
				BidiCharacterType before = i > 0 ? StrongDirection(data[i - 1].Type) : BidiCharacterType.R;
				BidiCharacterType after = end < data.Length ? StrongDirection(data[end].Type) : BidiCharacterType.R;
				BidiCharacterType resolved = before == after ? before : BidiCharacterType.R;
				for (int j = i; j < end; j++)
					data[j].Type = resolved;
				i = end - 1;
			}
			return data;
		}

		public static CharData[] CalculateEmbeddingLevel(CharData[] data)
		{
			for (int i = 0; i < data.Length; i++)
				data[i].Level = data[i].Type == BidiCharacterType.R ? 1 : 2;
			return data;
		}

		/// <summary>
		/// Puts each run of level 2 back in its original order; the rest stays as it is.
		/// </summary>
		public static ArrayList ReOrdering(CharData[] data)
		{
			ArrayList ret = new ArrayList(data.Length);
			for (int i = 0; i < data.Length; i++)
			{
				if (data[i].Level == 1)
				{
					ret.Add(data[i].Char);
					continue;
				}
				int end = i;
				while (end < data.Length && data[end].Level == 2)
					end++;
				for (int j = end - 1; j >= i; j--)
					ret.Add(data[j].Char);
				i = end - 1;
			}
			return ret;
		}

		static bool IsNeutral(BidiCharacterType type)
		{
			return type == BidiCharacterType.WS || type == BidiCharacterType.ON;
		}

		static BidiCharacterType StrongDirection(BidiCharacterType type)
		{
			return type == BidiCharacterType.L || type == BidiCharacterType.EN ? BidiCharacterType.L : BidiCharacterType.R;
		}
	}
}
