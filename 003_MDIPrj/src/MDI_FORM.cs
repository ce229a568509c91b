/*
 * Runs the program's main MDI window. Main installs global exception handlers and runs the form.
 * OnLoad reads a fixed-size settings file, opens an exception log, builds the status bar and the
 * menus from multi-language text tables in MDIGlobals, and then starts a one-shot timer whose tick
 * runs the license check. Every menu item keeps its position in ImageIndex, so the hover handlers
 * pick its status text and the click handlers pick their action from that number. Child windows
 * are numbered and given the current language and test flag. Configurations can be saved, loaded
 * or restored together with per-child files, and OnClosed writes the settings back and closes the
 * log.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.ComponentModel;
using System.Windows.Forms;
using zenraTra;
using Anw1;

namespace MDIPrj
{
    /// <summary>
    /// MDIGlobals is the shared state for the whole window: languages, menu item arrays, the status
    /// strip, the log writer and the exception counter. The handlers below read and replace these
    /// fields instead of keeping their own copies.
    /// </summary>
    [System.CLSCompliant(true)]
    public class MDI_FORM : Form
	{
        /// <summary>
        /// Set in Main before Application.Run, so the static exception handlers and Main's catch
        /// filter can reach the instance log; it is null only while the constructor is still
        /// running.
        /// </summary>
        private static MDI_FORM MDIForm;
        /// <summary>
        /// Created in the constructor and filled by OnLoad; every handler assumes it exists.
        /// </summary>
        public MDIFORM_GLOBALS MDIGlobals;
        /// <summary>
        /// Gates whether Kontrollmethode calls the license check at all; it is initialised to true
        /// and not changed in this class.
        /// </summary>
        private bool Kontroll_Ablauf = true;
        /// <summary>
        /// Passed to the license check and, when the check returns nonzero, decides between
        /// continuing in test mode (true) and closing the application (false).
        /// </summary>
        private bool Lizenz_Ablauf = true;
        /// <summary>
        /// Handed unchanged to LIZENZSCHUTZ.Kontrollablauf; this class does not read the entries
        /// itself.
        /// </summary>
        private string[] Kontroll_Pw = {
			"Testversion", "cj-h6/og9j", "l5cjkh2lgb", "df§7j)-1gl", "pfgjpgju1"
		};
        /// <summary>
        /// The leading backslash matters: the name is appended directly to Application.StartupPath
        /// here and in the configuration paths, with no separator added.
        /// </summary>
        private string Init_Dateiname = @"\MDIInit_Daten.bin";
        private Container components;

        /// <summary>
        /// Windows Forms dialogs and the clipboard need a single-threaded apartment, so the entry
        /// point carries STAThread.
        /// </summary>
        [STAThread]
		private static void Main()
		{
			try
			{
				//Globale Ausnahmebehandlung
				AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
				// ThreadException covers exceptions thrown on the UI thread's message loop, which
				// would otherwise show the default error dialog; the AppDomain handler covers the
				// rest. Both are hooked before any window exists.
				Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                // These two calls must come before the first window is created;
                // SetCompatibleTextRenderingDefault throws once a window exists.
                Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);
				// Assigned before Run so the handlers and the catch filter below see a non-null
				// form for the whole lifetime of the message loop.
				MDIForm = new MDI_FORM();
				Application.Run(MDIForm);
			}
			// Before the main window exists there is no log to write to, so the error is not
			// caught here and reaches the runtime as it was thrown.
			catch (Exception ausnahme) when (MDIForm != null)
			{
				// After logging, Main returns normally and the process ends.
				MDIForm.Ausnahmeprotokollierung(ausnahme, true);
			}
		}
		/// <summary>% Globale Fehlerbehandlung
		/// 
		/// </summary>
		private static void CurrentDomain_UnhandledException(Object sender, UnhandledExceptionEventArgs uexcea)
		{
			// ExceptionObject need not be an Exception; the as-cast then yields null and
			// Ausnahmeprotokollierung returns at once. The null-conditional call covers a failure
			// before the form has been assigned.
			var Fehler = uexcea.ExceptionObject as Exception;
			MDIForm?.Ausnahmeprotokollierung(Fehler, true);
		}
		/// <summary>% Globale Fehlerbehandlung
		/// 
		/// </summary>
		private static void Application_ThreadException(Object sender, ThreadExceptionEventArgs thexcea)
		{
			var Fehler = thexcea.Exception;
			// This event is raised only from within Application.Run, by which time MDIForm has
			// already been assigned.
			MDIForm.Ausnahmeprotokollierung(Fehler, true);
		}
		/// <summary>% Component desginer
		/// 
		/// </summary>	
		private void InitializeComponent()
		{
            base.AutoScaleBaseSize = new Size(5, 13);
            base.ClientSize = new Size(560, 492);
            base.MinimumSize = new Size(200, 250);
            base.IsMdiContainer = true;
            base.Name = "Multimedia Theater";
            Text = "Multimedia Theater";
		}

        public MDI_FORM()
        {
            // MDIGlobals is created first and receives this form, so it exists before OnLoad and
            // any event handler reads it.
            MDIGlobals = new MDIFORM_GLOBALS(this);
            InitializeComponent();
        }
        /// <summary>
        /// Tick handler of a one-shot timer started by OnLoad and by MenuCompleteHandler. It first
        /// stops, unhooks and disposes the timer that raised it, so each timer fires once. It then
        /// runs the license check and sets TESTVERSION from the result.
        /// </summary>
        private void Kontrollmethode(Object obj, EventArgs ea)
		{
			try
			{
				var Ticktimer = (System.Windows.Forms.Timer)obj;
				Ticktimer.Stop();
				Ticktimer.Tick -= Kontrollmethode;
				Ticktimer.Dispose();
			}
			catch (Exception ausnahme)
			{
				Ausnahmeprotokollierung(ausnahme, true);
			}
			// A new LIZENZSCHUTZ is created on every tick, with this form passed in.
			var Lizenz = new LIZENZSCHUTZ(this);
			if (Kontroll_Ablauf)
			{
				int lNr = 0;
				// The check may change User_Language and catch_Ausnahmen through the ref
				// arguments. A result of zero clears TESTVERSION; any other value sets it. lNr is
				// not read afterwards.
				int ret_Var = Lizenz.Kontrollablauf(Kontroll_Pw, Lizenz_Ablauf, ref lNr, ref MDIGlobals.User_Language, ref MDIGlobals.catch_Ausnahmen);
				// The help language is reset to the user language after every check, replacing a
				// separate help-language choice.
				MDIGlobals.Help_Language = MDIGlobals.User_Language;
				if (ret_Var != 0)
				{
                    MDIGlobals.TESTVERSION = true;
                    if (Lizenz_Ablauf)
					{
						// The menu is rebuilt so the title switches to the test-version text in
						// BasisTexte column 4, which ErzeugeMDIFormMenue chooses from TESTVERSION.
						ErzeugeMDIFormMenue(ref MDIGlobals.HauptMenue, MDIGlobals.User_Language);
						// A result of 2 skips the information dialog; any other nonzero result
						// shows MessageBoxTexte column 4 in a modal dialog owned by this window.
						if (ret_Var != 2)
						{
                            var InfoDialog = new INFODIALOG(MDIGlobals.User_Language);
                            // User_Language is 1-based, so language 1 reads row 0 of the text
                            // table.
                            InfoDialog.Info_TextBox.Text = MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 4];
                            InfoDialog.Owner = this;
                            InfoDialog.Text = Text;
                            InfoDialog.ShowDialog();
                            InfoDialog.Dispose();
                            return;
                        }
					}
					else
					{
						// Without Lizenz_Ablauf a nonzero result ends the program: the window is
						// closed and the message loop is stopped.
						Close();
						Application.Exit();
						return;
					}
				}
				else
				{
                    MDIGlobals.TESTVERSION = false;
                    // OnLoad sets Programmstart to 65535, so bit 0 marks the first successful
                    // check. The mask 65534 clears only that bit (65535 & 65534 = 65534). The menu
                    // is therefore rebuilt once, and later successful checks from
                    // MenuCompleteHandler leave it alone.
                    if ((MDIGlobals.Programmstart & 1) != 0)
					{
                        MDIGlobals.Programmstart &= 65534;
						ErzeugeMDIFormMenue(ref MDIGlobals.HauptMenue, MDIGlobals.User_Language);
					}
				}
			}
		}
		/// <summary>
		/// Creates the bottom-docked status strip with a single spring label. That label is
		/// Items[0], which every ...OnSelect handler and StatusBarText_Init write. StBarAnzeige was
		/// already read from the settings file by OnLoad, so the strip starts hidden when the user
		/// last turned it off.
		/// </summary>
		protected void ErzeugeMDIFormStatusBar(out StatusStrip StBar)
		{
			var InitStBar = new StatusStrip();
			InitStBar.Parent = this;
			InitStBar.ShowItemToolTips = true;
			InitStBar.Dock = DockStyle.Bottom;
            InitStBar.Cursor = Cursors.Help;
            // The out parameter is assigned before Hide, so MDIGlobals.StBar holds the strip even
            // when it starts hidden.
            StBar = InitStBar;
			if (!MDIGlobals.StBarAnzeige)
			{
                StBar.Hide();
            }
			ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
			statusLabel.Spring = true;
			statusLabel.Alignment = ToolStripItemAlignment.Left;
			statusLabel.TextAlign = ContentAlignment.MiddleLeft;
			statusLabel.BorderStyle = Border3DStyle.Sunken;
			statusLabel.BorderSides = ToolStripStatusLabelBorderSides.All;
			statusLabel.BackColor = SystemColors.MenuBar;
            statusLabel.Text = MDIGlobals.BasisTexte[MDIGlobals.User_Language - 1, 2];
            statusLabel.ToolTipText = MDIGlobals.BasisTexte[MDIGlobals.User_Language - 1, 3];
			InitStBar.Items.Add(statusLabel);
		}
		/// <summary>
		/// Builds a complete new MenuStrip for one language and swaps it in for the previous menu.
		/// It is called at load, after a license check, and whenever the language changes. Called
		/// from another thread, it posts itself to the UI thread with BeginInvoke and returns at
		/// once.
		/// </summary>
		public virtual void ErzeugeMDIFormMenue(ref MenuStrip MDIFormHauptMenue, int User_Language)
		{
			try
			{
				if (InvokeRequired)
				{
					ErzeugeMDIFormMenueDelegate Callback = new ErzeugeMDIFormMenueDelegate(ErzeugeMDIFormMenue);
					BeginInvoke(Callback, MDIFormHauptMenue, User_Language);
				}
				else
				{
					var MDIMenu = new MenuStrip();
					//Fuehrendes '&' in der Menuebeschreibung unterstreicht den folgenden Buchstaben und aktiviert
					//damit auch die MnemonicKeys (sprachabhaengig).
                    int kultur;
                    // Converts the 1-based language to a table row: User_Language 3 gives row 2. A
                    // value of 0 is used as row 0 unchanged.
                    if (User_Language >= 1) kultur = User_Language - 1;
                    else kultur = User_Language;
                    var HauptMenueSelection = new EventHandler(HauptMenueOnSelect);
					// The item count comes from the second dimension of the text table. Index 0 of
					// the third dimension is the caption, and index 1 is the hint that the select
					// handlers show in the status bar.
					ToolStripMenuItem[] HMItems = new ToolStripMenuItem[MDIGlobals.HauptMenueTexte.GetLength(1)];
					for (int i = 0; i < MDIGlobals.HauptMenueTexte.GetLength(1); i++)
					{
						HMItems[i] = new ToolStripMenuItem(MDIGlobals.HauptMenueTexte[kultur, i, 0]);
						// ImageIndex stores the item's position. The select handlers use it as the
						// text row and the click handlers switch on it, so the order of the text
						// table fixes the meaning of each item.
						HMItems[i].ImageIndex = i;
						HMItems[i].MouseHover += HauptMenueSelection;
						// Leaving a main item or closing its dropdown restores the default status
						// text through MenuCompleteHandler, which also schedules another license
						// check when the program is not in test mode.
						HMItems[i].MouseLeave += MenuCompleteHandler;
						HMItems[i].DropDownClosed += MenuCompleteHandler;
					}
					// Main item 0 is the program menu, 1 the window menu and 2 the help menu;
					// their dropdowns are filled below.
					HMItems[0].DropDownOpening += ProgrammMenueOnPopup;
					HMItems[1].DropDownOpening += FormenMenueOnPopup;
					MDIMenu.Items.AddRange(HMItems);
                    MDIGlobals.HauptMenueItems = HMItems;
					var ProgrammClk = new EventHandler(ProgrammMenueOnClick);
					var ProgrammSelection = new EventHandler(ProgrammMenueOnSelect);
					ToolStripMenuItem[] ProgrammItems = new ToolStripMenuItem[MDIGlobals.ProgrammMenueTexte.GetLength(1)];
					for (int i = 0; i < MDIGlobals.ProgrammMenueTexte.GetLength(1); i++)
					{
						ProgrammItems[i] = new System.Windows.Forms.ToolStripMenuItem(MDIGlobals.ProgrammMenueTexte[kultur, i, 0], null, ProgrammClk);
						ProgrammItems[i].MouseHover += ProgrammSelection;
						ProgrammItems[i].ImageIndex = i;
					}
                    MDIGlobals.ProgrammMenueItems = ProgrammItems;
					HMItems[0].DropDownItems.AddRange(ProgrammItems);
					// Each insert shifts the later items, so the positions count the separators
					// already added. With six items P0–P5 the result is P0 P1 | P2 | P3 P4 | P5:
					// the new-window commands, the configuration submenu, the close commands, and
					// exit.
					HMItems[0].DropDownItems.Insert(2, new ToolStripSeparator());
					HMItems[0].DropDownItems.Insert(4, new ToolStripSeparator());
					HMItems[0].DropDownItems.Insert(7, new ToolStripSeparator());
					var KonfigurationsClk = new EventHandler(KonfigurationsMenueOnClick);
					var KonfigurationsSelection = new EventHandler(KonfigurationsMenueOnSelect);
					ToolStripMenuItem[] KonfigItems = new ToolStripMenuItem[MDIGlobals.KonfigurationsMenueTexte.GetLength(1)];
					for (int i = 0; i < MDIGlobals.KonfigurationsMenueTexte.GetLength(1); i++)
					{
						KonfigItems[i] = new System.Windows.Forms.ToolStripMenuItem(MDIGlobals.KonfigurationsMenueTexte[kultur, i, 0], null, KonfigurationsClk);
						KonfigItems[i].MouseHover += KonfigurationsSelection;
						KonfigItems[i].ImageIndex = i;
					}
                    MDIGlobals.KonfigurationsMenueItems = KonfigItems;
					// Program item 2 has no click action of its own; it only opens the
					// configuration submenu.
					ProgrammItems[2].DropDownOpening += KonfigurationsMenueOnPopup;
                    ProgrammItems[2].DropDownItems.AddRange(KonfigItems);
					// With seven items K0–K6 the two inserts give K0 | K1 K2 K3 | K4 K5 K6.
					ProgrammItems[2].DropDownItems.Insert(1, new ToolStripSeparator());
					ProgrammItems[2].DropDownItems.Insert(5, new ToolStripSeparator());
					var MenueClk = new EventHandler(FormenMenueOnClick);
					var MenueSelection = new EventHandler(FormenMenueOnSelect);
					ToolStripMenuItem[] FormenItems = new ToolStripMenuItem[MDIGlobals.FormenMenueTexte.GetLength(1)];
					for (int i = 0; i < MDIGlobals.FormenMenueTexte.GetLength(1); i++)
					{
						FormenItems[i] = new System.Windows.Forms.ToolStripMenuItem(MDIGlobals.FormenMenueTexte[kultur, i, 0], null, MenueClk);
						FormenItems[i].MouseHover += MenueSelection;
						FormenItems[i].ImageIndex = i;
					}
                    MDIGlobals.FormenMenueItems = FormenItems;
                    // The status bar item shows a check mark that mirrors StBarAnzeige;
                    // FormenMenueOnPopup refreshes it each time the menu opens.
                    FormenItems[3].Checked = MDIGlobals.StBarAnzeige;
					HMItems[1].DropDownItems.AddRange(FormenItems);
					// MdiWindowListItem makes Windows Forms append the list of open child windows
					// to this dropdown automatically.
					MDIMenu.MdiWindowListItem = HMItems[1];
					// With eight items F0–F7 this gives F0 F1 F2 | F3 F4 F5 | F6 F7: the
					// arrangements, then status bar and minimize/restore, then the close commands.
					HMItems[1].DropDownItems.Insert(3, new ToolStripSeparator());
					HMItems[1].DropDownItems.Insert(7, new ToolStripSeparator());
					var HilfeClk = new EventHandler(HilfeMenueOnClick);
					var HilfeSelection = new EventHandler(HilfeMenueOnSelect);
					ToolStripMenuItem[] HilfeItems = new ToolStripMenuItem[MDIGlobals.HilfeMenueTexte.GetLength(1)];
					for (int i = 0; i < MDIGlobals.HilfeMenueTexte.GetLength(1); i++)
					{
						HilfeItems[i] = new System.Windows.Forms.ToolStripMenuItem(MDIGlobals.HilfeMenueTexte[kultur, i, 0], null, HilfeClk);
						HilfeItems[i].MouseHover += HilfeSelection;
						HilfeItems[i].ImageIndex = i;
					}
					// F1 triggers help item 1, which HilfeMenueOnClick maps to the table of
					// contents.
					HilfeItems[1].ShortcutKeys = System.Windows.Forms.Keys.F1;
                    MDIGlobals.HilfeMenueItems = HilfeItems;
					HMItems[2].DropDownItems.AddRange(HilfeItems);
					// The result is H0 | H1 H2 | H3: the language submenu, the two help pages, and
					// the about box.
					HMItems[2].DropDownItems.Insert(1, new ToolStripSeparator());
					HMItems[2].DropDownItems.Insert(4, new ToolStripSeparator());
					var SpracheMenueClk = new EventHandler(SpracheMenueOnClick);
					var SpracheMenueSelection = new EventHandler(SpracheMenueOnSelect);
					ToolStripMenuItem[] SpracheMenueItems = new ToolStripMenuItem[MDIGlobals.SpracheMenueTexte.GetLength(1)];
					for (int i = 0; i < MDIGlobals.SpracheMenueTexte.GetLength(1); i++)
					{
						SpracheMenueItems[i] = new System.Windows.Forms.ToolStripMenuItem(MDIGlobals.SpracheMenueTexte[kultur, i, 0], null, SpracheMenueClk);
						SpracheMenueItems[i].ImageIndex = i;
						SpracheMenueItems[i].MouseHover += SpracheMenueSelection;
						SpracheMenueItems[i].CheckState = CheckState.Unchecked;
					}
					// Language item positions match table rows, so only the item for the current
					// language is checked.
					SpracheMenueItems[kultur].CheckState = CheckState.Checked;
					HilfeItems[0].DropDownItems.AddRange(SpracheMenueItems);
                    MDIGlobals.SpracheMenueItems = SpracheMenueItems;

                    var HilfeTextSpracheMenueClk = new EventHandler(HilfeTextSpracheMenueOnClick);
					var HilfeTextSpracheMenueSelection = new EventHandler(HilfeTextSpracheMenueOnSelect);
					ToolStripMenuItem[] HilfeTextSpracheItems = new ToolStripMenuItem[MDIGlobals.HtSpracheMenueTexte.GetLength(1)];
					for (int i = 0; i < MDIGlobals.HtSpracheMenueTexte.GetLength(1); i++)
					{
                        HilfeTextSpracheItems[i] = new System.Windows.Forms.ToolStripMenuItem(MDIGlobals.HtSpracheMenueTexte[kultur, i, 0], null, HilfeTextSpracheMenueClk);
						HilfeTextSpracheItems[i].ImageIndex = i;
						HilfeTextSpracheItems[i].MouseHover += HilfeTextSpracheMenueSelection;
						HilfeTextSpracheItems[i].CheckState = CheckState.Unchecked;
					}
					// Help_Language is 1-based, so help language 1 checks item 0.
					HilfeTextSpracheItems[MDIGlobals.Help_Language - 1].CheckState = CheckState.Checked;
					// The help-text language list hangs under language item 6. SpracheMenueOnClick
					// ignores index 6, so that item only opens this submenu.
					SpracheMenueItems[6].DropDownItems.AddRange(HilfeTextSpracheItems);
                    MDIGlobals.HtSpracheMenueItems = HilfeTextSpracheItems;

                    // The new menu becomes MainMenuStrip before the old one is disposed. Through
                    // the ref parameter, MDIGlobals.HauptMenue then refers to the strip that is
                    // actually shown.
                    MainMenuStrip = MDIMenu;
					MDIFormHauptMenue?.Dispose();
					MDIFormHauptMenue = MDIMenu;
					MDIFormHauptMenue.Parent = this;
                    // The title is taken from BasisTexte column 4 in test mode and from column 0
                    // otherwise.
                    if (MDIGlobals.TESTVERSION)
				    {
                        Text = MDIGlobals.BasisTexte[MDIGlobals.User_Language - 1, 4];
                    }
				    else
				    {
                        Text = MDIGlobals.BasisTexte[MDIGlobals.User_Language - 1, 0];
                    }
                    // StatusBarText_Init writes into StBar, so the status strip has to exist
                    // before the first menu is built.
                    StatusBarText_Init();
				}
			}
			catch (Exception ausnahme)
			{
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}

        protected override void OnLoad(EventArgs e)
		{
			try
			{
                // All bits are set before the license timer starts. Kontrollmethode clears bit 0
                // after the first successful check.
                MDIGlobals.Programmstart = 65535;
				// Reads language, help language, status bar visibility and arrangement. If the
				// file cannot be opened, Programm_Init chooses a language from the input language
				// and shows a notice instead.
				Programm_Init(1, Init_Dateiname);
				String Log_File = Application.StartupPath + "\\MMTheater_Exceptions.txt";
				FileInfo file_Info = new FileInfo(Log_File);
				// A log larger than 1,000,000 bytes is overwritten (append false); a smaller one
				// is appended to. AutoFlush writes each entry to disk at once, so entries survive
				// a crash.
				if (file_Info.Exists && file_Info.Length > 1000000)
				{
                    MDIGlobals.SWriter = new StreamWriter(Log_File, false);
                }
				else 
				{
                    MDIGlobals.SWriter = new StreamWriter(Log_File, true);
                }
                MDIGlobals.SWriter.AutoFlush = true;
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDI_FORM));
				Icon = resources.GetObject("Palette-Logo") as Icon;
                BackgroundImage = resources.GetObject("Palette-Logo1") as Image;
				// The status bar must be created before the menu, because building the menu ends
				// by writing the status text.
				ErzeugeMDIFormStatusBar(out MDIGlobals.StBar);
				ErzeugeMDIFormMenue(ref MDIGlobals.HauptMenue, MDIGlobals.User_Language);
                // With a 1 ms interval the first tick is handled by the message loop after OnLoad
                // returns, so the license check runs once the window is up.
                var Ticktimer = new System.Windows.Forms.Timer();
                Ticktimer.Interval = 1;
                Ticktimer.Tick += Kontrollmethode;
                Ticktimer.Start();
            }
			catch (Exception ausnahme)
			{
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}

        /// <summary>
        /// When an ANWENDUNG1 child becomes active and the shared Anw1_Dialog exists, the dialog is
        /// rebound to that child's globals and made owned by it. The early return covers the case
        /// where the last child has been closed.
        /// </summary>
        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            if (ActiveMdiChild == null) return;
            try
            {
                var activeChild = ActiveMdiChild as ANWENDUNG1;

                if (activeChild != null && MDIGlobals.Anw1_Dialog != null)
                {
                    MDIGlobals.Anw1_Dialog.BGlobals = activeChild.BGlobals;
                    MDIGlobals.Anw1_Dialog.AGlobals = activeChild.AGlobals;
                    MDIGlobals.Anw1_Dialog.Owner = activeChild;
                    if (!String.IsNullOrEmpty(activeChild.Text))
                    {
                        // nur wenn der MDI-Child schon initialisiert ist, z.B. Titel gesetzt ist
                        MDIGlobals.Anw1_Dialog.LoadHandler(null, EventArgs.Empty);
                    }

                }
            }
            catch (Exception ausnahme)
            {
                Ausnahmeprotokollierung(ausnahme, true);
            }
 }
        protected override void OnClosed(EventArgs e)
		{
            // The settings are written before anything else and outside the try block, so a
            // failure in the cleanup below cannot keep them from being saved.
            Programm_Init(2, Init_Dateiname);
            try
			{
				if (MDIGlobals.catch_Ausnahmen > 0)
				{
					// The number of logged exceptions is shown in front of MessageBoxTexte column
					// 5, in the exclamation style.
					MessageBox.Show(MDIGlobals.catch_Ausnahmen.ToString() + MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 5], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
                MDIGlobals.StBar.Dispose();
                MDIGlobals.StBar = null;
                MDIGlobals.HauptMenue.Dispose();
                MDIGlobals.HauptMenue = null;
                // The log writer is closed last and set to null, so later calls to
                // Ausnahmeprotokollierung still count exceptions but write nothing.
                if (MDIGlobals.SWriter != null)
				{
                    MDIGlobals.SWriter.Close();
                    MDIGlobals.SWriter.Dispose();
                    MDIGlobals.SWriter = null;
                }
			}
			catch
			{
			}
		}
        /// <summary>
        /// Releases the components container, if one exists, before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		/// <summary>
		/// Runs when a main menu item loses the mouse or its dropdown closes. It restores the
		/// default status text and copies TESTVERSION to the child windows in MdiChildren order,
		/// stopping at the active child. Only the active child's own MenuCompleteHandler is
		/// invoked.
		/// </summary>
		protected void MenuCompleteHandler(Object menue, EventArgs e)
		{
            StatusBarText_Init();
            foreach (Form Fenster in MdiChildren)
			{
				var Anwendung = (BASISPROJEKT)Fenster;
                Anwendung.BGlobals.TESTVERSION = MDIGlobals.TESTVERSION;
				if (Anwendung == (BASISPROJEKT)ActiveMdiChild)
				{
					Anwendung.MenuCompleteHandler(null, EventArgs.Empty);
					break;
				}
			}
            // Outside test mode every menu close schedules another one-shot license check. Because
            // of the Programmstart bit, a successful check does not rebuild the menu again.
            if (!MDIGlobals.TESTVERSION)
            {
                var Ticktimer = new System.Windows.Forms.Timer();
                Ticktimer.Interval = 1;
                Ticktimer.Tick += Kontrollmethode;
                Ticktimer.Start();
            }
        }
        /// <summary>
        /// Matches ErzeugeMDIFormMenue, so the method can post itself through BeginInvoke.
        /// </summary>
        private delegate void ErzeugeMDIFormMenueDelegate(ref MenuStrip BasisHauptMenue, int User_Language);
		/// <summary>
		/// On hover, shows the item's hint (column 1) in the current language; ImageIndex selects
		/// the row entry.
		/// </summary>
		protected virtual void HauptMenueOnSelect(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			MDIGlobals.StBar.Items[0].Text = MDIGlobals.HauptMenueTexte[MDIGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		//**Programm
		protected virtual void ProgrammMenueOnPopup(Object menue, EventArgs ea)
		{
            // Items 3 and 4 act on open child windows, so they are enabled only while at least one
            // child exists.
            if (MdiChildren.Length != 0)
			{
                MDIGlobals.ProgrammMenueItems[3].Enabled = true;
                MDIGlobals.ProgrammMenueItems[4].Enabled = true;
			}
			else
			{
                MDIGlobals.ProgrammMenueItems[3].Enabled = false;
                MDIGlobals.ProgrammMenueItems[4].Enabled = false;
			}
		}
		/// <summary>
		/// Dispatches on the item's position. Index 2 is the configuration submenu and has no case
		/// here.
		/// </summary>
		protected virtual void ProgrammMenueOnClick(Object menue, EventArgs ea)
		{
			try
			{
				var MenueItem = (ToolStripMenuItem)menue;
				switch (MenueItem.ImageIndex)
				{
					case 0:
					{
						ANWENDUNG1 NewMDIChild = new ANWENDUNG1();
						NewMDIChild.MdiParent = this;
						// The new child is numbered before it is shown and receives the test flag
						// and both languages from the MDI globals. Setting MdiParent first
						// attaches it to this window.
						Programmnummer(NewMDIChild);
						NewMDIChild.BGlobals.TESTVERSION = MDIGlobals.TESTVERSION;
						NewMDIChild.BGlobals.User_Language = MDIGlobals.User_Language;
						NewMDIChild.BGlobals.Help_Language = MDIGlobals.Help_Language;
						NewMDIChild.Show();
						break;
					}
					case 1:
					{
						BASISPROJEKT NewMDIChild = new BASISPROJEKT();
						NewMDIChild.MdiParent = this;
						Programmnummer(NewMDIChild);
						NewMDIChild.BGlobals.TESTVERSION = MDIGlobals.TESTVERSION;
						NewMDIChild.BGlobals.User_Language = MDIGlobals.User_Language;
						NewMDIChild.BGlobals.Help_Language = MDIGlobals.Help_Language;
						NewMDIChild.Show();
						break;
					}
					case 3:
					{
						// Clicks item 0 of each child's own program menu; what that item does is
						// defined in the child's class.
						for (int i = 0; i < MdiChildren.Length; i++)
						{
                            ((BASISPROJEKT)MdiChildren[i]).BGlobals.ProgrammMenueItems[0].PerformClick();
						}
						break;
					}
					case 4:
					{
						Alle_Formen_Schliessen();
						break;
					}
					case 5:
					{
						// Closes the window, which runs OnClosed and saves the settings, and then
						// stops the message loop.
						Close();
						Application.Exit();
						break;
					}
				}
			}
			catch (Exception ausnahme)
			{
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}
		protected virtual void ProgrammMenueOnSelect(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			MDIGlobals.StBar.Items[0].Text = MDIGlobals.ProgrammMenueTexte[MDIGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		//**Konfiguration
		protected virtual void KonfigurationsMenueOnPopup(Object menue, EventArgs ea)
		{
            // Configuration items 1, 2 and 4 are hidden every time the submenu opens; in test mode
            // item 6 is disabled as well.
            MDIGlobals.KonfigurationsMenueItems[1].Visible = false;
            MDIGlobals.KonfigurationsMenueItems[2].Visible = false;
            MDIGlobals.KonfigurationsMenueItems[4].Visible = false;
            if (MDIGlobals.TESTVERSION)
            {
                MDIGlobals.KonfigurationsMenueItems[6].Enabled = false;
            }
        }
        /// <summary>
        /// Case 0 restores (MDI_Konfiguration 3), case 5 loads (1) and case 6 saves (2). Cases 1–4
        /// open fixed sets of windows by clicking program items 0 and 1: one of each after closing
        /// everything, two of each, four of item 0, or four of item 1.
        /// </summary>
        protected virtual void KonfigurationsMenueOnClick(Object menue, EventArgs ea)
		{
			try
			{
				var MenueItem = (ToolStripMenuItem)menue;
				switch (MenueItem.ImageIndex)
				{
					case 0:
					{
						if (Alle_Formen_Schliessen())
						{
							MDI_Konfiguration(3);
						}
						break;
					}
					case 1:
					{
						if (Alle_Formen_Schliessen())
						{
							// PerformClick goes through ProgrammMenueOnClick, so each new window
							// is numbered and set up like a window opened by hand.
							MDIGlobals.ProgrammMenueItems[0].PerformClick();
							MDIGlobals.ProgrammMenueItems[1].PerformClick();
						}
						break;
					}
					case 2:
					{
						MDIGlobals.ProgrammMenueItems[0].PerformClick();
						MDIGlobals.ProgrammMenueItems[1].PerformClick();
						MDIGlobals.ProgrammMenueItems[0].PerformClick();
						MDIGlobals.ProgrammMenueItems[1].PerformClick();
						break;
					}
					case 3:
					{
						MDIGlobals.ProgrammMenueItems[0].PerformClick();
						MDIGlobals.ProgrammMenueItems[0].PerformClick();
						MDIGlobals.ProgrammMenueItems[0].PerformClick();
						MDIGlobals.ProgrammMenueItems[0].PerformClick();
						break;
					}
					case 4:
					{
						MDIGlobals.ProgrammMenueItems[1].PerformClick();
						MDIGlobals.ProgrammMenueItems[1].PerformClick();
						MDIGlobals.ProgrammMenueItems[1].PerformClick();
						MDIGlobals.ProgrammMenueItems[1].PerformClick();
						break;
					}
					case 5:
					{
						if (Alle_Formen_Schliessen())
						{
							MDI_Konfiguration(1);
						}
						break;
					}
					case 6:
					{
						MDI_Konfiguration(2);
						break;
					}
				}
			}
			catch (Exception ausnahme)
			{
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}
		/// <summary>
		/// On hover, shows the configuration item's hint from column 1 of the current language row.
		/// </summary>
		protected virtual void KonfigurationsMenueOnSelect(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			MDIGlobals.StBar.Items[0].Text = MDIGlobals.KonfigurationsMenueTexte[MDIGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		//**Forms
		protected virtual void FormenMenueOnPopup(Object menue, EventArgs ea)
		{
			// Item 3, the status bar toggle, stays usable without child windows, so it is left out
			// here; its mark follows StBarAnzeige, also after a loaded configuration.
            MDIGlobals.FormenMenueItems[3].Checked = MDIGlobals.StBarAnzeige;
			// Every item except the status bar toggle works on child windows, so these items
			// follow whether any child is open.
			if (MdiChildren.Length != 0)
			{
                MDIGlobals.FormenMenueItems[0].Enabled = true;
                MDIGlobals.FormenMenueItems[1].Enabled = true;
                MDIGlobals.FormenMenueItems[2].Enabled = true;
                MDIGlobals.FormenMenueItems[4].Enabled = true;
                MDIGlobals.FormenMenueItems[5].Enabled = true;
                MDIGlobals.FormenMenueItems[6].Enabled = true;
                MDIGlobals.FormenMenueItems[7].Enabled = true;
			}
			else
			{
                MDIGlobals.FormenMenueItems[0].Enabled = false;
                MDIGlobals.FormenMenueItems[1].Enabled = false;
                MDIGlobals.FormenMenueItems[2].Enabled = false;
                MDIGlobals.FormenMenueItems[4].Enabled = false;
                MDIGlobals.FormenMenueItems[5].Enabled = false;
                MDIGlobals.FormenMenueItems[6].Enabled = false;
                MDIGlobals.FormenMenueItems[7].Enabled = false;
			}
		}
		/// <summary>
		/// The three arrangement cases store their own position in Formen_Anordnung. Programm_Init
		/// saves that value, and MDI_Konfiguration replays it by clicking the item at that
		/// position.
		/// </summary>
		protected virtual void FormenMenueOnClick(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
            switch (MenueItem.ImageIndex)
			{
				case 0:
				{
					MDIGlobals.Formen_Anordnung = 0;
					LayoutMdi(MdiLayout.Cascade);
					break;
				}
				case 1:
				{
					MDIGlobals.Formen_Anordnung = 1;
					LayoutMdi(MdiLayout.TileVertical);
					break;
				}
				case 2:
				{
					MDIGlobals.Formen_Anordnung = 2;
					LayoutMdi(MdiLayout.TileHorizontal);
					break;
				}
				case 3:
				{
					// Toggles the strip and records the new visibility; Programm_Init saves it
					// when the window closes.
					var statusBar = MDIGlobals.StBar;
                    statusBar.Visible = !statusBar.Visible;
					MDIGlobals.StBarAnzeige = statusBar.Visible;
                    break;
				}
				case 4:
				{
					foreach (var Form in this.MdiChildren)
                    {
                        Form.WindowState = FormWindowState.Minimized;
                    }
					break;
				}
				case 5:
				{
					foreach (var Form in MdiChildren)
                    {
                        Form.WindowState = FormWindowState.Normal;
                    }
					break;
				}
				case 6:
				{
					// Closes only the active child; case 7 closes all of them, after a
					// confirmation when more than one is open.
					if (ActiveMdiChild != null)
                    {
                        ActiveMdiChild.Close();
                    }
					break;
				}
				case 7:
				{
					Alle_Formen_Schliessen();
					break;
				}
			}
		}
		/// <summary>
		/// On hover, shows the window menu item's hint from column 1.
		/// </summary>
		protected virtual void FormenMenueOnSelect(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			MDIGlobals.StBar.Items[0].Text = MDIGlobals.FormenMenueTexte[MDIGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		//**Hilfe
		protected virtual void HilfeMenueOnClick(Object menue, EventArgs ea)
        {
            var MenueItem = (ToolStripMenuItem)menue;
            switch (MenueItem.ImageIndex)
			{
				case 1:
				{
					switch (MDIGlobals.Help_Language)
					{
						case 1:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Deutsch.chm", HelpNavigator.TableOfContents);
							break;
						}
						case 2:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_English.chm", HelpNavigator.TableOfContents);
							break;
						}
						case 3:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Spanish.chm", HelpNavigator.TableOfContents);
							break;
						}
						case 4:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Portuguese.chm", HelpNavigator.TableOfContents);
							break;
						}
						case 5:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Italian.chm", HelpNavigator.TableOfContents);
							break;
						}
						case 6:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_French.chm", HelpNavigator.TableOfContents);
							break;
						}
						case 7:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_other.chm", HelpNavigator.TableOfContents);
							break;
						}
					}
					break;
				}
				case 2:
				{
					switch (MDIGlobals.Help_Language)
					{
						case 1:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Deutsch.chm", "html/MDI_Menue.htm");
							break;
						}
						case 2:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_English.chm", "html/MDI_Menue.htm");
							break;
						}
						case 3:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Spanish.chm", "html/MDI_Menue.htm");
							break;
						}
						case 4:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Portuguese.chm", "html/MDI_Menue.htm");
							break;
						}
						case 5:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_Italian.chm", "html/MDI_Menue.htm");
							break;
						}
						case 6:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_French.chm", "html/MDI_Menue.htm");
							break;
						}
						case 7:
						{
							Help.ShowHelp(this, "Multimedia_Theater5_0_other.chm", "html/MDI_Menue.htm");
							break;
						}
					}
					break;
				}
				case 3:
				{
                    //"&Info"
                    ABOUTBOX Info = new ABOUTBOX();
                    // The about box's caption and product label both take the main window's
                    // current title, which includes the test-version text when it applies.
                    Info.Text = Info.labelProductName.Text = Text;
                    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDI_FORM));
                    Info.logoPictureBox.Image = resources.GetObject("Palette-Logo1") as Image;
                    Info.textBoxDescription.Text = "";
                    var WebLinkLabel = new LinkLabel();
					WebLinkLabel.Parent = Info.textBoxDescription;
					WebLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
                    WebLinkLabel.Text = MDIGlobals.BasisTexte[MDIGlobals.User_Language - 1, 1];
                    WebLinkLabel.Dock = DockStyle.Fill;
					WebLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
                    string Linktext = @"www.vendor-site.example";
                    // Each link's start is the index of its text in BasisTexte column 1 minus two,
                    // and its length is that text's length. For example, text found at index 10
                    // gives a link area from 8 to 8 plus the length.
                    int Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                    Anfangsindex = Anfangsindex - 2;
                    WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example");
                    // The second and third links are added only for languages 1–6, each looked up
                    // by its language-specific text.
                    switch (MDIGlobals.User_Language)//"Downloads"  "Entwickler"
                    {
                        case 1:
                        {
                            Linktext = @"Download-Shop";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Download-Shop.htm");
                            Linktext = @"Entwickler";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Entwicklung.htm");
                            break;
                        }
                        case 2:
                        {
                            Linktext = @"Download-Shop";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/English/Download-Shop-English.htm");
                            Linktext = @"developers";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/English/Development.htm");
                            break;
                        }
                        case 3:
                        {
                            Linktext = @"Descargar-tienda";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Spanish/Download-Shop-Spanish.htm");
                            Linktext = @"diseñadores";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Spanish/Development.htm");
                            break;
                        }
                        case 4:
                        {
                            Linktext = @"Baixar-loja";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Portuguese/Download-Shop-Portuguese.htm");
                            Linktext = @"fomentador";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Portuguese/Development.htm");
                            break;
                        }
                        case 5:
                        {
                            Linktext = @"Scarica-negozio";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Italian/Download-Shop-Italian.htm");
                            Linktext = @"sviluppatore";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/Italian/Development.htm");
                            break;
                        }
                        case 6:
                        {
                            Linktext = @"Téléchargez le magasin";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/French/Download-Shop-French.htm");
                            Linktext = @"développeurs";
                            Anfangsindex = WebLinkLabel.Text.IndexOf(Linktext);
                            Anfangsindex = Anfangsindex - 2;
                            WebLinkLabel.Links.Add(Anfangsindex, Linktext.Length, "http://www.vendor-site.example/French/Development.htm");
                            break;
                        }
                    }
                    // The font is disposed only after the modal dialog has closed, so the label
                    // and text box keep a live font while the dialog is displayed.
                    using (Font hilfe_font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel))
                    {
                        WebLinkLabel.Font = hilfe_font;
                        Info.textBoxDescription.Font = hilfe_font;
                        Info.Owner = this;
                        Info.ShowDialog();
                        Info.Dispose();
                    }
                    break;
                }
			}
		}
        /// <summary>
        /// The link's LinkData is opened through the shell, which hands it to the default handler.
        /// </summary>
        private void WebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ea)
        {
            string targetURL = ea.Link.LinkData as string;
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { UseShellExecute = true, FileName = targetURL });
        }
		/// <summary>
		/// On hover, shows the help item's hint from column 1.
		/// </summary>
		protected virtual void HilfeMenueOnSelect(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			MDIGlobals.StBar.Items[0].Text = MDIGlobals.HilfeMenueTexte[MDIGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		/// <summary>
		/// Items 0–5 set both the user language and the help language to index + 1 and rebuild the
		/// menu in the new language. Item 6 only carries the help-text submenu.
		/// </summary>
		protected virtual void SpracheMenueOnClick(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			if (MenueItem.ImageIndex < 6)
			{
				MDIGlobals.User_Language = MDIGlobals.Help_Language = MenueItem.ImageIndex + 1;
                ErzeugeMDIFormMenue(ref MDIGlobals.HauptMenue, MDIGlobals.User_Language);
			}
		}
		/// <summary>
		/// On hover, shows the language item's hint from column 1.
		/// </summary>
		protected virtual void SpracheMenueOnSelect(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			MDIGlobals.StBar.Items[0].Text = MDIGlobals.SpracheMenueTexte[MDIGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		protected virtual void HilfeTextSpracheMenueOnClick(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			// Only the help language changes. The seven items give the values 1–7, which match the
			// cases in HilfeMenueOnClick; the menu is rebuilt to move the check mark.
			MDIGlobals.Help_Language = MenueItem.ImageIndex + 1;
            ErzeugeMDIFormMenue(ref MDIGlobals.HauptMenue, MDIGlobals.User_Language);
        }
		/// <summary>
		/// On hover, shows the help-language item's hint from column 1 of the user-language row.
		/// </summary>
		protected virtual void HilfeTextSpracheMenueOnSelect(Object menue, EventArgs ea)
		{
			var MenueItem = (ToolStripMenuItem)menue;
			MDIGlobals.StBar.Items[0].Text = MDIGlobals.HtSpracheMenueTexte[MDIGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
        /// <summary>
        /// Aktion 1 reads and Aktion 2 writes the settings file at StartupPath + FileName; any
        /// other value opens and changes nothing. The layout is four-byte user language, four-byte
        /// help language, one-byte status bar flag and four-byte arrangement (13 bytes), padded
        /// with one-byte booleans to 100 bytes. The method always returns the full path.
        /// </summary>
        private string Programm_Init(int Aktion, string FileName)
        {
            Boolean Fuellwert = true;
            FileStream input = null;
            string FileFullName = Application.StartupPath + FileName;
            try
            {
                switch (Aktion)
                {
                    case 1:
                    {
                        input = new FileStream(FileFullName, FileMode.Open, FileAccess.Read);
                        break;
                    }
                    case 2:
                    {
                        input = new FileStream(FileFullName, FileMode.Create, FileAccess.Write);
                        break;
                    }
                }
            }
            catch
            {
                // When reading fails to open the file, the language comes from the first three
                // letters of the input language's English culture name, compared
                // case-insensitively: "German (Germany)" matches "Ger" and gives 1. A name that
                // matches none keeps the current language. Opening failures for reads and writes
                // both show MessageBoxTexte column 1.
                if (Aktion == 1)
                {
                    var InputLanguage = Application.CurrentInputLanguage.Culture.EnglishName;
					if (String.Compare(InputLanguage, 0, "German", 0, 3, true) == 0)
					{
                        MDIGlobals.User_Language = MDIGlobals.Help_Language = 1;
                    }
					else if (String.Compare(InputLanguage, 0, "English", 0, 3, true) == 0)
					{
                        MDIGlobals.User_Language = MDIGlobals.Help_Language = 2;
                    }
					else if (String.Compare(InputLanguage, 0, "Spanish", 0, 3, true) == 0)
					{
                        MDIGlobals.User_Language = MDIGlobals.Help_Language = 3;
                    }
					else if (String.Compare(InputLanguage, 0, "Portug", 0, 3, true) == 0)
					{
                        MDIGlobals.User_Language = MDIGlobals.Help_Language = 4;
                    }
					else if (String.Compare(InputLanguage, 0, "Italian", 0, 3, true) == 0)
					{
                        MDIGlobals.User_Language = MDIGlobals.Help_Language = 5;
                    }
					else if (String.Compare(InputLanguage, 0, "French", 0, 3, true) == 0)
					{
                        MDIGlobals.User_Language = MDIGlobals.Help_Language = 6;
                    }
				}
				MessageBox.Show(MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 1], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return FileFullName;
            }
            BinaryReader reader = null;
            BinaryWriter writer = null;
            try
            {
                switch (Aktion)
                {
                    case 1:
                    {
                        reader = new BinaryReader(input);
                        MDIGlobals.User_Language = reader.ReadInt32();
                        MDIGlobals.Help_Language = reader.ReadInt32();
                        MDIGlobals.StBarAnzeige = reader.ReadBoolean();
                        MDIGlobals.Formen_Anordnung = reader.ReadInt32();
                        // The padding is read one byte at a time up to position 100. A shorter
                        // file makes ReadBoolean throw, the catch shows column 2, and the values
                        // already read stay in effect.
                        while (input.Position < 100)
                        {
                            Fuellwert = reader.ReadBoolean();
                        }
                        break;
                    }
                    case 2:
                    {
                        writer = new BinaryWriter(input);
                        writer.Write(MDIGlobals.User_Language);
                        writer.Write(MDIGlobals.Help_Language);
                        writer.Write(MDIGlobals.StBarAnzeige);
                        writer.Write(MDIGlobals.Formen_Anordnung);
                        while (input.Position < 100)
                        {
                            // Writes 87 padding bytes after the 13 data bytes, so the file always
                            // ends at exactly 100 bytes.
                            writer.Write(Fuellwert);
                        }
                        break;
                    }
                }
            }
            catch
            {
                if (Aktion == 1)
                {
                    MessageBox.Show(MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 2], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (Aktion == 2)
                {
                    MessageBox.Show(MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 3], Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                // Closing the reader or writer also closes the FileStream underneath it.
                if (reader != null) reader.Close();
                if (writer != null) writer.Close();
            }
            return FileFullName;
        }
		/// <summary>
		/// Gives a new child the smallest free positive number among the open children of the same
		/// kind, with ANWENDUNG1 and all other windows counted separately. Children that already
		/// have a number return unchanged.
		/// </summary>
		private void Programmnummer(BASISPROJEKT Programm)
		{
            if (Programm == null || Programm.BGlobals.ProgrammNr != 0) return;
			try
			{
				// The maximum number in use starts at 1, and the arrays get max + 2 slots, so the
				// highest index and one free slot after it always exist. For example, ANWENDUNG1
				// numbers 1 and 3 give an array of length 5, mark slots 1 and 3, and the search
				// stops at 2; numbers 1, 2 and 3 give 4.
				var AAnzahl = 1;
				var BAnzahl = 1;
                var ProgrammNr = 0;
				for (var i = 0; i < MdiChildren.Length; i++)
				{
					var MdiChild = (BASISPROJEKT)MdiChildren[i];
					if (MdiChild is ANWENDUNG1)
					{
						if (AAnzahl < MdiChild.BGlobals.ProgrammNr) AAnzahl = MdiChild.BGlobals.ProgrammNr;
					}
					else
					{
						if (BAnzahl < MdiChild.BGlobals.ProgrammNr) BAnzahl = MdiChild.BGlobals.ProgrammNr;
					}
				}
				var AVorhanden = new int[AAnzahl + 2];
				var BVorhanden = new int[BAnzahl + 2];
				for (var i = 0; i < MdiChildren.Length; i++)
				{
					var MdiChild = (BASISPROJEKT)MdiChildren[i];
					if (MdiChild is ANWENDUNG1)
					{
						// The new child itself still has number 0, so it marks slot 0, which the
						// search below never examines.
						AVorhanden[MdiChild.BGlobals.ProgrammNr] = MdiChild.BGlobals.ProgrammNr;
					}
					else
					{
						BVorhanden[MdiChild.BGlobals.ProgrammNr] = MdiChild.BGlobals.ProgrammNr;
					}
				}
				if (Programm is ANWENDUNG1)
				{
					for (ProgrammNr = 1; ProgrammNr < AVorhanden.Length; ProgrammNr++)
					{
						if (AVorhanden[ProgrammNr] == 0)
						{
							break;
						}
					}
				}
				else
				{
					for (ProgrammNr = 1; ProgrammNr <= BVorhanden.Length; ProgrammNr++)
					{
						if (BVorhanden[ProgrammNr] == 0)
						{
							break;
						}
					}
				}
                Programm.BGlobals.ProgrammNr = ProgrammNr;
			}
			catch (Exception ausnahme)
			{
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}
		/// <summary>
		/// Counts every non-null exception. Only the first 25 are written to the log, each as a
		/// timestamp line, a message line and a line with the source followed by the stack trace.
		/// OnClosed reports the total count, and the license check receives it by ref.
		/// </summary>
		public void Ausnahmeprotokollierung(Exception exc, bool Messagebox)
        {
            if (exc == null) return;
            MDIGlobals.catch_Ausnahmen = MDIGlobals.catch_Ausnahmen + 1;
            if (MDIGlobals.SWriter != null && MDIGlobals.catch_Ausnahmen <= 25)
			{
                MDIGlobals.SWriter.WriteLine(DateTime.Now.ToString());
                MDIGlobals.SWriter.WriteLine(exc.Message);
                MDIGlobals.SWriter.WriteLine(exc.Source + exc.StackTrace);
            }
        }
		/// <summary>
		/// Aktion 1 loads through an open dialog, 2 saves through a save dialog, and any other
		/// value restores the default files. After a successful action, the status bar visibility
		/// and the stored window arrangement are applied again. Returns false on cancel, on a
		/// rejected path or on an exception.
		/// </summary>
		public bool MDI_Konfiguration(int Aktion)
		{
			try
			{
				if (Aktion == 1)
				{
					//'Load Configuration
					var Konfig_Pfad = Application.StartupPath + @"\Konfigurationen" + Init_Dateiname;
					var OpenDlg = new OpenFileDialog();
					OpenDlg.InitialDirectory = Path.GetDirectoryName(Konfig_Pfad);
					OpenDlg.FileName = Path.GetFileName(Konfig_Pfad);
					OpenDlg.AddExtension = false;
					// The filter lists only files named MDIInit_Daten.bin, and the dialog starts
					// in the Konfigurationen folder below the program folder.
					OpenDlg.Filter = "MDI-Konfiguration | MDIInit_Daten.bin";
					if (OpenDlg.ShowDialog() != DialogResult.OK) return false;
					else if (!OpenDlg.FileName.StartsWith(Application.StartupPath))
					{
						SystemSounds.Hand.Play();
						MessageBox.Show(MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 6], Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
					else MDI_Konfiguration_Laden(OpenDlg.FileName);
				}
				else if (Aktion == 2)
				{
					//'Save Configuration As File
					var Konfig_Pfad = Application.StartupPath + @"\Konfigurationen" + Init_Dateiname;
					var SaveDlg = new SaveFileDialog();
					SaveDlg.InitialDirectory = Path.GetDirectoryName(Konfig_Pfad);
					SaveDlg.FileName = Path.GetFileName(Konfig_Pfad);
					SaveDlg.AddExtension = false;
					SaveDlg.Filter = "MDI-Konfiguration | MDIInit_Daten.bin";
                    if (SaveDlg.ShowDialog() != DialogResult.OK) return false;
                    else if (!SaveDlg.FileName.StartsWith(Application.StartupPath))
					{
						SystemSounds.Hand.Play();
						MessageBox.Show(MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 6], Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}
					else MDI_Konfiguration_Speichern(SaveDlg.FileName);
				}
				else 
				{
					//'Restore Configuration
					MDI_Konfiguration_Wiederherstellen();
				}
				if (!MDIGlobals.StBarAnzeige)
                {
                    MDIGlobals.StBar.Hide();
                }
			    else
				{
                    MDIGlobals.StBar.Show();
                }
                FormenMenueOnPopup(null, EventArgs.Empty);     // a disabled item would ignore the click
                // The stored arrangement selects the window menu item by position, so a value of 1
                // replays TileVertical.
                MDIGlobals.FormenMenueItems[MDIGlobals.Formen_Anordnung].PerformClick();
                return true;
			}
			catch (Exception ausnahme)
			{
				SystemSounds.Question.Play();
				Ausnahmeprotokollierung(ausnahme, true);
				return false;
			}
		}
		//'Konfiguration wird vorher Ueberprüft und erst hier wieder hierher zurueck gegeben 
		public void MDI_Konfiguration_Laden(string Konfig_FileName)
		{
			try
			{
				// Removing StartupPath leaves a relative path: for StartupPath +
				// "\Konfigurationen\MDIInit_Daten.bin" this is
				// "\Konfigurationen\MDIInit_Daten.bin", and Konfig_Dateiname becomes
				// "\Konfigurationen", which the status bar shows.
				var Bedienersprache = 1;
				var Hilfesprache = 1;
				var FStr = new StringBuilder(256);
				FStr.Insert(0, Konfig_FileName);
				FStr.Replace(Application.StartupPath, "");
				MDIGlobals.Konfig_Dateiname.Remove(0, MDIGlobals.Konfig_Dateiname.Length);
				MDIGlobals.Konfig_Dateiname.Insert(0, Path.GetDirectoryName(FStr.ToString()));
				// Both languages are saved before reading and put back afterwards, so loading a
				// configuration never changes the language.
				Bedienersprache = MDIGlobals.User_Language;
				Hilfesprache = MDIGlobals.Help_Language;
				Programm_Init(1, FStr.ToString());
				MDIGlobals.User_Language = Bedienersprache;
				MDIGlobals.Help_Language = Hilfesprache;
				FStr.Remove(0, FStr.Length);
				FStr.Insert(0, Application.StartupPath + MDIGlobals.Anw1_Init_Dateiname);
				string DirStr = Path.GetDirectoryName(FStr.ToString());
				string Name = Path.GetFileNameWithoutExtension(FStr.ToString());
				DirectoryInfo di = new DirectoryInfo(DirStr);
				//'Alte Anw1-Konfiguration löschen
				foreach (FileInfo file in di.GetFiles(Name + "*.bin"))
				{
					File.Delete(file.FullName);
				}
				FStr.Remove(0, FStr.Length);
				FStr.Insert(0, Konfig_FileName);
				string Anw1_Datei = Path.GetDirectoryName(FStr.ToString()) + @"\" + Path.GetFileName(MDIGlobals.Anw1_Init_Dateiname);
				DirStr = Path.GetDirectoryName(Anw1_Datei);
				Name = Path.GetFileNameWithoutExtension(Anw1_Datei);
				DirectoryInfo di1 = new DirectoryInfo(DirStr);
				FileInfo[] files = di1.GetFiles(Name + "*.bin");
				//'Aufteilung der Anwendung1-Konfiguration auf die einzelnen Dateien
				for (var i = 0; i < files.Length; i++)
				{
					FStr.Remove(0, FStr.Length);
					FStr.Insert(0, Application.StartupPath + Path.GetDirectoryName(MDIGlobals.Anw1_Init_Dateiname) + @"\" + Path.GetFileNameWithoutExtension(MDIGlobals.Anw1_Init_Dateiname));
					if (i > 0) FStr.Append((i + 1).ToString());
					FStr.Append(".bin");
					File.Copy(files[i].FullName, FStr.ToString(), true);
					//'Anwendung1 erzeugen
					ToolStripMenuItem ProgrammMenueItem = MDIGlobals.ProgrammMenueItems[0];
					ProgrammMenueOnClick(ProgrammMenueItem, EventArgs.Empty);
				}
			}
			catch (Exception ausnahme)
			{
				SystemSounds.Question.Play();
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}
		public void MDI_Konfiguration_Speichern(string Konfig_FileName)
		{
			// Deletes the old ANWENDUNG1 files in the target folder, writes the window settings to
			// the chosen file through a path relative to StartupPath, and then lets each
			// ANWENDUNG1 child write its own file into the same folder. The relative folder is
			// kept in Konfig_Dateiname for the status bar.
			try
			{
                //'Anw1-Konfig Dateinamen muss mit dem MDI Konfg Namen ubereinstimmen!!!!!!
                StringBuilder FStr = new StringBuilder(256);
                //'Alte Anw1-Konfiguration löschen
                string Anw1_Datei = Path.GetDirectoryName(Konfig_FileName) + @"\" + Path.GetFileName(MDIGlobals.Anw1_Init_Dateiname);
                string DirStr = Path.GetDirectoryName(Anw1_Datei);
                string Name = Path.GetFileNameWithoutExtension(Anw1_Datei);
                DirectoryInfo di1 = new DirectoryInfo(DirStr);
				foreach (FileInfo file in di1.GetFiles(Name + "*.bin"))
				{
					File.Delete(file.FullName);
				}
				FStr.Remove(0, FStr.Length);
				FStr.Insert(0, Konfig_FileName);
				FStr.Replace(Application.StartupPath, "");
				MDIGlobals.Konfig_Dateiname.Remove(0, MDIGlobals.Konfig_Dateiname.Length);
                MDIGlobals.Konfig_Dateiname.Insert(0, Path.GetDirectoryName(FStr.ToString()));
                // A relative path is needed because Programm_Init puts StartupPath in front of it.
                Programm_Init(2, FStr.ToString());
				//'Speichern der Anwendung1-Konfigurationen
				for (var i = 0; i < MdiChildren.Length; i++)
				{
                    var MdiChild = (BASISPROJEKT)MdiChildren[i];
                    if (MdiChild is ANWENDUNG1)
					{
						// Each ANWENDUNG1 window writes its own file next to the saved
						// configuration, using the same relative folder and its own file name.
						MdiChild.Programm_Init(2, Path.GetDirectoryName(FStr.ToString()) + ((ANWENDUNG1)MdiChild).Eigene_Datei);
					}
				}
			}
			catch (Exception ausnahme)
			{
				SystemSounds.Question.Play();
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}
		//'Diese Konfiguration wird nur über Benutzung von Konfig-> Restore ausgeführt
		public void MDI_Konfiguration_Wiederherstellen()
		{
			// Re-reads the default settings file when it exists, keeping the current languages,
			// and then opens one ANWENDUNG1 window for each working file that matches the base
			// name. No files are copied here.
			try
			{
				var Bedienersprache = 1;
				var Hilfesprache = 1;
				StringBuilder FStr = new StringBuilder(256);
				FStr.Insert(0, Application.StartupPath + Init_Dateiname);
				if (File.Exists(FStr.ToString()))
				{
					Bedienersprache = MDIGlobals.User_Language;
					Hilfesprache = MDIGlobals.Help_Language;
					Programm_Init(1, Init_Dateiname);
					MDIGlobals.User_Language = Bedienersprache;
					MDIGlobals.Help_Language = Hilfesprache;
				}
				FStr.Remove(0, FStr.Length);
				FStr.Insert(0, Application.StartupPath + MDIGlobals.Anw1_Init_Dateiname);
				string DirStr = Path.GetDirectoryName(FStr.ToString());
				string Name = Path.GetFileNameWithoutExtension(FStr.ToString());
				DirectoryInfo di = new DirectoryInfo(DirStr);
				FileInfo[] files = di.GetFiles(Name + "*.bin");
				for (var i = 0; i < files.Length; i++)
				{
					//'Anwendung1 erzeugen
					ToolStripMenuItem ProgrammMenueItem = MDIGlobals.ProgrammMenueItems[0];
					ProgrammMenueOnClick(ProgrammMenueItem, EventArgs.Empty);
				}
			}
			catch (Exception ausnahme)
			{
				SystemSounds.Question.Play();
				Ausnahmeprotokollierung(ausnahme, true);
			}
		}
		public bool Alle_Formen_Schliessen()
		{
			try
			{
                // The confirmation (MessageBoxTexte column 0) appears only when more than one
                // child is open. With zero or one child the method closes without asking.
                var Antwort = DialogResult.OK;
				if (MdiChildren.Length > 1)
				{
					Antwort = MessageBox.Show(MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 0], Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
	            }
				if (Antwort == DialogResult.OK)
				{
					foreach (var ChildForm in MdiChildren)
                    {
                        ChildForm.Close();
                    }
                    // The shared dialog is dropped, so OnMdiChildActivate no longer rebinds it to
                    // a later child.
                    MDIGlobals.Anw1_Dialog = null;
					return true;
				}
				else return false;
			}
			catch (Exception ausnahme)
			{
				SystemSounds.Question.Play();
				Ausnahmeprotokollierung(ausnahme, true);
				return false;
			}
		}
		/// <summary>
		/// Shows the folder of the last loaded or saved configuration, with tooltip column 7, when
		/// one is recorded; otherwise shows the default text and tooltip from BasisTexte columns 2
		/// and 3.
		/// </summary>
		public void StatusBarText_Init()
		{
			var statusleiste = MDIGlobals.StBar.Items;
			if (MDIGlobals.Konfig_Dateiname.Length != 0)
			{
				statusleiste[0].Text = MDIGlobals.Konfig_Dateiname.ToString();
				statusleiste[0].ToolTipText = MDIGlobals.MessageBoxTexte[MDIGlobals.User_Language - 1, 7];
			}
			else
			{
				statusleiste[0].Text = MDIGlobals.BasisTexte[MDIGlobals.User_Language - 1, 2];
				statusleiste[0].ToolTipText = MDIGlobals.BasisTexte[MDIGlobals.User_Language - 1, 3];
			}
		}
	}
}
