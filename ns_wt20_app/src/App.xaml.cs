/*
 * Starts the application by reading a JSON key file beside the executable, ending the process if
 * it is missing, invalid or expired, and switching to a local database cache when the key forbids
 * database access. It then sets up global hooks, loads settings and creates a debug window that
 * the ODBC command hooks fill. It retries connection editing until the static databases load.
 * Finally it builds the main window with its menus and a docking layout holding the process list,
 * while the remaining handlers serve those menus and share state through ts_wt_main.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Threading;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Controls;
using Xceed.Wpf.AvalonDock.Layout;

using ns_clarion;

using ns_mat_classes;
using static ns_mat_classes.ts_matdb;

using Microsoft.Win32;

using ns_tools;
using static ns_tools.ts_tools;
using static ns_tools.ts_ui_tools;

using ns_wpf_ex;
using ns_wt20;


namespace ns_wt20_app
{
	/// <summary>
	/// Interaktionslogik für "App.xaml"
	/// </summary>
	public partial class App : Application
	{
		/// <summary>
		/// The key file must be read first because allow_dbt decides the database mode, and
		/// settings must load before debug_dbt is consulted. Key problems end the process through
		/// Environment.Exit(1). A cancelled connection dialog or a failed new_sabe ends it through
		/// Shutdown instead.
		/// </summary>
		public void App_Startup( object sender, StartupEventArgs e )
		{
			#region Schlüsseldatei

			// Schlüsseldatei lesen
			string[] parms = Environment.GetCommandLineArgs();
			// Element 0 of the command-line arguments is the program path, so the key file is the
			// executable's path with its extension replaced, e.g. wt20.exe becomes wt20.key in the
			// same folder.
			string key_fil = parms[0];
			key_fil = Path.ChangeExtension( key_fil, "key" );

			try
			{
				if (!File.Exists( key_fil ))
				{
					msg_box(
						"Schlüsseldatei nicht gefunden!\r\n"
						+ "Das Programm wird abgebrochen."
						+ "\r\n\r\n"
						+ key_fil,
						null,
						null );
					// Environment.Exit ends the process at once, so no later step runs without a
					// key file.
					Environment.Exit(1);
				}

				string json_string = file_read_all_text( key_fil, true );

				// The cast yields null when the JSON root is not an object.
				var dict = fastJSON.JSON.Parse( json_string ) as Dictionary<string, object>;

				ts_wt_main.program_key = create_object<to_program_key>( );
				ts_wt_main.program_key.extract_dict( dict );

				// file_id marks the JSON as a key for this program, so any other value rejects the
				// file even when it parses.
				if (ts_wt_main.program_key.file_id != "wt20-key")
				{
					msg_box(
						"Die Schlüsseldatei ist ungültig!\r\n" +
						"Das Programm wird abgebrochen.",
						null,
						null );
					Environment.Exit(1);
				}
			}
			catch (Exception ex)
			{
				// Any exception from reading, parsing or extracting the key is shown and ends the
				// process.
				exception_box(
					ex,
					"Beim Lesen der Schlüsseldatei..." +
					$"\r\nDas Programm wird abgebrochen." );
				Environment.Exit(1);
			}

			// The expiry date is compared only when the ablauf flag is set, so a key with the flag
			// cleared never expires.
			if (ts_wt_main.program_key.ablauf)
			{
				if (ts_wt_main.program_key.ablaufdatum < DateTime.Now )
				{
					msg_box(
						"Die Gültigkeitsdauer des Programm ist abgelaufen!\r\n" +
						"Das Programm wird abgebrochen.",
						null,
						null );
					Environment.Exit(1);
				}
			}

			// Without database access the static tables are served from a dbt_cache folder beside
			// the executable. Directory.CreateDirectory returns the existing folder when it
			// already exists, so repeated starts reuse it.
			if (!ts_wt_main.program_key.allow_dbt)
			{
				// do not allow database programs -> local db  only

				s_dbt_driver = "";

				dbt_is_local = true;

				constr = "";

				connection = null;

				string cache_dir = parms[0];
				cache_dir = Path.GetDirectoryName( cache_dir );

				n_cache_dir = Directory.CreateDirectory(
					Path.Combine(
						cache_dir,
						"dbt_cache" ) ).FullName;
			}

			#endregion

			// Installed as a delegate so ts_wt_main can obtain the version text without referring
			// to App.
			ts_wt_main.get_pgm_version = my_get_pgm_version;

			this.Resources[ "InverseBooleanConverter" ] = new ns_wpf_ex.InverseBooleanConverter();

			// json serializer für Dim-objekte

			fastJSON.JSON.RegisterCustomType( typeof( Dim ),
				_ => _.ToString(),
				s => Dim.parse( s )
			);

			ns_wpf_ex.ts_wpf_tools.set_frm_props = ts_wt_main.set_frm_props;

			// Catches exceptions that reach the AppDomain unhandled on any thread.
			AppDomain.CurrentDomain.UnhandledException +=
				ts_wt_main.global_exception_handler;

			WindowEx.f_global_modify_form += ts_wt_main.my_modify_form;

			ts_wt_main.show_splash( );

			// With explicit shutdown the application keeps running while the splash, connection
			// dialogs and other windows open and close before the main window exists. Shutdown is
			// therefore called explicitly in the failure paths and in frm_Closing.
			this.ShutdownMode = ShutdownMode.OnExplicitShutdown;

			ts_wt_main.settings = new to_settings( );

			// Stored settings replace the defaults of the new to_settings only when the program
			// ini has a settings entry; otherwise the defaults stay.
			object settings_obj =
				WindowEx.read_program_ini( null, "settings" );

			if (settings_obj != null)
				
				ts_wt_main.settings.extract_dict( settings_obj as Dictionary<string, object> );

			// A borderless, topmost window pinned to the top-left corner that shows database
			// operations. It is created in every case so the options dialog can show or hide it
			// later.
			ts_wt_main.frm_debug_dbt = new WindowEx( );

			ts_wt_main.frm_debug_dbt.SizeToContent = SizeToContent.WidthAndHeight;
			ts_wt_main.frm_debug_dbt.WindowStartupLocation = WindowStartupLocation.Manual;
			ts_wt_main.frm_debug_dbt.Topmost = true;
			ts_wt_main.frm_debug_dbt.Top = 0;
			ts_wt_main.frm_debug_dbt.Left = 0;
			ts_wt_main.frm_debug_dbt.WindowStyle = WindowStyle.None;

			StatusBar sb;

			sb = new StatusBar( );
			ts_wt_main.debug_sb_item = new StatusBarItem( );
			// When the key disallows database access, constr was cleared above, so this text ends
			// right after "via".
			ts_wt_main.debug_sb_item.Content =
				"Datenbankoperationen via " + ns_mat_classes.ts_matdb.constr;

			sb.Items.Add( ts_wt_main.debug_sb_item );

			ts_wt_main.frm_debug_dbt.Content = sb;

			if (ts_wt_main.settings.debug_dbt)

					ts_wt_main.frm_debug_dbt.Show( );
				else
				
					ts_wt_main.frm_debug_dbt.Hide( );



			// Runs before each ODBC command. When debug_dbt is on, the status item shows the
			// connection string (or ?? without a connection) followed by the command text, and
			// call_async is given the item that owns the update.
			ts_db_tools.f_pre_odbc_command = ( conn, str ) =>
			{
				if (ts_wt_main.settings.debug_dbt)

					ts_tools.call_async(
						ts_wt_main.debug_sb_item,
						( ) => ts_wt_main.debug_sb_item.Content = (conn?.ConnectionString ?? "??") + "\r\n" + str
					);
			};

			// Runs after each command. On success (ex null) the item is cleared; on failure it
			// shows connection, command and exception, so the last error stays visible until the
			// next command.
			ts_db_tools.f_post_odbc_command = ( conn, str, ex ) =>
			{
				if (ts_wt_main.settings.debug_dbt)

					ts_tools.call_async(
						ts_wt_main.debug_sb_item,
						( ) => ts_wt_main.debug_sb_item.Content =
							ex == null ?
						"" :
						( conn?.ConnectionString ?? "??" ) + "\r\n"
						+ str + "\r\n"
						+ "\r\n"
						+ ex
					);
			};



			// This is the first connection step before loading; the same dialog is opened again
			// with true after a failed load.
			ns_wt20.frm_connection.edit_connection( false );

			// Retries until the static databases load. Every failure except FileNotFoundException
			// is shown together with the names gathered so far in dbt_names, then the connection
			// dialog reopens, and any result other than OK shuts the application down.
			while (true)
			{
				string dbt_names = "";
				try
				{
					// load dbt statics
					ns_wt20.ts_wt_main.load_static_db( ref dbt_names );
					break;
				}
				catch (Exception ex)
				{
					if (!(ex is FileNotFoundException))
					{
						exception_box( ex, dbt_names );
					}
					ModalResult res = ns_wt20.frm_connection.edit_connection( true );

					if (res != ModalResult.OK)
					{
						Shutdown( );
						return;
					}
				}
			}

			// Each call names the index, price and description properties of one article
			// reference; to_kernrohr and to_material register two such triples each.
			ts_wt_main.set_artikel( to_venturi.static_prop, "art_idx", "price", "art_desc" );
			ts_wt_main.set_artikel( to_kernrohr.static_prop, "art_idx", "price", "art_desc" );
			ts_wt_main.set_artikel( to_kernrohr.static_prop, "arta_idx", "pricea", "arta_desc" );
			ts_wt_main.set_artikel( to_dbt_collector.static_prop, "art_idx", "price", "art_desc" );
			ts_wt_main.set_artikel( to_fitting.static_prop, "art_idx", "price", "art_desc" );
			ts_wt_main.set_artikel( to_material.static_prop, "lam_art_idx", "lam_price", "lam_art_desc" );
			ts_wt_main.set_artikel( to_material.static_prop, "rah_art_idx", "rah_price", "rah_art_desc" );

			ts_position.init( );

			// new_sabe must succeed before the main window is built; a false result shuts down
			// with exit code 1.
			if (!ts_wt_main.new_sabe( ))
			{
				Shutdown( 1 );
				return;
			}
			// init main frame


			ts_wt_main.frm_main = new WindowEx
			{
				Width = 600,
				Height = 400
			};
			ts_wt_main.frm_main.PersistentNamePrefix = "dock";
			ts_wt_main.frm_main.LocationPersistent = true;

			// The title reflects dbt_is_local, which is set above when the key disallows database
			// access.
			ts_wt_main.frm_main.Title =
				"WT20 "				+
				( dbt_is_local ?
				  "lokal" :
				  "im Netz" )		+ ", Version " +
				"3617M";

			// Row 0 (auto height) holds the menu and the logo, and row 1 (star) holds the docking
			// area. Children without Grid.SetRow stay in row 0.
			Grid gr_main = new Grid( );

			ts_wpf_tools.AddCol_Star( gr_main );
			ts_wpf_tools.AddRow_Auto( gr_main );
			ts_wpf_tools.AddRow_Star( gr_main );

			ts_wt_main.frm_main.Content = gr_main;

			Menu mainMenu = new Menu();

			MenuItem mnuFile = new MenuItem() { Header = "Datei" };
			// The print entry is rebuilt each time this menu opens; see mit_file_activated.
			mnuFile.SubmenuOpened += mit_file_activated;
			mainMenu.Items.Add(mnuFile);

			// Login and password change are offered only for a networked database, while changing
			// the login data is always offered.
			if (!dbt_is_local) {
				ts_wt_main.add_mnue(mnuFile,
					"Anmelden",
					mnue_login_Click );
			}

			ts_wt_main.mnue_change_login =
				ts_wt_main.add_mnue(mnuFile,
					"Anmeldedaten ändern",
					ts_wt_main.mnue_change_sabe_Click );

			if (!dbt_is_local)
				ts_wt_main.mnue_pwdchange = ts_wt_main.add_mnue(mnuFile,
					"Kennwort ändern",
					ts_wt_main.mnue_pwdchange_Click );

			// Choosing a database server is offered only when the key allows database access.
			if (ts_wt_main.program_key.allow_dbt)
				ts_wt_main.add_mnue(mnuFile,
					"Datenbankserver (Neustart folgt)",
					ts_wt_main.mnue_connection_Click);





			// Kept in ts_wt_main so mit_file_activated can refill it each time the menu opens.
			ts_wt_main.mit_print = new MenuItem( ) { Header = "Drucken" };

			mnuFile.Items.Add(ts_wt_main.mit_print);

			Separator s1 = new Separator();
			mnuFile.Items.Add(s1);

			ts_wt_main.add_mnue(mnuFile,
				"Beenden",
				mnue_close_Click);



			ts_wt_main.mnue_dbt = new MenuItem( ) { Header = "Datenbanken" };

			mainMenu.Items.Add( ts_wt_main.mnue_dbt );

			// The bool chooses the click handler: true calls dbt_edit with true, and false calls
			// it with false.
			add_mnu_dbt( "Materialien", to_material.static_prop, true );
			add_mnu_dbt( "Medien", to_medium.static_prop, true );
			add_mnu_dbt( "Kernrohre", to_kernrohr.static_prop, true );
			add_mnu_dbt( "Lamellenprägung+Raster", to_lamelle.static_prop, true );
			add_mnu_dbt( "Sammler", to_dbt_collector.static_prop, true );
			add_mnu_dbt( "Anschlußarten", to_fitting_kind.static_prop, true );
			add_mnu_dbt( "Anschlüsse", to_fitting.static_prop, true );
			add_mnu_dbt( "Lamellenprägung", to_dbt_fin_form.static_prop, true );
			add_mnu_dbt( "Beschichtungen", to_coating.static_prop, true );
			add_mnu_dbt( "Funktionen", to_dbt_functions.static_prop, true);
			add_mnu_dbt( "Tabellen", to_dbt_tables.static_prop, true);
			add_mnu_dbt( "2d-Tabellen", to_dbt_tables_2d.static_prop, true);
			add_mnu_dbt( "Zeichenketten", to_dbt_string.static_prop, true );
			add_mnu_dbt( "Baugrößen (Lager)", to_grlager.static_prop, false );
			add_mnu_dbt( "Baugrößen (Kopf)", to_grkopf.static_prop, false );
			add_mnu_dbt( "Baugrößen (Pos)", to_grpos.static_prop, false );
			add_mnu_dbt( "Schemata", to_wrg_schema.static_prop, false );
			add_mnu_dbt( "Fouling", to_fouling.static_prop, false );
			add_mnu_dbt( "Venturiverteiler", to_venturi.static_prop, false );
			add_mnu_dbt( "Skizzen", to_skizzen.static_prop, false );
			ts_wt_main.mnue_dbt_sabe =
			add_mnu_dbt( "Sachbearbeiter", to_sachbearbeiter.static_prop, false );
			add_mnu_dbt( "Fehler/Wünsche", to_dbt_todo.static_prop, false );

			MenuItem mnue_settings;

			mnue_settings = new MenuItem( ) { Header = "Einstellungen" };

			mainMenu.Items.Add( mnue_settings );

			ts_wt_main.add_mnue( mnue_settings, "Globale Optionen", mnue_settings_options_Click );
			ts_wt_main. mnu_calc_options =
			ts_wt_main.add_mnue( mnue_settings, "Optionen zur WT-Berechnung", mit_calc_options );
			ts_wt_main.add_mnue( mnue_settings, "CSV-Optionen (Export)", ts_wt_main.mnue_csv_options_Click );
			// Reloads the static tables through the parameterless overload, without the retry loop
			// used at startup.
			ts_wt_main.add_mnue( mnue_settings, "Statische Datenbanken neu laden",
				( s2, e2 ) => ts_wt_main.load_static_db( )
			);
			ts_wt_main.mnue_edit_file =
			ts_wt_main.add_mnue( mnue_settings, "Textdatei ansehen", mit_edit_file );
			ts_wt_main.mnue_wrg_schema =
			ts_wt_main.add_mnue( mnue_settings, "Schema/Zeichnung bearbeiten",
				( s2, e2 ) =>
				{
					// The editor is docked on the right only when get_schema(0) returns a schema,
					// and errors from create_sub are shown rather than propagated.
					sub_wrg ctl = new sub_wrg( );

					ctl.set_editmode( sub_wrg.tq_wrg_mode.design );

					var schema = ctl.get_schema( 0 );
					if (schema != null)
					{
						try
						{
							ctl.layout = ts_wt_main.create_sub(
								"frm_wrg2",
								"Schema/Zeichnung bearbeiten: " + schema.name,
								ctl,
								false,
								tq_dock.right
								);
						}
						catch (Exception ex)
						{
							exception_box( ex );
						}
					}
				}
			);

			ts_wt_main.add_mnue( mnue_settings,
				"Luftdruckverlust testen",
				( s2, e2 ) =>
				{
					// Opened as a non-modal topmost tool window, like the calculator below.
					frm_luft_dp frm = new frm_luft_dp( );

					frm.Topmost = true;
					frm.Show( );
				}
			);

			ts_wt_main.add_mnue( mnue_settings,
				"Taschenrechner",
				( s2, e2 ) =>
				{
					frm_calc frm = new frm_calc( );

					frm.Topmost = true;
					frm.Show( );
				}
			);

			ts_wt_main.mnue_program_key =
			ts_wt_main.add_mnue( mnue_settings,
				"Programmschlüssel",
				( s2, e2 ) =>
				{
					// Shown modally, unlike the two tool windows above.
					frm_program_key p = new frm_program_key( );
					p.Topmost = true;
					p.ShowModal( );
				}
			);

			ts_wt_main.add_mnue( mnue_settings,
				"Programmversion",
				( s2, e2 ) =>
					msg_box(
						"WT20 3617M",
						"Programmversion",
						"O*" )
				);

			gr_main.Children.Add( mainMenu );

			// Registers viewers by key so that values tagged skizze or svg are shown through
			// ts_wt_main, each value cast to string.
			ns_wpf_db.ts_dbt_tools.l_dbt_viewer[ "skizze" ] = ( value ) =>
			{
				string text = ( string )value;
				ts_wt_main.show_skizze( text );
			};

			ns_wpf_db.ts_dbt_tools.l_dbt_viewer[ "svg" ] = ( value ) =>
			{
				string markup = ( string )value;
				ts_wt_main.show_svg( markup );
			};


			// Right-aligned in row 0, so the logo shares the menu row.
			Image imageLogo = ts_wt_main.get_cybemex_img( );
			imageLogo.MaxHeight = 30.0;
			imageLogo.HorizontalAlignment = HorizontalAlignment.Right;
			gr_main.Children.Add( imageLogo );

			// dockingmanager

			Grid gr_dock = new Grid( );
			gr_main.Children.Add( gr_dock );

			// The docking area fills the star-sized row 1 below the menu.
			Grid.SetRow( gr_dock, 1 );

			ts_wt_main.docking_manager =
				new DockingManager( );

			// A NaN height means automatic sizing, so the docking manager takes the height of its
			// grid cell.
			ts_wt_main.docking_manager.Height = double.NaN;
			gr_dock.Children.Add( ts_wt_main.docking_manager );

			var root = new LayoutRoot( );

			ts_wt_main.docking_manager.Layout = root;

			// Add the required area
			var rootPanel = new LayoutPanel( );

			root.RootPanel = rootPanel;

			LayoutAnchorablePane leftPane = new LayoutAnchorablePane( );

			rootPanel.Children.Add( leftPane );

			// The process list opens a process on double click through show_vorgang0, and its
			// login filter is set before it is docked.
			ts_wt_main.sub_sel = new sub_vorgang_select( );

			ts_wt_main.sub_sel.on_dbl_click = ts_wt_main.show_vorgang0;

			ts_wt_main.set_login_filter( );

			var lavo = ts_wt_main.create_sub(
				"frm_vorgang_select",
				"Vorgänge",
				ts_wt_main.sub_sel,
				false,
				tq_dock.most );

			// The process list cannot be closed, so it stays in the main window.
			lavo.CanClose = false;

			ts_wt_main.frm_main.Closing += frm_Closing;

			// Every 100 ms refresh_focus_frames runs on the UI thread for as long as the
			// dispatcher runs; the timer is held only by this local.
			DispatcherTimer timer = new DispatcherTimer( );
			timer.Interval = new TimeSpan( 0, 0, 0, 0, 100 );
			timer.Tick += ts_wt_main.refresh_focus_frames;

			timer.Start( );

			ts_wt_main.update_sabe_vars( );

			ts_wt_main.frm_main.Show( );

			// Assigned after Show; mnue_close_Click and the options dialog reach the main window
			// through MainWindow.
			Current.MainWindow = ts_wt_main.frm_main;
		}

		/// <summary>
		/// Returns the assembly file name without extension plus the version suffix. CodeBase is a
		/// file URI, and GetFileNameWithoutExtension reduces it to the bare name, e.g. …/wt20.exe
		/// gives "wt20".
		/// </summary>
		static string my_get_pgm_version( )
		{
			return Path.GetFileNameWithoutExtension(
				Application.ResourceAssembly.CodeBase ) +
				" 3617M";
		}

		/// <summary>
		/// Because ShutdownMode is explicit, closing the main window ends the application only when
		/// try_close_all succeeds; otherwise the close is cancelled and the main window stays open.
		/// </summary>
		private void frm_Closing( object sender, System.ComponentModel.CancelEventArgs e )
		{
			if (ts_wt_main.try_close_all( ))
			{
				Shutdown( );
			}
			else
			{
				e.Cancel = true;
			}
		}



		private void App_DispatcherUnhandledException( object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e )
		{
			ts_ui_tools.exception_box( e.Exception, "Unbehandelter Fehler" );

			// Marking the exception handled keeps the application running after the message is
			// shown.
			e.Handled = true;
		}


		/// <summary>
		/// Stores the table's to_db_prop in Tag so the shared handlers can pass the sender to
		/// dbt_edit, and returns the item so callers can keep it.
		/// </summary>
		MenuItem add_mnu_dbt( string header, to_db_prop c_dbt, bool restart = true )
		{
			MenuItem mnue_table = new MenuItem( ) { Header = header };
			if (restart)

				mnue_table.Click +=
					new System.Windows.RoutedEventHandler( mit_dbt_edit_restart );

			else

				mnue_table.Click +=
					new System.Windows.RoutedEventHandler( mit_dbt_edit_silent );

			mnue_table.Tag = c_dbt;
			ts_wt_main.mnue_dbt.Items.Add( mnue_table );

			return mnue_table;
		}

		private void mnue_settings_options_Click( object sender, RoutedEventArgs e )
		{
			// After OK the settings are written to the ini and applied at once: main window
			// properties, debug window visibility, menu and button visibility of each open
			// process, and an update of its positions.
			if (ts_wpf_tools.edit<frm_settings, to_settings>(
				ts_wt_main.frm_main,
				ref ts_wt_main.settings ) == ModalResult.OK)
				{
					WindowEx.modify_program_ini(
						null,
						"settings",
						ts_wt_main.settings.as_dict( ) );

					ts_wt_main.set_frm_props( MainWindow );

					// The debug window is created at startup, so this check only guards a null
					// field.
					if (ts_wt_main.frm_debug_dbt != null)
					{
						if (ts_wt_main.settings.debug_dbt)
						{

							ts_wt_main.frm_debug_dbt.Show( );
						}
						else
						{
							ts_wt_main.frm_debug_dbt.Hide( );
						}
					}

				foreach (var vorgang_info in ts_wt_main.l_vorgang_info)
					{
						vorgang_info.sub.mnu.Visibility =
							ts_wt_main.settings.show_menu ?
							System.Windows.Visibility.Visible :
							System.Windows.Visibility.Collapsed;

						vorgang_info.sub.btn.Visibility =
							ts_wt_main.settings.show_btn ?
							System.Windows.Visibility.Visible :
							System.Windows.Visibility.Collapsed;

							foreach (var pos_info in vorgang_info.l_position_info)
							{
								// Positions whose sub does not implement ti_update are skipped.
								var pos = pos_info.i_sub.self as ti_update;

								if (pos != null)

									pos.update( );
							}
						}
				}
		}

		private void mit_dbt_edit_restart( object sender, System.Windows.RoutedEventArgs e )
		{
			ts_wt_main.dbt_edit( sender, true );
		}

		private void mit_dbt_edit_silent( object sender, System.Windows.RoutedEventArgs e )
		{
			ts_wt_main.dbt_edit( sender, false );
		}

		private void mit_calc_options( object sender, System.Windows.RoutedEventArgs e )
		{
			// Only an OK result writes the options, under the wt_calc_options entry of the program
			// ini.
			if (ts_wpf_tools.edit<frm_calc_options, to_wt_calc_options>(
				ts_wt_main.frm_main,
				ref ts_wt_main.wt_calc_options ) == ModalResult.OK)

				WindowEx.modify_program_ini(
					null,
					"wt_calc_options",
					ts_wt_main.wt_calc_options.as_dict( ) );
		}

		private void mit_edit_file( object sender, System.Windows.RoutedEventArgs e )
		{
			Action<ts_wpf_tools.frm_prompt> modify_frm;
			// Adds two JSON entries to the context menu of the prompt's text box; both act on the
			// text box the menu was opened on.
			modify_frm = ( frm ) =>
			{
				frm.edt_prompt.f_supply_menu =
				( ti_tbx, ctx ) =>
				{
					{
						var mi =
						new MenuItem( )
						{
							Header = "JSON formatieren",
						};
						mi.Click +=
							new RoutedEventHandler( pretty_json);

						ctx.Items.Add( mi );
					}

					{
						var mi =
						new MenuItem( )
						{
							Header = "JSON viewer",
						};
						mi.Click +=
							new RoutedEventHandler( start_json_viewer );

						ctx.Items.Add( mi );
					}
				};
			};

			OpenFileDialog fd = new OpenFileDialog( );
			fd.DefaultExt = ".txt";
			bool? result = fd.ShowDialog( );

			if (result == true)
			{
				string fn = fd.FileName;
				try
				{
					string text = file_read_all_text( fn, false );
					if (ts_wpf_tools.prompt(
						ref text,
						fd.FileName,
						"",
						true,
						modify_frm ) == ModalResult.OK)
					{

					}

				}
				catch (Exception ex)
				{
					exception_box( ex );
				}
			}
		}

		private void start_json_viewer(object sender, RoutedEventArgs e)
		{
			// The clicked MenuItem's container is the context menu, whose PlacementTarget is the
			// control it was opened on; only a TextBox is handled.
			var ctx_menu = ( ContextMenu )ItemsControl.ItemsControlFromItemContainer(
			( MenuItem )e.OriginalSource
			);
			UIElement el =
				ctx_menu.PlacementTarget;

			var tb = el as TextBox;

			if (tb != null)
			{
				try
				{
					// Parse errors are shown instead of opening the viewer.
					object o = fastJSON.JSON.Parse( tb.Text );
					ts_wt_main.show_json( o );
				}
				catch (Exception ex)
				{
					exception_box( ex );
				}
			}
		}

		private void pretty_json(object sender, RoutedEventArgs e)
		{
			var ctx_menu = ( ContextMenu )ItemsControl.ItemsControlFromItemContainer(
			( MenuItem )e.OriginalSource
			);
			UIElement el =
				ctx_menu.PlacementTarget;

			var tb = el as TextBox;

			if (tb != null)
			{
				try
				{
					// Parses and re-serializes the JSON with indentation; invalid JSON leaves the
					// text unchanged and shows the error.
					object o = fastJSON.JSON.Parse( tb.Text );
					string nice_json = fastJSON.JSON.ToNiceJSON( o );

					tb.Text = nice_json;

				}
				catch (Exception ex)
				{
					exception_box( ex );
				}
			}
		}



		private void mit_file_activated( object sender, RoutedEventArgs e )
		{
			// With no open process printing is disabled. With one open process the print item
			// prints it directly, and with several, one submenu entry per process is added.
			bool ist_ein_vorgang = ts_wt_main.l_vorgang_info.Count > 0;


			ts_wt_main.mit_print.IsEnabled = ist_ein_vorgang;

			// Clearing the items, unhooking print_vorgang and resetting Tag first keep entries and
			// handlers from piling up when the menu opens again; removing a handler that is not
			// attached does nothing.
			ts_wt_main.mit_print.Items.Clear( );
			ts_wt_main.mit_print.Click -= print_vorgang;
			ts_wt_main.mit_print.Tag = null; // setzen im Fall eines einzelnen Objektes

			if (ist_ein_vorgang)
			{
				// und jetzt mal das Untermenü:
				if (1 == ts_wt_main.l_vorgang_info.Count)

				{
					ts_wt_main.mit_print.Click += print_vorgang;
					ts_wt_main.mit_print.Tag = ts_wt_main.l_vorgang_info[0];
				}

				else foreach (var vorgang_info in ts_wt_main.l_vorgang_info)
				{
					MenuItem m = new MenuItem( ) { Header = vorgang_info.sub.name, Tag = vorgang_info };
					m.Click += print_vorgang;

					ts_wt_main.mit_print.Items.Add( m );
				}
			}
		}

		private void print_vorgang( object sender, System.Windows.RoutedEventArgs e )
		{
			// Serves both the top print item and the submenu entries, since each carries a
			// to_vorgang_info in Tag.
			MenuItem mi = sender as MenuItem;

			if (mi != null)

			{
				to_vorgang_info vorgang_info = mi.Tag as to_vorgang_info;
				if (vorgang_info != null)

					ts_wt_main.do_preprint( vorgang_info );
			}
		}

		private void mnue_close_Click( object sender, System.Windows.RoutedEventArgs e )
		{
			// Closing goes through frm_Closing, which decides whether the application shuts down.
			Current.MainWindow.Close( );
		}

		private void mnue_login_Click( object sender, RoutedEventArgs e )
		{
			// The result of new_sabe is ignored here, unlike at startup, where false ends the
			// program.
			ts_wt_main.new_sabe( );
		}



	}
}
