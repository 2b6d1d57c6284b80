/*
 * Four small WPF dialogs, each laid out by ts_wpf_tools.form. The login dialog offers a given list
 * of Sachbearbeiter and takes a typed password; the caller compares them. The password dialog
 * holds its OK close until both entries match. The record dialog binds one text box per named
 * field to a row wrapper around a record. The calculator evaluates an expression with
 * DataTable.Compute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ns_clarion;
using ns_tools;
using ns_wpf_db;
using ns_wpf_ex;

namespace ns_wt20
{
	/// <summary>
	/// Login: a Sachbearbeiter of the list and the password.
	/// </summary>
	public class frm_login : WindowEx
	{
		readonly ComboBox cbx_sabe = new ComboBox { Margin = new Thickness(2), DisplayMemberPath = "name" };
		readonly PasswordBox edt_password = new PasswordBox { Margin = new Thickness(2) };

		/// <summary>
		/// This is null when no item is selected, because the `as` cast yields null; callers must
		/// check before reading the password.
		/// </summary>
		public to_sachbearbeiter selected => cbx_sabe.SelectedItem as to_sachbearbeiter;
		public string password => edt_password.Password;

		public frm_login(List<to_sachbearbeiter> l)
		{
			cbx_sabe.ItemsSource = l;
			cbx_sabe.SelectedIndex = 0;
			ts_wpf_tools.form(this, "Anmelden", ("Sachbearbeiter", cbx_sabe), ("Kennwort", edt_password));
		}
	}

	/// <summary>
	/// A new password, given twice; OK only when both agree.
	/// </summary>
	public class frm_password : WindowEx
	{
		readonly PasswordBox edt_new = new PasswordBox { Margin = new Thickness(2) };
		readonly PasswordBox edt_repeat = new PasswordBox { Margin = new Thickness(2) };

		public string password => edt_new.Password;

		public frm_password()
		{
			ts_wpf_tools.form(this, "Kennwort ändern", ("Neues Kennwort", edt_new), ("Wiederholen", edt_repeat));
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// The check runs only when the dialog closes with DialogResult true, so Cancel always
			// closes. On a mismatch, cancelling the close keeps the dialog open for another try.
			if (DialogResult == true && edt_new.Password != edt_repeat.Password)
			{
				ts_ui_tools.msg_box("Die Kennwörter sind verschieden.", Title, "O");
				e.Cancel = true;
			}
			base.OnClosing(e);
		}
	}

	/// <summary>
	/// Some fields of one record as text, by their heads.
	/// </summary>
	public class frm_record : WindowEx
	{
		public frm_record(to_db_ rec, string title, params string[] a_field)
		{
			var row = new to_dbt_row(rec);
			var rows = new List<(string, UIElement)>();
			foreach (var f in a_field)
			{
				var edt = new TextBoxEx { Margin = new Thickness(2) };
				// The path "[field]" binds through the row's indexer. ValidatesOnExceptions turns
				// an exception thrown while writing a value into a validation error on the box
				// instead of letting it escape.
				edt.SetBinding(TextBox.TextProperty, new Binding("[" + f + "]") { Source = row, ValidatesOnExceptions = true });
				// The label is the field's "head" property when it is a string; otherwise it falls
				// back to the field name itself.
				rows.Add((rec.prop().l_field_prop[f].GetValueOrNull("head") as string ?? f, edt));
			}
			ts_wpf_tools.form(this, title, rows.ToArray());
		}
	}

	/// <summary>
	/// A small calculator: an expression and its result.
	/// </summary>
	public class frm_calc : WindowEx
	{
		readonly TextBoxEx edt_expression = new TextBoxEx { Margin = new Thickness(2) };
		readonly LabelEx lbl_result = new LabelEx();

		public frm_calc()
		{
			var calc = new ButtonEx { Content = "=", IsDefault = true, MinWidth = 40, Margin = new Thickness(2) };
			calc.Click += (s, e) =>
			{
				try
				{
					// Compute evaluates the text as a DataColumn expression with an empty filter,
					// so "2*(3+4)" shows 14. A syntax or evaluation error shows its message in the
					// label instead.
					lbl_result.Content = Convert.ToString(new DataTable().Compute(edt_expression.Text, ""));
				}
				catch (Exception ex)
				{
					lbl_result.Content = ex.Message;
				}
			};
			var panel = new DockPanel { Margin = new Thickness(8), Width = 320 };
			DockPanel.SetDock(calc, Dock.Right);
			DockPanel.SetDock(lbl_result, Dock.Bottom);
			// The button and the label are added before the edit box because DockPanel fills the
			// remaining space with its last child. The expression box therefore takes the width
			// left beside the button.
			panel.Children.Add(calc);
			panel.Children.Add(lbl_result);
			panel.Children.Add(edt_expression);
			Title = "Taschenrechner";
			Content = panel;
			SizeToContent = SizeToContent.WidthAndHeight;
		}
	}
}
