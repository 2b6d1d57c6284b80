/*
 * Edits a program key object bound as the window's DataContext, and loads it from or saves it to
 * JSON files with a .key extension. A status label is recomputed from the ablauf flag and
 * ablaufdatum whenever either control changes. Loading parses the file into a dictionary and
 * passes it to the key object, which fills its own fields. Saving first stamps the current
 * sachbearbeiter and time, then writes the key's dictionary form as indented JSON. After either
 * operation the DataContext is reset so the bindings show the current values, and any exception is
 * shown in an exception box.
 */
using ns_clarion;
using ns_tools;
using ns_wpf_db;
using ns_wpf_ex;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using ns_wt_calc;


using ns_wt20;

using fastJSON;
using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;

namespace ns_wt20_app
{
    /// <summary>
    /// Interaktionslogik für frm_key.xaml
    /// </summary>
    public partial class frm_program_key : WindowEx
    {
        /// <summary>
        /// Defaults for a new key: DBT is off, ablauf is on, and ablaufdatum is the moment the
        /// window is created. The label is not computed here, so it keeps its XAML content until
        /// either control fires its event.
        /// </summary>
        to_program_key program_key = new to_program_key()
        {
            file_id = key_file_id,
            made_by = ts_wt_main.sachbearbeiter.name_short,
            made_on = DateTime.Now,
            allow_dbt = false,
            ablauf = true,
            ablaufdatum = DateTime.Now

        };

        public frm_program_key()
        {
            InitializeComponent();
            DataContext = program_key;
            // Both handlers only recompute the label, and check_values reads program_key rather
            // than the controls.
            edt_ablauf.SelectedDateChanged += ablaufdatum_changed;
            chk_ablauf.CheckedChanged += ablauf_changed;
        }

        private void check_values()
        {
            // ablauf false gives unlimited validity. Otherwise the full date and time is compared
            // with now, so a date picked as today (midnight) already counts as past.
            edt_comment.Content = !program_key.ablauf ? "Unbegrenzte Gültigkeit" : program_key.ablaufdatum < DateTime.Now ? "Die Gültigkeit liegt in der Vergangenheit" : "Zeitlich begrenzte Gültigkeit";
        }
        private void ablauf_changed(object sender, RoutedEventArgs e)
        {
            check_values();
        }
        private void ablaufdatum_changed(object sender, SelectionChangedEventArgs e)
        {
            check_values();
        }

        /// <summary>
        /// This value is also written into every new key's file_id.
        /// </summary>
        public const string key_file_id = "wt20-key";
        private const string DefaultExt = ".key";
        private const string Filter = "Schlüsseldateien (*.key)|*.key";
        // -----------------------------------------------------
        // load_key_Click
        // -----------------------------------------------------
        private void load_key_Click(object sender, RoutedEventArgs e)
        {
            // Configure open file dialog box
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.DefaultExt = DefaultExt;
            dlg.Filter = Filter;
            // Show open file dialog box
            bool? result = dlg.ShowDialog();
            // Process open file dialog box results
            if (result == true)
            {
                // Open document
                string filename = dlg.FileName;
                try
                {
                    // read file
                    string sub_content = ts_tools.file_read_all_text(filename, true);
                    // parse it
                    Dictionary<string, object> KeyDict = fastJSON.JSON.Parse(sub_content) as Dictionary<string, object>;
                    // The as cast yields null when the JSON's top level is not an object, and
                    // extract_dict then receives null.
                    program_key.extract_dict(KeyDict);
                    // refresh values
                    DataContext = null;
                    // program_key is the same instance, so clearing and reassigning the
                    // DataContext forces every binding to re-read its values.
                    DataContext = program_key;

                }
                catch (Exception ex)
                {
                    ts_ui_tools.exception_box(ex);
                }
            }
        }

        private void save_key_Click(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.SaveFileDialog();
            dlg.DefaultExt = DefaultExt;
            dlg.Filter = Filter;
            bool? result = dlg.ShowDialog();

            if (result == true)
            {
                string filename = dlg.FileName;

                try
                {
                    // This overwrites any loaded made_by and made_on, so the file records who
                    // saved it last and when.
                    program_key.made_by = ts_wt_main.sachbearbeiter.name_short;
                    program_key.made_on = DateTime.Now;

                    Dictionary<string, object> dict = program_key.as_dict();
                    string jsonContent = fastJSON.JSON.ToNiceJSON(dict);
                    ns_tools.ts_tools.file_write_all_text(filename, jsonContent, true);

                    DataContext = null;
                    DataContext = program_key;
                }
                catch (Exception ex)
                {
                    ns_tools.ts_ui_tools.exception_box(ex);
                }
            }

        }



        // -----------------------------------------------------
        // CheckBox Clicked
        // -----------------------------------------------------
        private void autocheck_Changed(object sender, RoutedEventArgs e)
        {
            // The shared helper handles the checkbox state.
            ns_wpf_ex.ts_wpf_tools.autocheck_Changed(sender, e);
        }




    }
}
