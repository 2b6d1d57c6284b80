using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace ns_wpf_ex
{
	/// <summary>
	/// A text box whose owner can add items to its context menu when it opens.
	/// </summary>
	public class TextBoxEx : TextBox
	{
		/// <summary>
		/// Called with the box and its new context menu (copy, cut, paste) before it shows.
		/// </summary>
		public Action<TextBoxEx, ContextMenu> f_supply_menu;

		protected override void OnContextMenuOpening(ContextMenuEventArgs e)
		{
			if (f_supply_menu != null)
			{
				var cm = new ContextMenu { PlacementTarget = this };
				foreach (var c in new[] { ApplicationCommands.Cut, ApplicationCommands.Copy, ApplicationCommands.Paste })
				{
					cm.Items.Add(new MenuItem { Command = c, CommandTarget = this });
				}
				f_supply_menu(this, cm);
				ContextMenu = cm;
			}
			base.OnContextMenuOpening(e);
		}
	}

	/// <summary>
	/// A check box that raises CheckedChanged whenever it is checked or unchecked.
	/// </summary>
	public class CheckBoxEx : CheckBox
	{
		public event RoutedEventHandler CheckedChanged;

		protected override void OnChecked(RoutedEventArgs e)
		{
			base.OnChecked(e);
			CheckedChanged?.Invoke(this, e);
		}

		protected override void OnUnchecked(RoutedEventArgs e)
		{
			base.OnUnchecked(e);
			CheckedChanged?.Invoke(this, e);
		}
	}

	public class LabelEx : Label
	{
	}

	public class ButtonEx : Button
	{
	}

	/// <summary>
	/// Binds a bool the other way round, in both directions.
	/// </summary>
	public class InverseBooleanConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !(bool)value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return !(bool)value;
		}
	}
}
