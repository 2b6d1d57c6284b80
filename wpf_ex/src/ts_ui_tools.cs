using System;
using System.Linq;
using System.Windows;

namespace ns_tools
{
	/// <summary>
	/// Message boxes; they need no window of the program, so they work during start-up too.
	/// </summary>
	public static class ts_ui_tools
	{
		/// <summary>
		/// Shows text with the buttons that the letters of buttons name (O OK, C Cancel, Y Yes,
		/// N No; null is OK); a '*' after a letter makes that button the default.
		/// </summary>
		public static MessageBoxResult msg_box(string text, string caption, string buttons)
		{
			var b = (buttons ?? "O").ToUpperInvariant();
			var kind = b.Contains('Y') ? (b.Contains('C') ? MessageBoxButton.YesNoCancel : MessageBoxButton.YesNo)
				: b.Contains('C') ? MessageBoxButton.OKCancel : MessageBoxButton.OK;
			int star = b.IndexOf('*');
			var def = star < 1 ? MessageBoxResult.None
				: b[star - 1] == 'Y' ? MessageBoxResult.Yes : b[star - 1] == 'N' ? MessageBoxResult.No
				: b[star - 1] == 'C' ? MessageBoxResult.Cancel : MessageBoxResult.OK;
			var owner = Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
			return owner == null
				? MessageBox.Show(text, caption ?? "", kind, MessageBoxImage.None, def)
				: MessageBox.Show(owner, text, caption ?? "", kind, MessageBoxImage.None, def);
		}

		/// <summary>
		/// Shows an exception, after a line that says what was being done.
		/// </summary>
		public static void exception_box(Exception ex, string text = "")
		{
			msg_box((string.IsNullOrEmpty(text) ? "" : text + "\r\n\r\n") + ex.Message + "\r\n\r\n" + ex, "Fehler", "O");
		}
	}
}
