using System.IO;
using System.Text;

namespace ns_tools
{
	public static partial class ts_tools
	{
		static Encoding file_encoding(bool utf8)
		{
			return utf8 ? new UTF8Encoding(false) : Encoding.GetEncoding(1252);
		}

		/// <summary>
		/// The text of a file: utf8 reads UTF-8, else code page 1252 like the INI files. A byte-order
		/// mark is taken as the encoding it names and never comes back as text.
		/// </summary>
		public static string file_read_all_text(string path, bool utf8)
		{
			return File.ReadAllText(path, file_encoding(utf8));
		}

		/// <summary>
		/// Writes the text as UTF-8 without a byte-order mark, or, without utf8, in code page 1252.
		/// </summary>
		public static void file_write_all_text(string path, string text, bool utf8)
		{
			File.WriteAllText(path, text, file_encoding(utf8));
		}
	}
}
