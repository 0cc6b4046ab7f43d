using System;
using System.Text.RegularExpressions;
using MoonSharp.Interpreter;

namespace TALDEZA.LanviNixComponents
{
	/// <summary>
	/// Reads a plug-in, which is Lua source that assigns a PluginInfo table near its top.
	/// </summary>
	public static class Plugin
	{
		/// <summary>
		/// Evaluates only the PluginInfo table constructor, in a script with no modules, so none of
		/// the plug-in's own code runs. Throws when the text has no such table.
		/// </summary>
		public static PluginInfo GetInfo(string text)
		{
			Match match = Regex.Match(text, @"^[ \t]*PluginInfo\s*=\s*\{", RegexOptions.Multiline);
			if (!match.Success)
			{
				throw new FormatException("The plug-in has no PluginInfo table.");
			}
			int start = match.Index + match.Length - 1;
			string constructor = text.Substring(start, TableEnd(text, start) - start + 1);
			Table table = new Script(CoreModules.None).DoString("return " + constructor).Table;
			return new PluginInfo
			{
				Name = table.Get("Name").CastToString(),
				Version = table.Get("Version").CastToString(),
				Id = table.Get("Id").CastToString(),
				Description = table.Get("Description").CastToString(),
			};
		}

		/// <summary>
		/// Index of the brace that closes the table opened at start, passing over braces inside
		/// strings and comments.
		/// </summary>
		private static int TableEnd(string text, int start)
		{
			int depth = 0;
			for (int i = start; i >= 0 && i < text.Length; i++)
			{
				char c = text[i];
				if (c == '"' || c == '\'')
				{
					for (i++; i < text.Length && text[i] != c; i++)
					{
						if (text[i] == '\\')
							i++;
					}
				}
				else if (string.CompareOrdinal(text, i, "--", 0, 2) == 0)
				{
					i = string.CompareOrdinal(text, i + 2, "[[", 0, 2) == 0 ? LongBracketEnd(text, i + 4) : text.IndexOf('\n', i);
				}
				else if (string.CompareOrdinal(text, i, "[[", 0, 2) == 0)
				{
					i = LongBracketEnd(text, i + 2);
				}
				else if (c == '{')
				{
					depth++;
				}
				else if (c == '}' && --depth == 0)
				{
					return i;
				}
			}
			throw new FormatException("The plug-in's PluginInfo table is not closed.");
		}

		/// <summary>
		/// Index of the last character of the "]]" that closes a long string or comment, or -1.
		/// </summary>
		private static int LongBracketEnd(string text, int from)
		{
			int close = text.IndexOf("]]", from, StringComparison.Ordinal);
			return close < 0 ? -1 : close + 1;
		}
	}
}
