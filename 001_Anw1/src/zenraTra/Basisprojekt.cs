/*
 * Runs a base window that drives a background drawing loop and adds menus, a status bar,
 * picture/audio/video display, printing, saving and sensor input. OnLoad reads a 200-byte settings
 * file and builds the panel, status bar and menus. It then starts a worker thread in
 * MT_Programmschleife and a one-shot timer that runs the start-up check. The worker calls
 * Programm, which draws to both the panel's Graphics and an off-screen bitmap held in
 * BASIS_GLOBALS. UI code that replaces or paints those objects brackets its work with
 * ThreadSynchroStart and ThreadSynchroEnde so the worker is parked first.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;         // Component
using System.CodeDom.Compiler;
using System.Reflection;
using System.Diagnostics;            // Process
using System.Drawing;
using System.Runtime.InteropServices;

namespace zenraTra
{
	[CLSCompliant(true)]
	public class BASISPROJEKT : Form
	{
		#region Felder
		/// <summary>
		/// Shared state passed to BASIS_PROCS and the dialogs; the UI and the worker both read and
		/// write through it.
		/// </summary>
		public BASIS_GLOBALS BGlobals;
		readonly BASIS_PROCS BasisProcs;
		BASIS_DIALOG BDialog;
		/// <summary>
		/// True only when the form is built through the password constructor; otherwise
		/// Kontrollmethode skips its check.
		/// </summary>
		readonly bool Kontroll_Ablauf;
		/// <summary>
		/// Decides what a failed check leads to: true keeps the program running as a test version,
		/// false closes the window and exits the application.
		/// </summary>
		readonly bool Lizenz_Ablauf;
		readonly string[] Kontroll_Pw;
		readonly Container components;
		/// <summary>
		/// Start of the current one-second window counted by Aufrufkontrolle; Sekunden counts
		/// completed windows and AufrufAnz the calls inside the current one.
		/// </summary>
		public DateTime Systemzeit;
		public int Sekunden;
		int AufrufAnz;

		/// <summary>
		/// Appended directly to the startup path, so it carries its own leading backslash.
		/// </summary>
		readonly string Init_Dateiname = "\\Init_Daten.bin";

		/// <summary>
		/// Startup folder, also the fallback folder when a stored media file is no longer found at
		/// its recorded path.
		/// </summary>
		public string DirectoryPath;

		/// <summary>
		/// True while the shown picture is animated through ImageAnimator; PanelOnPaint then draws
		/// it unscaled.
		/// </summary>
		bool Bildanimation;
		public bool Image_Anzeige;
		public bool Video_Anzeige, Audio_Anzeige;
		Windows.Media.Playback.MediaPlayer mediaPlayer;
		System.Windows.Forms.Timer BasisTimer;
		ToolStripStatusLabel StBarLabel1, StBarLabel2, StBarLabel3;
		/// <summary>
		/// Original picture size and its fitted display size, the latter recomputed in PanelOnPaint
		/// on each paint.
		/// </summary>
		Size ImageSize_Original, ImageSize;
		System.Drawing.Printing.PrintDocument PrtDoc;
		/// <summary>
		/// Tiling state for OnPrintPage: tiles still to print across and down, pages left in the
		/// job, and the current tile column and row; -1 marks the counts as not yet computed.
		/// </summary>
		int SeitenAnzHoriz, SeitenAnzVert, DruckerSeitenAnz;
		int SeitenNrHoriz, SeitenNrVert;
		PrintDialog PrtDialog;
		/// <summary>
		/// Last used media or save file; it is stored in the settings file and shown in the status
		/// bar in media mode.
		/// </summary>
		string DialogFileName;
		EventHandler ehAnimBitmap;
		Thread Arbeitsthread;
		/// <summary>
		/// Set by the UI thread to ask the worker to stop calling Basis; cleared once every
		/// ThreadSynchroStart has been matched by ThreadSynchroEnde.
		/// </summary>
		bool ThreadSynchro;
		/// <summary>
		/// Nesting depth of ThreadSynchroStart calls, so an inner ThreadSynchroEnde does not
		/// release the worker while an outer caller still needs it parked.
		/// </summary>
		private int SynchroStarts;
		/// <summary>
		/// Keeps MT_Programmschleife looping; OnClosed clears it.
		/// </summary>
		private bool ProgLoop;
		/// <summary>
		/// Makes Aufrufkontrolle restart its one-second count; set after any pass in which Programm
		/// did not run.
		/// </summary>
		private bool InitZeit;
		/// <summary>
		/// True while the worker is at a point where it touches no shared graphics: idling on a
		/// sync request or sleeping in one of the pause methods.
		/// </summary>
		private bool SynchroStatus;
		public Windows.Devices.Sensors.Accelerometer BSSensor;
		/// <summary>
		/// Latest accelerometer reading; Neue_Beschleunigung is set with each reading and is not
		/// cleared in this class.
		/// </summary>
		public BASIS_GLOBALS.PointF3D Beschleunigung;
		public bool Neue_Beschleunigung;
		public bool Shaken;
		public Windows.Devices.Sensors.SimpleOrientationSensor EOrtSensor;
		/// <summary>
		/// Last orientation other than face up or face down; FaceDown tracks those two separately.
		/// </summary>
		public Windows.Devices.Sensors.SimpleOrientation Displayausrichtung;
		public bool FaceDown;
		public Windows.Devices.Sensors.LightSensor Lichtsensor;
		/// <summary>
		/// Latest illuminance in lux; Neue_Lichtstaerke is set with each reading.
		/// </summary>
		public float Lichtstaerke;
		public bool Neue_Lichtstaerke;
		#endregion

		#region Konstruktoren
		// Konstruktoren
		public BASISPROJEKT()
		{
			// Parameterless form: no start-up check runs, because Kontroll_Ablauf keeps its
			// default false and Kontrollmethode then returns 1 without changing TESTVERSION.
			ProgLoop = true;                            // Endlosschleife des Modulthreads
			InitZeit = true;                            // Zeitzähler initialisieren

			SynchroStatus = true;                       // Synchronisierung am Anfang des Moduls
			// BASIS_PROCS is built on the same BASIS_GLOBALS instance, so the globals must exist
			// first.
			BGlobals = new BASIS_GLOBALS(this);         // Erzeugt globale Daten
			BasisProcs = new BASIS_PROCS(BGlobals);     // Erzeugt globale Prozeduren
		}

		/// <summary>
		/// Enables the start-up check with the given passwords; Lizenzschutz is kept in
		/// Lizenz_Ablauf and chooses between test version and exit when the check fails.
		/// </summary>
		public BASISPROJEKT(string[] Passwort, bool Lizenzschutz)
		{
			Kontroll_Ablauf = true;
			Lizenz_Ablauf = Lizenzschutz;
			Kontroll_Pw = Passwort;
			ProgLoop = true;                            // Endlosschleife des Modulthreads
			InitZeit = true;                            // Zeitzähler initialisieren

			SynchroStatus = true;                       // Synchronisierung am Anfang des Moduls
			BGlobals = new BASIS_GLOBALS(this);         // Erzeugt globale Daten
			BasisProcs = new BASIS_PROCS(BGlobals);     // Erzeugt globale Prozeduren
		}
		#endregion

		#region private Methoden
		//***********************************************************************************
		// Globale Methoden
		//*****************
		void Programmschleife(object obj, EventArgs ea)
		{
			// Runs once, from the 1 ms start timer created in OnLoad: the timer stops, unhooks
			// this handler and disposes itself, so the method never repeats.
			try
			{
				System.Windows.Forms.Timer Starttimer = (System.Windows.Forms.Timer)obj;
				Starttimer.Stop();
				Starttimer.Tick -= Programmschleife;
				Starttimer.Dispose();
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }

			// The check may change User_Language, so the menus are rebuilt afterwards in that
			// language; Kontrollmethode_Ok is raised only after both steps are done.
			Kontrollmethode();
			ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
			BGlobals.Kontrollmethode_Ok = true;
		}
		/// <summary>
		/// Returns 1 without checking when Kontroll_Ablauf is false; otherwise returns the code
		/// from Kontrollablauf, where 0 means a full version and every other value sets
		/// TESTVERSION. The pause toggles in the program and context menus run it again.
		/// </summary>
		int Kontrollmethode()
		{
			LIZENZSCHUTZ LZSchutz = new LIZENZSCHUTZ(this);

			int Err_Ok = 1;
			//---------------------------------------------------------------
			// allgemeine Kontrollroutine zum Kopierschutz und zum Ablaufdatum
			//----------------------------------------------------------------
			if (Kontroll_Ablauf)
			{
				int Start_Nr = 0;
				int User_Language = BGlobals.User_Language;
				// The language and the exception counter are passed by ref so the check can change
				// them; the resulting language becomes both the user and the help language.
				Err_Ok = LZSchutz.Kontrollablauf(Kontroll_Pw, Lizenz_Ablauf, ref Start_Nr, ref User_Language, ref BGlobals.catch_Ausnahmen);
				BGlobals.User_Language = BGlobals.Help_Language = User_Language;

				if (Err_Ok != 0)
				{
					BGlobals.TESTVERSION = true;

					if (Lizenz_Ablauf)
					{
						// Code 2 leaves the test version silent; any other non-zero code shows
						// text 4 of the message table in a modal info box owned by this form.
						if (Err_Ok != 2)
						{
							INFODIALOG IDialog = new INFODIALOG(BGlobals.User_Language);
							IDialog.Owner = this;
							IDialog.Text = Text;
							IDialog.Info_TextBox.Text = BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 4];
							_ = IDialog.ShowDialog();
							IDialog.Dispose();
						}
					}
					else
					{
						// Without license protection a failed check closes the form and ends the
						// application.
						Close();
						Application.Exit();
					}
				}
				else
				{
					BGlobals.TESTVERSION = false;
				}
			}

			return Err_Ok;
		}
		/// <summary>
		/// Sets the caption from column 0 of the text-table row for the current language;
		/// User_Language is 1-based, hence the minus one.
		/// </summary>
		protected virtual void Titeltext()
		{
			Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0];
		}

		delegate void TiteltextDelegate(string Titel, bool Symbol);

		/// <summary>
		/// Callable from any thread: off the UI thread it queues itself through BeginInvoke and
		/// returns at once. A title marked Symbol is applied only while the window is minimized,
		/// any other title only while it is not, so callers can send both and the matching one
		/// wins.
		/// </summary>
		public virtual void Titeltext(string Titel, bool Symbol)
		{
			if (InvokeRequired)
			{
				TiteltextDelegate dlgt = new(Titeltext);
				_ = BeginInvoke(dlgt, new object[] { Titel, Symbol });
				return;
			}

			if (Symbol && BGlobals.SymbolSize)
				Text = Titel;
			else if (!Symbol && !BGlobals.SymbolSize)
				Text = Titel;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected virtual void InitializeComponent()
		{
			SuspendLayout();
			// 
			// BASISPROJEKT
			// 
			AutoScaleBaseSize = new Size(5, 13);
			BackColor = Color.Bisque;
			ClientSize = new Size(313, 299);
			MinimumSize = new Size(100, 150);
			Name = "BASISPROJEKT";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Basisprojekt";
			ResumeLayout(false);
		}
		#endregion

		#region Methoden
		// HauptThread
		public void MT_Programmschleife()
		{
			// Waits until PanelOnResize has created the screen and bitmap Graphics, polling every
			// 10 ms with SynchroStatus raised so a UI sync request is never blocked during the
			// wait.
			while (BGlobals.GDIPlus == null || BGlobals.BitmapGrafik == null)
			{
				Arbeitsthread_pausieren(10);
			}

			do
			{
				// SynchroStatus is cleared before ThreadSynchro is read, so a UI thread that has
				// just set ThreadSynchro either sees the worker busy and waits, or the worker sees
				// ThreadSynchro and does not start Basis. While Basis runs the UI thread must not
				// replace GDIPlus or BasisBitmap.
				SynchroStatus = false;
				Thread.MemoryBarrier();
				if (!ThreadSynchro)
				{
					Basis();
					// While paused, and without Pause_Aussetzen, the worker sleeps 1 ms per pass
					// with SynchroStatus raised during the sleep.
					if (BGlobals.Pause && !BGlobals.Pause_Aussetzen)
					{
						Arbeitsthread_pausieren(1);
					}
				}
				else
				{
					// Reports idle so a waiting ThreadSynchroStart can continue, then yields 1 ms
					// before checking the request again.
					SynchroStatus = true;
					Thread.Sleep(1);
				}
			}
			while (ProgLoop);
			// After ProgLoop is cleared one final Basis pass runs before the thread ends.
			Basis();
		}
		/// <summary>
		/// Parks the worker before UI code touches shared graphics. Calls nest through
		/// SynchroStarts and each must be paired with ThreadSynchroEnde. If the worker is busy, it
		/// waits 10 ms and then up to 100 steps of 20 ms, about two seconds, for SynchroStatus;
		/// when that runs out it beeps, sets Pause and logs an InvalidOperationException, while
		/// ThreadSynchro stays set.
		/// </summary>
		public void ThreadSynchroStart()
		{
			ThreadSynchro = true;
			Thread.MemoryBarrier();                     // ThreadSynchro is seen before SynchroStatus is read
			SynchroStarts++;
			// Before OnLoad has started the worker there is nothing to wait for, though the
			// request is still counted.
			if (Arbeitsthread == null)
			{
				return;
			}
			try
			{
				// A worker that has ended, or one already reporting idle, needs no wait.
				if (!SynchroStatus && Arbeitsthread.IsAlive)
				{
					Thread.Sleep(10);
					while (!SynchroStatus)
					{
						int i = 0;
						do
						{
							Thread.Sleep(20);
							if (SynchroStatus)
							{
								break;
							}
							i++;
						}
						while (i < 100);
						if (!SynchroStatus)
						{
							System.Media.SystemSounds.Beep.Play();
							BGlobals.Pause = true;
							throw new InvalidOperationException("keine Synchronisation in ThreadSynchroStart");
						}
					}
				}
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, false); }
		}
		/// <summary>
		/// Undoes one ThreadSynchroStart; the worker resumes only when the count reaches zero, and
		/// a surplus call leaves the count at zero instead of negative.
		/// </summary>
		public void ThreadSynchroEnde()
		{
			if (--SynchroStarts <= 0)
			{
				ThreadSynchro = false;
				SynchroStarts = 0;
			}
		}
		/// <summary>
		/// Sleep that marks the worker idle for its duration, so UI sync requests succeed during
		/// it; MT_Programmschleife uses it while waiting and while paused.
		/// </summary>
		public void Arbeitsthread_pausieren(int Pausezeit)
		{
			SynchroStatus = true;
			Thread.Sleep(Pausezeit);
			SynchroStatus = false;
		}
		/// <summary>
		/// Busy-wait measured in microseconds: ticks are 100 ns, so elapsed ticks divided by 10
		/// give microseconds, and a Pausezeit of 500 loops until 5000 ticks have passed.
		/// SynchroStatus is raised for the span as in Arbeitsthread_pausieren.
		/// </summary>
		public void AT_Mikrosek_pausieren(long Pausezeit)
		{
			SynchroStatus = true;
			DateTime systemzeit0 = System.DateTime.Now;
			DateTime systemzeit1;
			do
			{
				systemzeit1 = DateTime.Now;
			}
			while ((systemzeit1.Ticks - systemzeit0.Ticks) / 10 < Pausezeit);
			SynchroStatus = false;
		}
		/// <summary>
		/// One worker step: Programm runs only when no media is shown and drawing is not paused, or
		/// Pause_Aussetzen overrides the pause; every skipped step sets InitZeit so call counting
		/// starts fresh afterwards.
		/// </summary>
		void Basis()
		{
			if (BGlobals.Multimedia_Anzeige == false && (BGlobals.Pause == false || BGlobals.Pause_Aussetzen == true))
			{
				Aufrufkontrolle();
				Programm();
			}
			else
			{
				InitZeit = true;
			}
		}
		/// <summary>
		/// Counts calls per second. 10,000,000 ticks are one second; when a second has passed, the
		/// count is published to AufrufFilterAnz, unless paused, and restarts. For example 240
		/// calls in the first second give AufrufFilterAnz 240 and Sekunden 1.
		/// </summary>
		void Aufrufkontrolle()
		{
			if (InitZeit)
			{
				Systemzeit = System.DateTime.Now;
				AufrufAnz = 0;
				Sekunden = 0;
				InitZeit = false;
			}
			DateTime systemzeit = System.DateTime.Now;
			AufrufAnz++;
			if ((Systemzeit.Ticks + 10000000) <= systemzeit.Ticks)
			{
				Systemzeit = systemzeit;
				Sekunden++;
				if (BGlobals.Pause == false)
				{
					BGlobals.AufrufFilterAnz = AufrufAnz;
				}
				AufrufAnz = 0;
			}
		}
		/// <summary>
		/// Default drawing step for derived forms to replace: draws one random shape on the screen
		/// and the same shape into the bitmap, so the bitmap holds everything drawn for repaint,
		/// print and save.
		/// </summary>
		protected virtual void Programm()
		{
			Pen Stift = null;
			Brush brush = null;
			try
			{
				Point point0 = new(), point1 = new();
				Rectangle rectangle = new();

				// Both points lie in the upper-left quarter; the rectangle takes point0 as its
				// corner and point1's coordinates as its size, so on an 800×600 panel its far edge
				// stays below 798×598.
				point0.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
				point0.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);
				point1.X = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Width / 2);
				point1.Y = BGlobals.rand.Next(BGlobals.GDIPlusClientSize.Height / 2);
				rectangle.X = point0.X;
				rectangle.Y = point0.Y;
				rectangle.Width = point1.X;
				rectangle.Height = point1.Y;

				// Casts a random value below 168 to KnownColor; the pen width is 1 to 6 pixels.
				Color color = Color.FromKnownColor((KnownColor)(BGlobals.rand.Next(168)));
				Stift = new Pen(color, BGlobals.rand.Next(6) + 1);
				brush = new SolidBrush(color);

				// Five shape kinds with equal chance: line, outlined rectangle, outlined ellipse,
				// filled rectangle and filled ellipse.
				switch (BGlobals.rand.Next(5))
				{
					case (0):
						// Doubling the end point lets lines reach across the whole panel rather
						// than only its upper-left quarter.
						point1.X *= 2;
						point1.Y *= 2;
						BGlobals.GDIPlus.DrawLine(Stift, point0, point1);
						BGlobals.BitmapGrafik.DrawLine(Stift, point0, point1);
						break;
					case (1):
						BGlobals.GDIPlus.DrawRectangle(Stift, rectangle);
						BGlobals.BitmapGrafik.DrawRectangle(Stift, rectangle);
						break;
					case (2):
						BGlobals.GDIPlus.DrawEllipse(Stift, rectangle);
						BGlobals.BitmapGrafik.DrawEllipse(Stift, rectangle);
						break;
					case (3):
						BGlobals.GDIPlus.FillRectangle(brush, rectangle);
						BGlobals.BitmapGrafik.FillRectangle(brush, rectangle);
						break;
					case (4):
						BGlobals.GDIPlus.FillEllipse(brush, rectangle);
						BGlobals.BitmapGrafik.FillEllipse(brush, rectangle);
						break;
				}
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, false); }
			finally
			{
				Stift.Dispose();
				brush.Dispose();
			}
		}
		delegate void Pause_MethodeDelegate(bool Pause);
		/// <summary>
		/// Callable from any thread. Syncs the pause check marks of the program and context menus;
		/// when unpausing while media is shown, it also leaves media mode.
		/// </summary>
		public void Pause_Methode(bool Pause)
		{
			try
			{
				if (InvokeRequired)
				{
					Pause_MethodeDelegate dlgt = new(Pause_Methode);
					_ = BeginInvoke(dlgt, new object[] { Pause });
					return;
				}
				if (BGlobals.StBar == null)
				{
					return;
				}
				if (BGlobals.BasisHauptMenue != null && BGlobals.BasisKontextMenue != null)
				{
					BGlobals.ProgrammMenueItems[0].Checked = Pause;
					BGlobals.KontextMenueItems[0].Checked = Pause;
				}
				if (!Pause && BGlobals.Multimedia_Anzeige)
				{
					BGlobals.Multimedia_Anzeige = Image_Anzeige = false;
					Video_Anzeige = Audio_Anzeige = false;
					// Stops the frame callbacks of an animated picture before media mode is left.
					if (BGlobals.BasisBitmap != null && System.Drawing.ImageAnimator.CanAnimate(BGlobals.BasisBitmap) && ehAnimBitmap != null)
					{
						System.Drawing.ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
					}
					if (BGlobals.FormPanel != null)
					{
						// Visible scroll bars are only hidden; without them PanelOnResize is run
						// to rebuild the screen Graphics and the drawing bitmap.
						if (BGlobals.VSProps.Visible || BGlobals.HSProps.Visible)
						{
							BGlobals.FormPanel.VerticalScroll.Visible = false;
							BGlobals.VSProps.Visible = false;
							BGlobals.FormPanel.HorizontalScroll.Visible = false;
							BGlobals.HSProps.Visible = false;
						}
						else
						{
							PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
						}
					}

					// Stops the one-second timer, which a picture load starts, and removes the
					// extra status labels when the bar holds them.
					BasisTimer?.Stop();

					if (BGlobals.StBar.Items.Contains(StBarLabel2))
						BGlobals.StBar.Items.Remove(StBarLabel2);
					if (BGlobals.StBar.Items.Contains(StBarLabel3))
						BGlobals.StBar.Items.Remove(StBarLabel3);
				}
				// Restores the status bar's default text for the now current mode.
				MenuCompleteHandler(null, System.EventArgs.Empty);
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}

		/// <summary>
		/// Counts every exception in catch_Ausnahmen but logs only the first 25, each as time,
		/// message, and source joined to the stack trace; with no writer open nothing is written.
		/// OnClosed reports the total count.
		/// </summary>
		public void Ausnahmeprotokollierung(Exception exc, bool Messagebox)
		{
			if (exc == null)
				return;

			BGlobals.catch_Ausnahmen++;

			if (BGlobals.SWriter != null && BGlobals.catch_Ausnahmen <= 25)
			{
				BGlobals.SWriter.WriteLine(System.DateTime.Now.ToString());
				BGlobals.SWriter.WriteLine(exc.Message);
				BGlobals.SWriter.WriteLine(exc.Source + exc.StackTrace);
			}
			if (Messagebox == true)
			{
				Messagebox = false;
			}
		}
		/// <summary>
		/// Liest (Aktion 1) oder schreibt (Aktion 2) die Initialisierungsdatei im Programmordner
		/// </summary>
		/// <param name="Aktion"></param> 1: Lesen, 2: Schreiben
		/// <param name="FileName"></param> Dateiname der Initialisierungsdatei
		/// <returns></returns> vollständiger Pfad der Initialisierungsdatei
		public virtual string Programm_Init(int Aktion, string FileName)
		{
			// The settings file is padded to this many bytes; reading skips up to the same mark,
			// so FileStreamPos ends at the end of the block.
			int streamgroesse = 200;                      // Sinnvolle Dateigröße der Init_Datei
			FileStream fs = null;
			// FileName brings its own leading backslash; TrimEnd keeps the separator from doubling
			// when the startup path ends in one.
			string FileFullName = Application.StartupPath.TrimEnd('\\') + FileName;
			try
			{
				if (Aktion == 1)
					fs = new FileStream(FileFullName, FileMode.Open, FileAccess.Read);		// öffnen zum Lesen
				else if (Aktion == 2)
					fs = new FileStream(FileFullName, FileMode.Create, FileAccess.Write);   // Schreiben
			}
			catch
			{
				// With no settings file to read, the language is guessed from the first three
				// letters of the input language's English name, ignoring case: German 1, English
				// 2, Spanish 3, Portuguese 4, Italian 5, French 6; any other keeps the current
				// value.
				if (Aktion == 1)
				{
					string input_language = Application.CurrentInputLanguage.Culture.EnglishName;
					if (String.Compare(input_language, 0, "German", 0, 3, true) == 0)
					{
						BGlobals.User_Language = BGlobals.Help_Language = 1;
					}
					else if (String.Compare(input_language, 0, "English", 0, 3, true) == 0)
					{
						BGlobals.User_Language = BGlobals.Help_Language = 2;
					}
					else if (String.Compare(input_language, 0, "Spanish", 0, 3, true) == 0)
					{
						BGlobals.User_Language = BGlobals.Help_Language = 3;
					}
					else if (String.Compare(input_language, 0, "Portug", 0, 3, true) == 0)
					{
						BGlobals.User_Language = BGlobals.Help_Language = 4;
					}
					else if (String.Compare(input_language, 0, "Italian", 0, 3, true) == 0)
					{
						BGlobals.User_Language = BGlobals.Help_Language = 5;
					}
					else if (String.Compare(input_language, 0, "French", 0, 3, true) == 0)
					{
						BGlobals.User_Language = BGlobals.Help_Language = 6;
					}
				}
				// The same warning appears whether opening for read or for write failed, and the
				// path is returned without touching the settings.
				_ = MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 1],
													Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);

				if (fs != null)
				{
					fs.Dispose();
					fs = null;
				}

				return FileFullName;
			}

			BinaryReader br = null;
			BinaryWriter bw = null;
			try
			{
				// Layout: five Int32 values (20 bytes), five Booleans (5 bytes), DialogFileName as
				// a length-prefixed string, one more Boolean, then false bytes up to the size
				// mark. A 30-character ASCII name takes 1 + 30 bytes, so the data end at byte 57
				// and 143 padding bytes follow. The read order must match the write order below.
				if (Aktion == 1)
				{
					br = new BinaryReader(fs);
					BGlobals.GrafikQualitaet = br.ReadInt32();
					BGlobals.PixelOffset = br.ReadInt32();
					BGlobals.EreignisAbfrageMax = br.ReadInt32();
					BGlobals.User_Language = br.ReadInt32();
					BGlobals.Help_Language = br.ReadInt32();
					BGlobals.BasisHauptMenueAnzeige = br.ReadBoolean();
					BGlobals.StBarAnzeige = br.ReadBoolean();
					BGlobals.Pause = br.ReadBoolean();
					BGlobals.TESTVERSION = br.ReadBoolean();
					BGlobals.Multimedia_Anzeige = br.ReadBoolean();
					DialogFileName = br.ReadString();
					// A stored name equal to this one-character marker lowers the skip target to
					// 100 bytes.
					if (DialogFileName == "\x01")           // letztes Init-Datei File
					{
						streamgroesse = 100;
					}
					// Names of three characters or fewer fall back to the startup folder.
					if (DialogFileName == null || DialogFileName.Length <= 3)
						DialogFileName = DirectoryPath;       // letztes Multimedia-File
					BGlobals.Ausnahmemeldung = br.ReadBoolean();

					// When a long name has already carried the data past the mark, nothing is
					// skipped.
					while (fs.Position < streamgroesse)
					{
						_ = br.ReadBoolean();
					}
					BGlobals.FileStreamPos = fs.Position;   // Aktive Pos bei Win nach Pause
				}
				else if (Aktion == 2)
				{
					bw = new BinaryWriter(fs);
					bw.Write(BGlobals.GrafikQualitaet);
					bw.Write(BGlobals.PixelOffset);
					bw.Write(BGlobals.EreignisAbfrageMax);
					bw.Write(BGlobals.User_Language);
					bw.Write(BGlobals.Help_Language);
					bw.Write(BGlobals.BasisHauptMenueAnzeige);
					bw.Write(BGlobals.StBarAnzeige);
					bw.Write(BGlobals.Pause);
					bw.Write(BGlobals.TESTVERSION);
					bw.Write(BGlobals.Multimedia_Anzeige);
					bw.Write(DialogFileName);
					bw.Write(BGlobals.Ausnahmemeldung);
					while (fs.Position < streamgroesse)
					{
						bw.Write(false);
					}
				}
			}
			catch
			{
				// Read failures show text 2 and write failures text 3; fields read before the
				// failure keep their new values.
				if (Aktion == 1)
				{
					_ = MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2],
										Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if (Aktion == 2)
				{
					_ = MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3],
										Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			finally
			{
				// Closing the reader or writer also closes the underlying FileStream.
				if (br != null)
				{
					br.Close();
				}
				if (bw != null)
				{
					bw.Close();
				}
			}

			return FileFullName;
		}
		/// <summary>
		/// Schaltet die StatusBar an oder aus
		/// </summary>
		protected void ErzeugeStatusBar(out StatusStrip StBar)
		{
			// The bar is created hidden when StBarAnzeige is off; BasisMenueOnClick toggles it
			// later.
			StBar = new StatusStrip();
			if (BGlobals.StBarAnzeige == false)
			{
				StBar.Hide();
			}
			StBar.Parent = this;
			StBar.ShowItemToolTips = true;
			StBar.Cursor = Cursors.Help;
			StBar.Dock = DockStyle.Bottom;

			StBarLabel1 = new ToolStripStatusLabel
			{
				Spring = true,
				Alignment = ToolStripItemAlignment.Left,
				TextAlign = ContentAlignment.MiddleLeft,
				BorderStyle = Border3DStyle.Sunken,
				BorderSides = ToolStripStatusLabelBorderSides.Top |
							  ToolStripStatusLabelBorderSides.Bottom |
							  ToolStripStatusLabelBorderSides.Left |
							  ToolStripStatusLabelBorderSides.Right,
				BackColor = SystemColors.MenuBar,
				Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2],
				ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3]
			};

			// Labels 2 and 3 are built but not added here; Pause_Methode removes them from the bar
			// when they are present.
			StBarLabel2 = new ToolStripStatusLabel
			{
				Spring = false,
				BorderStyle = Border3DStyle.Sunken,
				BorderSides = ToolStripStatusLabelBorderSides.Top |
							  ToolStripStatusLabelBorderSides.Bottom |
							  ToolStripStatusLabelBorderSides.Left |
							  ToolStripStatusLabelBorderSides.Right,
				BackColor = SystemColors.MenuBar
			};

			StBarLabel3 = new ToolStripStatusLabel
			{
				Spring = false,
				BorderStyle = Border3DStyle.Sunken,
				BorderSides = ToolStripStatusLabelBorderSides.Top |
							  ToolStripStatusLabelBorderSides.Bottom |
							  ToolStripStatusLabelBorderSides.Left |
							  ToolStripStatusLabelBorderSides.Right,
				BackColor = SystemColors.MenuBar
			};

			// Only the spring label fills the bar at first; the menu Select handlers write their
			// help texts into it.
			StBar.Items.Add(StBarLabel1);
		}
		/// <summary>
		/// MainForm FormPanel Eigenschaften zuweisen
		/// </summary>
		/// <param name="FormPanel"></param>
		/// <param name="VSProps"></param>
		/// <param name="HSProps"></param>
		protected void ErzeugeFormPanel(out Panel FormPanel, out VScrollProperties VSProps, out HScrollProperties HSProps)
		{
			// The panel fills the form and scrolls through VSProps and HSProps with AutoScroll
			// off; it accepts dropped media files.
			FormPanel = new Panel
			{
				AllowDrop = true,
				Parent = this,
				Dock = DockStyle.Fill,
				AutoScroll = false
			};
			VSProps = new VScrollProperties(FormPanel);
			HSProps = new HScrollProperties(FormPanel);

			// Eventhandler für Form und FormPanel zuweisen
			FormPanel.Resize += PanelOnResize;
			// The Move handler goes on the form itself, all others on the panel.
			Move += FormOnMove;
			FormPanel.Paint += PanelOnPaint;
			FormPanel.MouseDown += PanelOnMouseDown;
			FormPanel.MouseMove += PanelOnMouseMove;
			FormPanel.Scroll += PanelOnScroll;
			FormPanel.DragEnter += PanelOnDragEnter;
			FormPanel.DragDrop += PanelOnDragDrop;
		}

		delegate void ErzeugeFormMenuesDelegate(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue,
												int User_Language);

		/// <summary>
		/// Zeigt die in der Initialisierungdatei oder im Basisdialog angegebenen Hauptmenü-Buttons (La_Texte/HauptMenue Texte/Buttons) 
		/// mit ihren dazu gehörigen Menüeinträgen (PRG_Texte/MenueTexte) an 
		/// 
		/// </summary>
		/// <param name="BasisHauptMenue"></param> Programmhauptmenü vom Typ MenuStrip (ToolStrip)
		/// <param name="BasisKontextMenue"></param> Kontextmenü vom Typ ContextMenuStrip
		/// <param name="User_Language"></param> Aktuelle Sprache des Nutzers
		public virtual void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue,
											  int User_Language)
		{
			// Builds the main menu, the context menu and the language submenus in the given
			// language and replaces the old ones. Each item's ImageIndex holds its position, which
			// the click and select handlers use to tell items apart and to find the help text in
			// column 1 of the text tables.
			try
			{
				// Off the UI thread the call is queued through BeginInvoke and returns at once.
				if (InvokeRequired)
				{
					ErzeugeFormMenuesDelegate dlgt = new(ErzeugeFormMenues);
					_ = BeginInvoke(dlgt, new object[] { BasisHauptMenue, BasisKontextMenue, User_Language });
					return;
				}

				MenuStrip MenueStrip = new MenuStrip();
				int Lang;
				Lang = User_Language;
				// User_Language is 1-based and the text tables 0-based; a value of 0 is used
				// unchanged.
				if (User_Language >= 1)
					Lang = Lang - 1; // PRG_Daten - Feld beginnt bei 0, La_Daten bei 1

				// Menübutton-Leiste für die Hauptmenüs 
				EventHandler HMenuSelect = new(HauptMenueOnSelect);
				ToolStripMenuItem[] HauptMenueItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1)];

				for (int x = 0; x < BASIS_MENUE_TEXTE.HauptMenueTexte.GetLength(1); x++)
				{
					HauptMenueItems[x] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.HauptMenueTexte[Lang, x, 0]);
					HauptMenueItems[x].ImageIndex = x;
					HauptMenueItems[x].MouseHover += HMenuSelect;
					HauptMenueItems[x].MouseLeave += MenuCompleteHandler;
					HauptMenueItems[x].DropDownClosed += MenuCompleteHandler;
				} // for
				// DropDownOpening-Methode für ProgrammMenü
				HauptMenueItems[0].DropDownOpening += ProgrammMenueOnPopup;

				MenueStrip.Items.AddRange(HauptMenueItems);
				BGlobals.HauptMenueItems = HauptMenueItems;

				// Menü 1-Button (Programm_Menue Themen )
				EventHandler ProgrammMenueHandler = new(ProgrammMenueOnClick);
				EventHandler MenueSelect = new(ProgrammMenueOnSelect);
				ToolStripMenuItem[] ProgrammMenueItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1)];
				for (int x = 0; x < BASIS_MENUE_TEXTE.ProgrammMenueTexte.GetLength(1); x++)
				{
					ProgrammMenueItems[x] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.ProgrammMenueTexte[Lang, x, 0],
																  null, ProgrammMenueHandler);
					ProgrammMenueItems[x].ImageIndex = x;
					ProgrammMenueItems[x].MouseHover += MenueSelect;
				}
				// F3 triggers item 0, the pause toggle, whose check mark follows the stored pause
				// state.
				ProgrammMenueItems[0].ShortcutKeys = Keys.F3;
				if (BGlobals.Pause == true)
				{
					ProgrammMenueItems[0].Checked = true;
				}
				BGlobals.ProgrammMenueItems = ProgrammMenueItems;

				HauptMenueItems[0].DropDownItems.AddRange(ProgrammMenueItems);
				// Separator after the first program entry.
				HauptMenueItems[0].DropDownItems.Insert(1, new ToolStripSeparator());

				HauptMenueItems[1].DropDownOpening += BasisMenueOnPopup;
				// Menü 2-Button (Basis_Menue Themen )
				EventHandler BasisMenueHandler = new(BasisMenueOnClick);
				MenueSelect = new(BasisMenueOnSelect);
				ToolStripMenuItem[] BasisMenueItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1)];
				for (int x = 0; x < BASIS_MENUE_TEXTE.BasisMenueTexte.GetLength(1); x++)
				{
					BasisMenueItems[x] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.BasisMenueTexte[Lang, x, 0],
															   null, BasisMenueHandler);
					BasisMenueItems[x].MouseHover += MenueSelect;
					BasisMenueItems[x].ImageIndex = x;
				}
				// Basis items by index: 0 settings dialog, 1 print, 2 save, 3 load media, 4
				// original size, 5 status bar; load media is disabled in a test version.
				BasisMenueItems[0].ShortcutKeys = Keys.Control | Keys.B;
				BasisMenueItems[1].ShortcutKeys = Keys.Control | Keys.P;
				BasisMenueItems[2].ShortcutKeys = Keys.Control | Keys.S;
				BasisMenueItems[3].ShortcutKeys = Keys.Control | Keys.L;
				BasisMenueItems[3].Enabled = !BGlobals.TESTVERSION;	// wie BasisMenueOnPopup
				BasisMenueItems[4].ShortcutKeys = Keys.Control | Keys.O;
				BasisMenueItems[4].Checked = BGlobals.Originalgroesse;
				BasisMenueItems[5].Checked = BGlobals.StBarAnzeige;
				BGlobals.BasisMenueItems = BasisMenueItems;

				HauptMenueItems[1].DropDownItems.AddRange(BasisMenueItems);
				// Inserted before item 5, the status bar toggle.
				HauptMenueItems[1].DropDownItems.Insert(5, new ToolStripSeparator());

				// Menü 3-Button (Hilfe Themen)
				EventHandler HilfeMenueHandler = new(HilfeMenueOnClick);
				MenueSelect = new EventHandler(HilfeMenueOnSelect);
				ToolStripMenuItem[] HilfeMenueItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1)];

				for (int x = 0; x < BASIS_MENUE_TEXTE.HilfeMenueTexte.GetLength(1); x++)
				{
					HilfeMenueItems[x] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.HilfeMenueTexte[Lang, x, 0],
															   null, HilfeMenueHandler);
					HilfeMenueItems[x].MouseHover += MenueSelect;
					HilfeMenueItems[x].ImageIndex = x;
				}
				HilfeMenueItems[1].ShortcutKeys = Keys.F1;
				BGlobals.HilfeMenueItems = HilfeMenueItems;

				HauptMenueItems[2].DropDownItems.AddRange(HilfeMenueItems);
				// The second insert counts the first separator: items h0, h1, h2, h3 become h0,
				// sep, h1, h2, sep, h3, so the second separator stands before the about entry.
				HauptMenueItems[2].DropDownItems.Insert(1, new ToolStripSeparator());
				HauptMenueItems[2].DropDownItems.Insert(4, new ToolStripSeparator());

				// Menü 3-1-Button (zur Auswahl der Menü-Menüsprache)
				EventHandler SpracheMenueHandler = new(SpracheMenueOnClick);
				MenueSelect = new(SpracheMenueOnSelect);
				ToolStripMenuItem[] SpracheMenueItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1)];
				for (int x = 0; x < BASIS_MENUE_TEXTE.SpracheMenueTexte.GetLength(1); x++)
				{
					SpracheMenueItems[x] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.SpracheMenueTexte[Lang, x, 0],
																 null, SpracheMenueHandler);
					SpracheMenueItems[x].MouseHover += MenueSelect;
					SpracheMenueItems[x].ImageIndex = x;
					SpracheMenueItems[x].CheckState = CheckState.Unchecked;
				}
				// Checks the current menu language; item 6 of this list hosts the help-language
				// submenu.
				SpracheMenueItems[Lang].CheckState = CheckState.Checked;
				HilfeMenueItems[0].DropDownItems.AddRange(SpracheMenueItems);
				BGlobals.SpracheMenueItems = SpracheMenueItems;

				// Menü 3-1-2-Button (zur Auswahl der Menü-Hilfesprache)
				EventHandler HtSpracheMenueHandler = new(HilfeTextSpracheMenueOnClick);
				MenueSelect = new(HilfeTextSpracheMenueOnSelect);
				ToolStripMenuItem[] HtSpracheMenueItems = new
									  ToolStripMenuItem[BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1)];
				for (int x = 0; x < BASIS_MENUE_TEXTE.HtSpracheMenueTexte.GetLength(1); x++)
				{
					HtSpracheMenueItems[x] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.HtSpracheMenueTexte[Lang, x, 0],
																   null, HtSpracheMenueHandler);
					HtSpracheMenueItems[x].MouseHover += MenueSelect;
					HtSpracheMenueItems[x].ImageIndex = x;
					HtSpracheMenueItems[x].CheckState = CheckState.Unchecked;
				}
				// Help_Language is 1-based as well and picks which help-language entry is checked.
				HtSpracheMenueItems[BGlobals.Help_Language - 1].CheckState = CheckState.Checked;
				SpracheMenueItems[6].DropDownItems.AddRange(HtSpracheMenueItems);
				BGlobals.HtSpracheMenueItems = HtSpracheMenueItems;

				// The worker is parked while the form's menu is swapped and the old menu disposed.
				ThreadSynchroStart();

				// Abhängig vom Wert im Init-Dialog und im Basis-Dialog
				if (BGlobals.BasisHauptMenueAnzeige == true)          // Anzeigen des Menüs  ?
				{
					// The new strip becomes MainMenuStrip and is parented only when
					// BasisHauptMenueAnzeige is set; otherwise it is kept but not shown.
					MainMenuStrip = MenueStrip;                     // zuweisen auch zu MainForm.MainMenu
				}

				// The old main menu is disposed before the reference parameter points at the new
				// one.
				if (BasisHauptMenue != null)
					BasisHauptMenue.Dispose();                      // BasisHauptMenue freigeben

				BasisHauptMenue = MenueStrip;

				if (BGlobals.BasisHauptMenueAnzeige == true)
				{
					BasisHauptMenue.Parent = this;
				}

				// Title, status text and context menu are refreshed so all follow the new
				// language.
				Titeltext();												 // Überschriften der Basis-Form
				MenuCompleteHandler(null, System.EventArgs.Empty);
				ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);   // Kontextmenü für FormPanel

				ThreadSynchroEnde();
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}
		/// <summary>
		/// Das Kontextmenu wird mit dem Ausgewählten Programmsprache erzeugt
		/// </summary>
		/// <param name="BasisKontextMenue"></param> Kontextmenü vom Typ ContextMenuStrip
		/// <param name="User_Language"></param> Aktuelle Sprache des Nutzers
		public virtual void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language)
		{
			// Replaces the context menu: the old one is disposed, a new one is built from
			// KontextMenueTexte in the given language and set as the form's ContextMenuStrip. Item
			// indexes match the cases in KontextMenueOnClick.
			try
			{
				if (BasisKontextMenue != null)
					BasisKontextMenue.Dispose();        // BasisKontextMenue freigeben
				BasisKontextMenue = new ContextMenuStrip();

				int Lang;
				Lang = User_Language;
				if (User_Language >= 1)
					Lang = Lang - 1;

				// Indizes:
				// KontextMenueItems[0] = Form-Kontextmenü  im Programmenü Pause/Weiter
				// KontextMenueItems[1] = Form-Kontextmenü "                  '    Dialog Einstellungen"
				// KontextMenueItems[2] = Form-Kontextmenü "                  '    Drucken"
				// KontextMenueItems[3] = Form-Kontextmenü "                  '    Speichern"
				EventHandler KontextMenueHandler = new(KontextMenueOnClick);
				EventHandler MSelect = new(KontextMenueOnSelect);
				ToolStripMenuItem[] KontextMenueItems = new ToolStripMenuItem[BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
				for (int x = 0; x < BASIS_MENUE_TEXTE.KontextMenueTexte.GetLength(1); x++)
				{
					KontextMenueItems[x] = new ToolStripMenuItem(BASIS_MENUE_TEXTE.KontextMenueTexte[Lang, x, 0],
																 null, KontextMenueHandler);
					KontextMenueItems[x].ImageIndex = x;
					KontextMenueItems[x].CheckState = CheckState.Unchecked;
					KontextMenueItems[x].MouseHover += MSelect;
				} // for
				if (BGlobals.Pause == true)
				{
					KontextMenueItems[0].Checked = true;
				}
				BasisKontextMenue.Items.AddRange(KontextMenueItems);
				// Opening- und Closed-Methode für KontextMenü
				BasisKontextMenue.Opening += KontextMenueOnPopup;
				// Closing the menu restores the status bar text.
				BasisKontextMenue.Closed += MenuCompleteHandler;
				BGlobals.KontextMenueItems = KontextMenueItems;
				ContextMenuStrip = BasisKontextMenue;
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Start-up order: component setup, title, exception log, settings, timer and icon first;
		/// then panel, status bar and menus, an optional media reload, and last the worker thread
		/// and the one-shot start timer. The two blocks catch separately, so a failure in the first
		/// still lets the window be built.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			try
			{
				InitializeComponent();
				DirectoryPath = DialogFileName = Application.StartupPath;
				Titeltext();

				// Datei für InstanceException-Daten wird initialisiert
				string Dateiname = Text.Replace(" (Testversion)", "");
				string Exception_Filename = DirectoryPath + "\\" + Dateiname + "_Exceptions.txt";
				// Several windows of one program in the Multimedia Theater share this log, so it is
				// opened for shared writing.
				FileInfo fInfo = new FileInfo(Exception_Filename);
				// A log larger than 1,000,000 bytes is started fresh; a smaller or missing one is
				// appended to or created.
				if (fInfo.Exists && fInfo.Length > 1000000)
				{
					BGlobals.SWriter = new StreamWriter(new FileStream(Exception_Filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite));
				}
				else    // bei vorhandener Datei wird an den existierenden Text angehängt
				{
					BGlobals.SWriter = new StreamWriter(new FileStream(Exception_Filename, FileMode.Append, FileAccess.Write, FileShare.ReadWrite));
				}
				// AutoFlush puts each log line on disk as it is written.
				BGlobals.SWriter.AutoFlush = true;

				// Reading the settings here sets language, pause state, media flag and last file
				// before the menus and status bar are built from them.
				_ = Programm_Init(1, Init_Dateiname);

				BasisTimer = new()
				{
					Interval = 1000                     // alle 1000 ms
				};
				// Basis_Zeitgeber then ticks once per second while the timer runs; it is started
				// when a picture is loaded.
				BasisTimer.Tick += new(Basis_Zeitgeber);

				ComponentResourceManager resources = new(typeof(BASISPROJEKT));
				Icon = resources.GetObject("Basis1") as Icon;
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }

			try
			{
				StartPosition = FormStartPosition.CenterScreen;
				MenuStart += MenuStartHandler;
				ErzeugeFormPanel(out BGlobals.FormPanel, out BGlobals.VSProps, out BGlobals.HSProps);
				ErzeugeStatusBar(out BGlobals.StBar);           // siehe weiter oben
				ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);

				// Reopens the last media file named in the settings, without a dialog.
				if (BGlobals.Multimedia_Anzeige)                // Wenn "letztes" Multimedia vorhanden, dann laden
					Image_Audio_Video_Laden(false);

				//Arbeitsthread
				Arbeitsthread = new(MT_Programmschleife)
				{
					Name = Text
				};
				// The worker, named after the window title, starts now and waits in
				// MT_Programmschleife until PanelOnResize has created the Graphics.
				Arbeitsthread.Start();

				// A 1 ms timer runs Programmschleife once the message loop is active.
				System.Windows.Forms.Timer Starttimer = new()
				{
					Interval = 1
				};
				Starttimer.Tick += Programmschleife;
				Starttimer.Start();
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}
		/// <summary>
		/// SymbolSize tracks whether the window is minimized; PanelOnResize skips rebuilds while it
		/// is set, and Titeltext picks its title by it.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			if (FormWindowState.Minimized == WindowState)
			{
				BGlobals.SymbolSize = true;
			}
			else if (BGlobals.SymbolSize)
			{
				BGlobals.SymbolSize = false;
			}
			base.OnResize(e);
		}
		protected virtual void FormOnMove(object form, EventArgs e)
		{
		}
		/// <summary>
		/// While a picture is shown, wheel turns over the upper half of the panel scroll vertically
		/// and over the lower half horizontally. Values are clamped: a value of 50 and a delta of
		/// -120 give -70, which becomes Minimum. The panel repaints only when a value changed.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			int VsValue = BGlobals.VSProps.Value;
			int HsValue = BGlobals.HSProps.Value;
			if (Image_Anzeige)
			{
				if (e.Y <= BGlobals.GDIPlusClientSize.Height / 2)
				{
					VsValue += e.Delta;
				}
				else
				{
					HsValue += e.Delta;
				}
			}

			if (VsValue < BGlobals.VSProps.Minimum)
				VsValue = BGlobals.VSProps.Minimum;
			if (VsValue > BGlobals.VSProps.Maximum)
				VsValue = BGlobals.VSProps.Maximum;

			if (HsValue < BGlobals.HSProps.Minimum)
				HsValue = BGlobals.HSProps.Minimum;
			if (HsValue > BGlobals.HSProps.Maximum)
				HsValue = BGlobals.HSProps.Maximum;

			if (VsValue != BGlobals.VSProps.Value || HsValue != BGlobals.HSProps.Value)
			{
				BGlobals.VSProps.Value = VsValue;
				BGlobals.HSProps.Value = HsValue;
				BGlobals.FormPanel.Invalidate();
			}
		}
		/// <summary>
		/// Keyboard navigation: the Pause key pauses drawing, Home and End jump to the scroll ends,
		/// Page keys scroll by LargeChange. Arrow and number-pad keys scroll when the matching bar
		/// is visible and otherwise move the mouse pointer by 20 pixels, or 5 with Ctrl. With Ctrl,
		/// scrolling uses SmallChange instead of LargeChange.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);

			int VsValue = BGlobals.VSProps.Value;
			int HsValue = BGlobals.HSProps.Value;
			Point newPoint = Cursor.Position;
			Point Schrittweite = Point.Empty;
			int Zeigerschritt = e.Control ? 5 : 20;

			Schrittweite.X = e.Control ? BGlobals.HSProps.SmallChange : BGlobals.HSProps.LargeChange;
			Schrittweite.Y = e.Control ? BGlobals.VSProps.SmallChange : BGlobals.VSProps.LargeChange;

			switch (e.KeyCode)
			{
				case (Keys.Pause):								// Taste Pause/SysReq
					{
						BGlobals.Pause = true;
						break;
					}
				case (Keys.Home):								// Taste Pos1
					{
						if (BGlobals.HSProps.Visible)
							HsValue = BGlobals.HSProps.Minimum;
						if (BGlobals.VSProps.Visible)
							VsValue = BGlobals.VSProps.Minimum;
						break;
					}
				case (Keys.End):								// Taste Ende
					{
						if (BGlobals.HSProps.Visible)
							HsValue = BGlobals.HSProps.Maximum;
						if (BGlobals.VSProps.Visible)
							VsValue = BGlobals.VSProps.Maximum;
						break;
					}
				case (Keys.PageDown):							// Taste Bld_ab
					{
						if (BGlobals.VSProps.Visible)
							VsValue = Math.Min(BGlobals.VSProps.Maximum, VsValue + BGlobals.VSProps.LargeChange);
						break;
					}
				case (Keys.PageUp):							// Taste Bld_auf
					{
						if (BGlobals.VSProps.Visible)
							VsValue = Math.Max(BGlobals.VSProps.Minimum, VsValue - BGlobals.VSProps.LargeChange);
						break;
					}
				// Kursorsteuerung
				case (Keys.Right):							// Kurser recht
				case (Keys.NumPad6):						// Kurser recht
					{
						if (BGlobals.HSProps.Visible)
							HsValue = Math.Min(BGlobals.HSProps.Maximum, (HsValue + Schrittweite.X));
						else
							newPoint.X += Zeigerschritt;
						break;
					}
				case (Keys.Left):								// Kurser links
				case (Keys.NumPad4):							// Kurser links
					{
						if (BGlobals.HSProps.Visible)
							HsValue = Math.Max(BGlobals.HSProps.Minimum, HsValue - Schrittweite.X);
						else
							newPoint.X -= Zeigerschritt;
						break;
					}
				case (Keys.Down):								// Kurser runter
				case (Keys.NumPad2):						// Taste 2
					{
						if (BGlobals.VSProps.Visible)
							VsValue = Math.Min(BGlobals.VSProps.Maximum, VsValue + Schrittweite.Y);
						else
							newPoint.Y += Zeigerschritt;
						break;
					}
				case (Keys.Up):								// Kurser rauf
				case (Keys.NumPad8):						// TasteT 8
					{
						if (BGlobals.VSProps.Visible)
							VsValue = Math.Max(BGlobals.VSProps.Minimum, VsValue - Schrittweite.Y);
						else
							newPoint.Y -= Zeigerschritt;
						break;
					}
				// These number-pad keys are accepted but change nothing.
				case (Keys.NumPad3):							// TasteT 3: Rechte untere Ecke
				case (Keys.NumPad5):							// TasteT 5: Unten
				case (Keys.NumPad7):							// TasteT 7: Linke obere Ecke
					{

						break;
					}
			} // switch

			// Final clamp to the scroll ranges; the panel repaints only when a value changed.
			if (VsValue < BGlobals.VSProps.Minimum)
				VsValue = BGlobals.VSProps.Minimum;
			if (VsValue > BGlobals.VSProps.Maximum)
				VsValue = BGlobals.VSProps.Maximum;

			if (HsValue < BGlobals.HSProps.Minimum)
				HsValue = BGlobals.HSProps.Minimum;
			if (HsValue > BGlobals.HSProps.Maximum)
				HsValue = BGlobals.HSProps.Maximum;

			if (VsValue != BGlobals.VSProps.Value || HsValue != BGlobals.HSProps.Value)
			{
				BGlobals.VSProps.Value = VsValue;
				BGlobals.HSProps.Value = HsValue;
				BGlobals.FormPanel.Invalidate();
			}
			// The pointer position is written back even when it did not change.
			Cursor.Position = newPoint;
		}
		/// <summary>
		/// Saves the settings first, then stops the worker and waits up to 3000 ms. Shared
		/// graphics, panel, menus, timer and log are freed only when the worker has ended, since it
		/// may still be drawing; otherwise they are left as they are. Errors here are swallowed.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			Programm_Init(2, Init_Dateiname);
			// Clearing ProgLoop ends the worker loop after its current pass and one final Basis
			// call.
			ProgLoop = false;

			try
			{
				bool Thread_beendet = Arbeitsthread.Join(3000);			// wartet max. 3000 ms
				// With Ausnahmemeldung on, reports how many exceptions were counted during the
				// run.
				if (BGlobals.catch_Ausnahmen > 0 && BGlobals.Ausnahmemeldung)
				{
					_ = MessageBox.Show(BGlobals.catch_Ausnahmen.ToString() + BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 5],
									Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				if (Thread_beendet)		// Arbeitsthread beendet
				{
					if (BGlobals.GDIPlus != null)
					{
						BGlobals.GDIPlus.Dispose();
						BGlobals.GDIPlus = null;
					}

					// The frame callbacks stop before the bitmap is disposed.
					if (System.Drawing.ImageAnimator.CanAnimate(BGlobals.BasisBitmap) && ehAnimBitmap != null)
					{
						System.Drawing.ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
					}
					if (BGlobals.BasisBitmap != null)
					{
						BGlobals.BasisBitmap.Dispose();
						BGlobals.BasisBitmap = null;
					}

					if (BGlobals.BitmapGrafik != null)
					{
						BGlobals.BitmapGrafik.Dispose();
						BGlobals.BitmapGrafik = null;
					}
					if (BGlobals.FormPanel != null)
					{
						BGlobals.FormPanel.Dispose();
						BGlobals.FormPanel = null;
					}
					if (BGlobals.StBar != null)
					{
						BGlobals.StBar.Dispose();
						BGlobals.StBar = null;
					}
					if (BGlobals.BasisHauptMenue != null)
					{
						BGlobals.BasisHauptMenue.Dispose();
						BGlobals.BasisHauptMenue = null;
					}
					if (BGlobals.BasisKontextMenue != null)
					{
						BGlobals.BasisKontextMenue.Dispose();
						BGlobals.BasisKontextMenue = null;
					}

					if (BasisTimer != null)
					{
						BasisTimer.Stop();
						BasisTimer.Tick -= Basis_Zeitgeber;
						BasisTimer.Dispose();
					}

					// The log writer is closed last.
					if (BGlobals.SWriter != null)
					{
						BGlobals.SWriter.Close();
						BGlobals.SWriter.Dispose();
						BGlobals.SWriter = null;
					}
				}
			}
			catch { }
		}
		/// <summary>
		/// Release all resources used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)					// Releases the Component and its children.
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);					// Releases the Form and its children.
		}
		#endregion

		#region Methoden für Form
		//***********************************************************************************
		// Form-Methoden
		//**************
		protected virtual void PanelOnResize(object panel, EventArgs e)
		{
			// A minimized window has no usable client size, so the graphics are kept until it is
			// restored. Under Mono a restored MDI child is laid out once more at its minimized,
			// empty size, which is skipped the same way.
			if (BGlobals.SymbolSize || BGlobals.FormPanel.ClientSize.Width == 0 || BGlobals.FormPanel.ClientSize.Height == 0)
				return;

			// Rebuilds the panel's Graphics for every usable size and applies the quality
			// settings: GrafikQualitaet and PixelOffset 0 map to None, 1 to AntiAlias or Half, 2
			// to HighQuality, 3 to HighSpeed; other values keep the defaults. The worker stays
			// parked throughout.
			try
			{
				ThreadSynchroStart();

				if (BGlobals.GDIPlus != null)
				{
					BGlobals.GDIPlus.Dispose();
					BGlobals.GDIPlus = null;
				}
				BGlobals.GDIPlus = BGlobals.FormPanel.CreateGraphics();
				// The worker reads this size to place random shapes, the painter to scale
				// pictures.
				BGlobals.GDIPlusClientSize = BGlobals.FormPanel.ClientSize;

				// Grafikausgaben abstimmen
				if (BGlobals.GrafikQualitaet == 0)
				{
					BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				}
				else if (BGlobals.GrafikQualitaet == 1)
				{
					BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				}
				else if (BGlobals.GrafikQualitaet == 2)
				{
					BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				}
				else if (BGlobals.GrafikQualitaet == 3)
				{
					BGlobals.GDIPlus.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
				}

				if (BGlobals.PixelOffset == 0)
				{
					BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
				}
				else if (BGlobals.PixelOffset == 1)
				{
					BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
				}
				else if (BGlobals.PixelOffset == 2)
				{
					BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				}
				else if (BGlobals.PixelOffset == 3)
				{
					BGlobals.GDIPlus.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
				}

				// A shown drawing or media bitmap survives the resize; for media only the scroll
				// ranges are updated. The early return still runs the finally block.
				if (BGlobals.BasisBitmap != null)
				{
					if (BGlobals.Grafik_Anzeige || BGlobals.Multimedia_Anzeige)
					{
						if (BGlobals.Multimedia_Anzeige)
						{
							BasisProcs.Rollbalkenverw();
						}
						return;
					}
				}

				// Neue Grafik wird erzeugt.
				if (BGlobals.BasisBitmap != null)
				{
					BGlobals.BasisBitmap.Dispose();
					BGlobals.BasisBitmap = null;
				}
				if (BGlobals.BitmapGrafik != null)
				{
					BGlobals.BitmapGrafik.Dispose();
					BGlobals.BitmapGrafik = null;
				}
				// The new drawing bitmap matches the client size and takes its resolution from the
				// screen Graphics; earlier drawing is discarded.
				BGlobals.BasisBitmap = new Bitmap(BGlobals.GDIPlusClientSize.Width,
													BGlobals.GDIPlusClientSize.Height, BGlobals.GDIPlus);
				BGlobals.BitmapGrafik = Graphics.FromImage(BGlobals.BasisBitmap);

				if (BGlobals.GrafikQualitaet == 0)
				{
					BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
				}
				else if (BGlobals.GrafikQualitaet == 1)
				{
					BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				}
				else if (BGlobals.GrafikQualitaet == 2)
				{
					BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				}
				else if (BGlobals.GrafikQualitaet == 3)
				{
					BGlobals.BitmapGrafik.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
				}

				if (BGlobals.PixelOffset == 0)
				{
					BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.None;
				}
				else if (BGlobals.PixelOffset == 1)
				{
					BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.Half;
				}
				else if (BGlobals.PixelOffset == 2)
				{
					BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
				}
				else if (BGlobals.PixelOffset == 3)
				{
					BGlobals.BitmapGrafik.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;
				}
			}
			catch
			{
				// On failure text 7 is shown and the bitmap and its Graphics are dropped.
				_ = MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 7],
									Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				if (BGlobals.BasisBitmap != null)
				{
					BGlobals.BasisBitmap.Dispose();
					BGlobals.BasisBitmap = null;
				}
				if (BGlobals.BitmapGrafik != null)
				{
					BGlobals.BitmapGrafik.Dispose();
					BGlobals.BitmapGrafik = null;
				}
			}
			finally
			{
				ThreadSynchroEnde();
			}
		}
		protected virtual void PanelOnPaint(object panel, PaintEventArgs pea)
		{
			try
			{
				// Paints from the bitmap with the worker parked; nothing is drawn while a video
				// plays.
				ThreadSynchroStart();

				if (BGlobals.BasisBitmap != null && BGlobals.GDIPlus != null && Video_Anzeige == false)
				{
					// Falls Multimediaanzeige aus oder ein Bild dargestellt werden soll
					if ((BGlobals.Multimedia_Anzeige == false && BGlobals.Grafik_Anzeige) ||
						(Image_Anzeige && BGlobals.Originalgroesse))
					{
						// A drawing, or a picture at original size, is drawn at full size shifted
						// by the scroll values, so scrolling right by 100 moves the image 100
						// pixels left.
						Point point = new(-BGlobals.HSProps.Value, -BGlobals.VSProps.Value);
						Rectangle rectangle = new(point, BGlobals.BasisBitmap.Size);
						BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, rectangle);
					}
					else if (Image_Anzeige && !Bildanimation)			// Bild darstellen
					{
						// Fits the picture keeping its aspect ratio: an 800×600 picture in a
						// 400×200 panel gives ratio 1.33, width 400 and height 300, which is too
						// high, so height 200 and width 266.
						float rectangleQuotient = (float)ImageSize_Original.Width / ImageSize_Original.Height;
						ImageSize.Width = BGlobals.GDIPlusClientSize.Width;
						ImageSize.Height = (int)(ImageSize.Width / rectangleQuotient);
						if (ImageSize.Height > BGlobals.GDIPlusClientSize.Height)
						{
							ImageSize.Height = BGlobals.GDIPlusClientSize.Height;
							ImageSize.Width = (int)(ImageSize.Height * rectangleQuotient);
						}
						BGlobals.GDIPlus.Clear(this.BackColor);
						BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0, ImageSize.Width, ImageSize.Height);
					}
					else
					{
						// Animated pictures are drawn unscaled at the origin.
						BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
					}
				}
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
			finally
			{
				ThreadSynchroEnde();
			}
		}
		protected virtual void PanelOnMouseDown(object panel, MouseEventArgs e)
		{
			// A right click pauses drawing.
			if (e.Button == MouseButtons.Right)
				BGlobals.Pause = true;
		}
		protected virtual void PanelOnMouseMove(object panel, MouseEventArgs e)
		{
		}
		protected virtual void PanelOnScroll(object panel, ScrollEventArgs sea)
		{
			// Passes scroll events to BASIS_PROCS by orientation.
			if (sea.ScrollOrientation == ScrollOrientation.VerticalScroll)
			{
				BasisProcs.VertRollbalken(sea);
			}
			else if (sea.ScrollOrientation == ScrollOrientation.HorizontalScroll)
			{
				BasisProcs.HorzRollbalken(sea);
			}
		}

		protected virtual void PanelOnDragEnter(object panel, DragEventArgs e)
		{
			// A test version leaves the drag effect unchanged. Only the first dropped file is
			// tested, and it is accepted only if it loads as a Bitmap.
			if (BGlobals.TESTVERSION)
			{
				return;
			}
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				string[] FileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
				if (Multimediadatei_OK(FileNames[0]))				// Multimediadateien von Windows prüfen
					e.Effect = DragDropEffects.Copy;
				else
					e.Effect = DragDropEffects.None;
			}
		}
		protected virtual void PanelOnDragDrop(object panel, DragEventArgs e)
		{
			// Loads the first dropped file as the current media without a dialog.
			string[] FileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
			DialogFileName = FileNames[0];                      // Dateinamen übergeben zu DialogFileName
			Image_Audio_Video_Laden(false);						// Multimedia HändlingsRoutine (ohne Dialog)
		}
		#endregion

		#region Eventmethoden für das Hauptmenü
		//***********************************************************************************
		// Eventmethoden für das Hauptmenü
		//********************************
		public virtual void MenuStartHandler(Object menue, EventArgs e)
		{
		}
		public virtual void MenuCompleteHandler(Object menue, EventArgs e)
		{
			// Restores the status text when a menu closes: the file name in media mode, otherwise
			// the default text, each with its tooltip in the current language.
			if (BGlobals.Multimedia_Anzeige == true)
			{
				StBarLabel1.Text = Path.GetFileName(DialogFileName);
				StBarLabel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 4];
			}
			else
			{
				StBarLabel1.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2];
				StBarLabel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
			}
		}
		protected virtual void HauptMenueOnSelect(Object menue, EventArgs e)
		{
			// Shows the help text of the hovered item, column 1 of its row, selected by
			// ImageIndex.
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			StBarLabel1.Text = BASIS_MENUE_TEXTE.HauptMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}

		#endregion

		#region Eventmethoden für das Programm-Menü
		//***********************************************************************************
		// Eventmethode für das Menü Programm: erster Menübutton
		//******************************************************
		public virtual void ProgrammMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			// Item 0 toggles pause; in a full version the start-up check runs again first.
			if (MenueItem.ImageIndex == 0)							// Pause
			{
				if (BGlobals.TESTVERSION == false)
				{
					_ = Kontrollmethode();
				}
				BGlobals.Pause = !BGlobals.Pause;
			}
		}
		protected virtual void ProgrammMenueOnPopup(Object menue, EventArgs e)
		{
		}
		protected virtual void ProgrammMenueOnSelect(Object menue, EventArgs e)
		{
			// Same lookup as HauptMenueOnSelect, in the program menu's text table.
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			StBarLabel1.Text = BASIS_MENUE_TEXTE.ProgrammMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		#endregion

		#region Eventmethoden für das Kontext-Menü, das Basis-Menü und das Hilfe-Menü
		//***********************************************************************************
		// Eventmethode für Kontext-Menü: erster Menübutton
		//********************************
		protected virtual void KontextMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			// Context items: 0 pause, 1 settings dialog, 2 print, 3 save; the modal settings
			// dialog gets the shared globals and is disposed after it closes.
			switch (MenueItem.ImageIndex)
			{
				case 0:											// Pause
					{
						if (BGlobals.TESTVERSION == false)
						{
							_ = Kontrollmethode();
						}
						BGlobals.Pause = !BGlobals.Pause;
						break;
					}
				case 1:											// Basis Dialog
					{
						BDialog = new BASIS_DIALOG(BGlobals);
						BDialog.Owner = this;
						_ = BDialog.ShowDialog();
						BDialog.Dispose();
						BDialog = null;
						break;
					}
				case 2:									// Bilddruck
					{
						BasisBitmapDrucken();
						break;
					}
				case 3:											// Bild speichern
					{
						BasisBitmapSpeichern();
						break;
					}
			} // switch
		}
		/// <summary>
		/// Popup-Methode für das Kontextmenü.
		/// </summary>
		/// <param name="menue"></param>
		/// <param name="e"></param>
		protected virtual void KontextMenueOnPopup(Object menue, EventArgs e)
		{
		}
		protected virtual void KontextMenueOnSelect(Object menue, EventArgs e)
		{
			// Same lookup as HauptMenueOnSelect, in the context menu's text table.
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			StBarLabel1.Text = BASIS_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		protected virtual void BasisMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			int Index = MenueItem.ImageIndex;
			// Cases follow the Basis item indexes set in ErzeugeFormMenues; load media opens a
			// file dialog.
			switch (Index)
			{
				case 0:											// Basis Dialog
					{
						BDialog = new BASIS_DIALOG(BGlobals);
						BDialog.Owner = this;
						_ = BDialog.ShowDialog();
						BDialog.Dispose();
						BDialog = null;
						break;
					}
				case 1:									    // Bilddruck
					{
						BasisBitmapDrucken();
						break;
					}
				case 2:											// Bild speichern
					{
						BasisBitmapSpeichern();
						break;
					}
				case 3:											// Multimediadatei laden
					{
						Image_Audio_Video_Laden(true);
						break;
					}
				case 4:											// Grafik gross / klein
					{
						// Switching original size updates the check mark and the scroll ranges,
						// then repaints.
						MenueItem.Checked = BGlobals.Originalgroesse = !BGlobals.Originalgroesse;
						BasisProcs.Rollbalkenverw();
						Refresh();
						break;
					}
				case 5:											// StatusBar an / aus)
					{
						// Visibility is stored in StBarAnzeige so the settings file keeps it.
						BGlobals.StBar.Visible = !(BGlobals.StBar.Visible);
						MenueItem.Checked = BGlobals.StBarAnzeige = BGlobals.StBar.Visible;
						break;
					}
			}
		}
		/// <summary>
		/// Popup-Methode für das BasisMenu.
		/// </summary>
		/// <param name="menue"></param>
		/// <param name="e"></param>
		protected virtual void BasisMenueOnPopup(Object menue, EventArgs e)
		{
			// Keeps load-media disabled in a test version each time the menu opens.
			if (BGlobals.TESTVERSION == true)
			{
				BGlobals.BasisMenueItems[3].Enabled = false;
			}
		}
		protected virtual void BasisMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			StBarLabel1.Text = BASIS_MENUE_TEXTE.BasisMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		protected virtual void HilfeMenueOnClick(Object menue, EventArgs e)
		{
			// Item 0 only hosts the language submenu. Items 1 and 2 open the help file for
			// Help_Language 1 to 7 at its contents or at its menu page; other values open nothing.
			// Item 3 shows the about box.
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			int Index = MenueItem.ImageIndex;
			switch (Index)
			{
				case 1:										// Help_Thema desReiters
					{
						switch (BGlobals.Help_Language)
						{
							case (1):
								Help.ShowHelp(this, "Basis5_0_Deutsch.chm", HelpNavigator.TableOfContents);
								break;
							case (2):
								Help.ShowHelp(this, "Basis5_0_English.chm", HelpNavigator.TableOfContents);
								break;
							case (3):
								Help.ShowHelp(this, "Basis5_0_Spanish.chm", HelpNavigator.TableOfContents);
								break;
							case (4):
								Help.ShowHelp(this, "Basis5_0_Portuguese.chm", HelpNavigator.TableOfContents);
								break;
							case (5):
								Help.ShowHelp(this, "Basis5_0_Italian.chm", HelpNavigator.TableOfContents);
								break;
							case (6):
								Help.ShowHelp(this, "Basis5_0_French.chm", HelpNavigator.TableOfContents);
								break;
							case (7):
								Help.ShowHelp(this, "Basis5_0_other.chm", HelpNavigator.TableOfContents);
								break;
						}
						break;
					}
				case 2:										// Hilfe_Thema  Menü
					{
						switch (BGlobals.Help_Language)
						{
							case (1):
								Help.ShowHelp(this, "Basis5_0_Deutsch.chm", "html/Menue.htm");
								break;
							case (2):
								Help.ShowHelp(this, "Basis5_0_English.chm", "html/Menue.htm");
								break;
							case (3):
								Help.ShowHelp(this, "Basis5_0_Spanish.chm", "html/Menue.htm");
								break;
							case (4):
								Help.ShowHelp(this, "Basis5_0_Portuguese.chm", "html/Menue.htm");
								break;
							case (5):
								Help.ShowHelp(this, "Basis5_0_Italian.chm", "html/Menue.htm");
								break;
							case (6):
								Help.ShowHelp(this, "Basis5_0_French.chm", "html/Menue.htm");
								break;
							case (7):
								Help.ShowHelp(this, "Basis5_0_other.chm", "html/Menue.htm");
								break;
						}
						break;
					}
				case 3:                                     // Ueber_Thema
					{
						UEBERDIALOG UeberDialog = new UEBERDIALOG(BGlobals.User_Language);
						UeberDialog.Owner = this;
						UeberDialog.Text = Text;
						Assembly assembly = Assembly.GetExecutingAssembly();
						// Pointer size in bytes times 8 gives 32 or 64 for the running process.
						int bit = IntPtr.Size * 8;

						UeberDialog.Ueber_TextBox.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 1] + Environment.NewLine +
						Environment.NewLine + assembly.GetName().ToString() + Environment.NewLine + Environment.NewLine +
						"CLR " + Environment.Version.ToString() + Environment.NewLine +
						Environment.OSVersion.ToString() + Environment.NewLine + ".Net-Platform: " + bit.ToString() + " Bit" + Environment.NewLine;
						_ = UeberDialog.ShowDialog();
						UeberDialog.Dispose();
						break;
					}
			} // switch
		}
		protected virtual void HilfeMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			StBarLabel1.Text = BASIS_MENUE_TEXTE.HilfeMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		protected virtual void SpracheMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			// Items 0 to 5 pick languages 1 to 6 for both menu and help text and rebuild all
			// menus; item 6 only hosts the help-language submenu.
			if (MenueItem.ImageIndex < 6)
			{
				BGlobals.User_Language = BGlobals.Help_Language = MenueItem.ImageIndex + 1;
				ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
			}
		}
		protected virtual void SpracheMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			StBarLabel1.Text = BASIS_MENUE_TEXTE.SpracheMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		protected virtual void HilfeTextSpracheMenueOnClick(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			// Sets only the help language, index plus one, and rebuilds the menus so the check
			// mark moves.
			BGlobals.Help_Language = MenueItem.ImageIndex + 1;
			ErzeugeFormMenues(ref BGlobals.BasisHauptMenue, ref BGlobals.BasisKontextMenue, BGlobals.User_Language);
		}
		protected virtual void HilfeTextSpracheMenueOnSelect(Object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem = (ToolStripMenuItem)menue;
			StBarLabel1.Text = BASIS_MENUE_TEXTE.HtSpracheMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
		}
		#endregion

		#region Methoden für Dialogausführungen
		//***********************************************************************************
		// Methoden für Dialogausführungen
		//********************************
		protected virtual void BasisBitmapSpeichern()
		{
			// Pauses drawing, which stays paused after the save.
			BGlobals.Pause = true;
			using SaveFileDialog SaveDialog = new SaveFileDialog();
			SaveDialog.InitialDirectory = Path.GetDirectoryName(DialogFileName);
			SaveDialog.FileName = Path.GetFileNameWithoutExtension(DialogFileName);
			SaveDialog.AddExtension = true;

			SaveDialog.Filter =
				"Windows Bitmap (*.bmp)|*.bmp" +
				"|Portable Network Graphics (*.png)|*.png" +
				"|Graphics Interchange Format (*.gif)|*.gif" +
				"|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif" +
				"|Tagged Imaged File Format (*.tif)|*.tif;*.tiff";

			if (SaveDialog.ShowDialog() == DialogResult.OK)
			{
				// The format follows the extension, matched case-sensitively; anything unlisted,
				// upper-case extensions included, goes to the plain Save call.
				string Typ = Path.GetExtension(SaveDialog.FileName);
				try
				{
					switch (Typ)
					{
						case ".bmp":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
							break;
						case ".png":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
							break;
						case ".gif":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Gif);
							break;
						case ".jpg":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
							break;
						case ".jpeg":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
							break;
						case ".jfif":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
							break;
						case ".tif":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
							break;
						case ".tiff":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Tiff);
							break;
						case ".exif":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Exif);
							break;
						case ".wmf":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Wmf);
							break;
						case ".emf":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Emf);
							break;
						case ".mbmp":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.MemoryBmp);
							break;
						case ".ico":
							BGlobals.BasisBitmap.Save(SaveDialog.FileName, System.Drawing.Imaging.ImageFormat.Icon);
							break;
						default:
							BGlobals.BasisBitmap.Save(SaveDialog.FileName);
							break;
					}
				}
				catch (System.Exception E)
				{
					// On failure the error is shown and DialogFileName keeps its old value.
					_ = MessageBox.Show(E.Message, Text);
					return;
				}
				DialogFileName = SaveDialog.FileName;
			}
		}
		protected virtual void BasisBitmapDrucken()
		{
			BGlobals.Pause = true;
			// Pauses drawing and sets the page counters to -1, so OnPrintPage computes the tiling
			// on its first page.
			SeitenAnzHoriz = SeitenAnzVert = DruckerSeitenAnz = -1;
			try
			{
				PrtDoc = new System.Drawing.Printing.PrintDocument();
				PrtDoc.DocumentName = Text;
				PrtDoc.PrintController = new System.Drawing.Printing.StandardPrintController();
				PrtDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.OnPrintPage);

				// The print dialog is created once and reused, keeping the last printer choice.
				PrtDialog ??= new PrintDialog();

				PrtDialog.Document = PrtDoc;
				PrtDialog.PrinterSettings.FromPage = 1;
				PrtDialog.PrinterSettings.ToPage = 1;
				PrtDialog.AllowSomePages = PrtDialog.AllowPrintToFile = true;
				PrtDialog.UseEXDialog = true;
				// Cancelling the print dialog opens page setup and, if that is accepted, a print
				// preview of the same document.
				if (PrtDialog.ShowDialog() == DialogResult.OK)
				{
					PrtDoc.Print();
				}
				else
				{
					using PageSetupDialog PgSetupDialog = new PageSetupDialog();	// einfache Drucker-Eigenschaften-Dialogbox

					PgSetupDialog.Document = PrtDoc;
					PgSetupDialog.AllowMargins = false;

					if (PgSetupDialog.ShowDialog() == DialogResult.OK)
					{
						using PrintPreviewDialog PrtView = new PrintPreviewDialog();

						PrtView.Owner = this;
						PrtView.Document = PrtDoc;
						_ = PrtView.ShowDialog();
					}
				}
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}
		protected virtual void OnPrintPage(object print, System.Drawing.Printing.PrintPageEventArgs ppea)
		{
			// Prints the bitmap as page-sized tiles, left to right, row by row.
			PointF location;
			SizeF size;
			RectangleF rectangle, rect2;

			if (SeitenAnzHoriz == -1)
			{
				// Tile counts: a 2000×1500 bitmap on an 800×1000 page gives 2000/800+1 = 3 across
				// and 1500/1000+1 = 2 down, six pages.
				SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (int)ppea.Graphics.VisibleClipBounds.Width + 1;
				SeitenAnzVert = BGlobals.BasisBitmap.Height / (int)ppea.Graphics.VisibleClipBounds.Height + 1;
				DruckerSeitenAnz = SeitenAnzHoriz * SeitenAnzVert;
				SeitenNrVert = SeitenNrHoriz = 0;

				// For a page range the start tile comes from FromPage: in that example FromPage 4
				// gives column (4-1)%3 = 0 and row (4-1)/3 = 1, and the counts shrink by those
				// offsets.
				if (PrtDialog.PrinterSettings.PrintRange == System.Drawing.Printing.PrintRange.SomePages)
				{
					SeitenNrHoriz = (PrtDialog.PrinterSettings.FromPage - 1) % SeitenAnzHoriz;
					SeitenNrVert = (PrtDialog.PrinterSettings.FromPage - 1) / SeitenAnzHoriz;
					SeitenAnzHoriz -= SeitenNrHoriz;
					SeitenAnzVert -= SeitenNrVert;
					DruckerSeitenAnz = PrtDialog.PrinterSettings.ToPage - PrtDialog.PrinterSettings.FromPage + 1;
				}
			}

			// Centres a bitmap smaller than the page; a larger one starts at the page corner and
			// each tile fills the whole page.
			location = new PointF(ppea.Graphics.VisibleClipBounds.Width / 2 - BGlobals.BasisBitmap.Width / 2,
								  ppea.Graphics.VisibleClipBounds.Height / 2 - BGlobals.BasisBitmap.Height / 2);

			// Remainder sizes: a 600×400 bitmap on the 800×1000 page keeps 600×400 and prints
			// once, centred at 100,300.
			size = new SizeF(BGlobals.BasisBitmap.Width % ppea.Graphics.VisibleClipBounds.Width,
							 BGlobals.BasisBitmap.Height % ppea.Graphics.VisibleClipBounds.Height);

			if (location.X < 0)
			{
				location.X = 0;
				size.Width = ppea.Graphics.VisibleClipBounds.Width;
			}
			if (location.Y < 0)
			{
				location.Y = 0;
				size.Height = ppea.Graphics.VisibleClipBounds.Height;
			}

			rectangle = new RectangleF(location, size);
			// Source rectangle of the current tile in bitmap pixels.
			rect2 = new RectangleF(SeitenNrHoriz * ppea.Graphics.VisibleClipBounds.Width,
								SeitenNrVert * ppea.Graphics.VisibleClipBounds.Height,
								size.Width, size.Height);
			try
			{
				ppea.Graphics.DrawImage(BGlobals.BasisBitmap, rectangle, rect2, GraphicsUnit.Pixel);
			}
			catch (System.Exception E)
			{
				_ = MessageBox.Show(E.Message, Text);
			}

			// Moves to the next column, or at a row's end back to column 0 of the next row.
			if (SeitenAnzHoriz > 1)
			{
				SeitenAnzHoriz--;
				SeitenNrHoriz++;
			}
			else if (SeitenAnzVert > 1)
			{
				SeitenNrHoriz = 0;
				SeitenAnzHoriz = BGlobals.BasisBitmap.Width / (int)ppea.Graphics.VisibleClipBounds.Width + 1;
				SeitenAnzVert--;
				SeitenNrVert++;
			}

			// Stops after the requested page count and resets the counters for the next job.
			if (--DruckerSeitenAnz > 0)
			{
				ppea.HasMorePages = true;
			}
			else
			{
				ppea.HasMorePages = false;
				DruckerSeitenAnz = SeitenAnzVert = SeitenAnzHoriz = -1;
			}
		}
		/// <summary>
		/// Lädt eine Bild-, Audio- oder Videodatei
		/// </summary>
		/// <param name="Dialoganzeige"></param> true:   Multimediadatei wird über einen Dialog ausgewählt
		///                                     false:  Wird ohne Dialog geladen
		protected virtual void Image_Audio_Video_Laden(bool Dialoganzeige)
		{
			// Drawing is paused first and stays paused after a successful load.
			BGlobals.Pause = true;
			if (Dialoganzeige)
			{
				OpenFileDialog OpenDialog = new OpenFileDialog();
				OpenDialog.FileName = Path.GetFileNameWithoutExtension(DialogFileName);
				OpenDialog.InitialDirectory = Path.GetDirectoryName(DialogFileName);
				OpenDialog.Filter =
					"All Image, Video and Audio Files|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.jfif;*.png;*.tif;*.tiff;*.wmf;*.emf;*.avi;*.wmv;*.mp4;*.wav;*.mid;*.mp3;" +
					"|Video Files|*.avi;*.wmv;*.mp4;" +
					"|Audio Files|*.wav;*.mid;*.mp3;" +
					"|Windows Bitmap (*.bmp)|*.bmp" +
					"|Graphics Interchange Format (*.gif)|*.gif" +
					"|JPEG File Interchange Format (*.jpg)|*.jpg;*.jpeg;*.jfif" +
					"|Portable Network Graphics (*.png)|*.png" +
					"|All Files (*.*)|*.*";
				if (OpenDialog.ShowDialog() == DialogResult.OK)
				{
					DialogFileName = OpenDialog.FileName;			// Dateinamen übergeben zu DialogFileName
				}
				else
				{
					return;
				}
			}
			else
			{
				// Without a dialog the stored name is tried first, then the same file name in the
				// startup folder; if neither exists, media mode is cleared and graphics and scroll
				// bars are rebuilt for drawing.
				if (DialogFileName == null || DialogFileName.Length <= 1)
					return;
				bool FileOk = false;
				FileInfo InitFileInfo = new FileInfo(DialogFileName);
				if (InitFileInfo.Exists)
				{
					FileOk = true;
				}
				else
				{
					string TempFileName = DirectoryPath + "\\" + Path.GetFileName(DialogFileName);
					InitFileInfo = new FileInfo(TempFileName);
					if (InitFileInfo.Exists)
					{
						FileOk = true;
						DialogFileName = TempFileName;
					}
				}
				if (FileOk == false)
				{
					Video_Anzeige = Audio_Anzeige = false;
					Image_Anzeige = BGlobals.Multimedia_Anzeige = false;
					PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
					BasisProcs.Rollbalkenverw();
					return;
				}
			}

			try
			{
				// Multimedia Laden
				string Typ = Path.GetExtension(DialogFileName);

				StBarLabel1.Text = Path.GetFileName(DialogFileName);
				StBarLabel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 4];

				// Extensions match only in all lower or all upper case; any other spelling is
				// treated as a picture.
				if (Typ == ".avi" || Typ == ".wmv" || Typ == ".mp4" || Typ == ".mov" || Typ == ".vob" || Typ == ".mpeg" ||
					Typ == ".AVI" || Typ == ".WMV" || Typ == ".MP4" || Typ == ".MOV" || Typ == ".VOB" || Typ == ".MPEG")
				{
					// Any previous player is disposed before a new one starts playing the file at
					// once.
					if (mediaPlayer != null)
					{
						Audio_Anzeige = Video_Anzeige = false;
						mediaPlayer.Dispose();
						mediaPlayer = null;
					}
					mediaPlayer = new()
					{
						AutoPlay = true,
						Source = Windows.Media.Core.MediaSource.CreateFromUri(new System.Uri(DialogFileName))
					};

					// Video_Anzeige keeps PanelOnPaint from drawing over the panel while the video
					// plays.
					BGlobals.Multimedia_Anzeige = Video_Anzeige = true;
					Image_Anzeige = Audio_Anzeige = false;
				}
				else if (Typ == ".wav" || Typ == ".mid" || Typ == ".mp3" || Typ == ".wma" || Typ == ".aac" || Typ == ".ogg" ||
						 Typ == ".WAV" || Typ == ".MID" || Typ == ".MP3" || Typ == ".WMA" || Typ == ".AAC" || Typ == ".OGG")
				{
					if (mediaPlayer != null)
					{
						Audio_Anzeige = Video_Anzeige = false;
						mediaPlayer.Dispose();
						mediaPlayer = null;
					}
					mediaPlayer = new()
					{
						AutoPlay = true,
						Source = Windows.Media.Core.MediaSource.CreateFromUri(new System.Uri(DialogFileName))
					};

					// Media mode stays on for audio too, so the worker does not draw while it
					// plays.
					BGlobals.Multimedia_Anzeige = Audio_Anzeige = true;
					Image_Anzeige = Video_Anzeige = false;
				}
				else
				{
					if (mediaPlayer != null)
					{
						Audio_Anzeige = Video_Anzeige = false;
						mediaPlayer.Dispose();
						mediaPlayer = null;
					}

					// The old picture stops animating and is freed, with its Graphics, before the
					// new one loads.
					if (BGlobals.BasisBitmap != null)
					{
						if (System.Drawing.ImageAnimator.CanAnimate(BGlobals.BasisBitmap) && ehAnimBitmap != null)
						{
							System.Drawing.ImageAnimator.StopAnimate(BGlobals.BasisBitmap, ehAnimBitmap);
						}
						BGlobals.BasisBitmap.Dispose();
						BGlobals.BasisBitmap = null;
					}

					if (BGlobals.BitmapGrafik != null)
					{
						BGlobals.BitmapGrafik.Dispose();
						BGlobals.BitmapGrafik = null;
					}
					// The file is loaded as a Bitmap first to test for animation; a still picture
					// is read again through Image.FromFile and copied into a new Bitmap, and the
					// Image is disposed.
					BGlobals.BasisBitmap = new Bitmap(DialogFileName);
					if (System.Drawing.ImageAnimator.CanAnimate(BGlobals.BasisBitmap))
					{
						if (ehAnimBitmap == null)
						{
							ehAnimBitmap = new EventHandler(Animated_Bitmap);
						}
						// Frame changes now arrive at Animated_Bitmap; the handler is created once
						// and reused.
						System.Drawing.ImageAnimator.Animate(BGlobals.BasisBitmap, ehAnimBitmap);
						Bildanimation = true;
					}
					else
					{
						Bildanimation = false;
						if (BGlobals.BasisBitmap != null)                       // Bild freigeben (BasisBitmap)
						{
							BGlobals.BasisBitmap.Dispose();
							BGlobals.BasisBitmap = null;
						}
						Image image = Image.FromFile(DialogFileName);			// Bild einlesen (.FromFile)
						BGlobals.BasisBitmap = new Bitmap(image);				// neue grafik von Image erzeugen
						image.Dispose();										// Image freigeben
					}
					// The bitmap graphics then point at the loaded picture, so worker drawing and
					// saving act on it. An animated image keeps its indexed bitmap, from which no
					// Graphics can be made, so they point at a copy of it.
					BGlobals.BitmapGrafik = Graphics.FromImage(Bildanimation ? new Bitmap(BGlobals.BasisBitmap) : BGlobals.BasisBitmap);
					// The original size feeds the fit-to-panel scaling in PanelOnPaint.
					ImageSize_Original = BGlobals.BasisBitmap.Size;
					BGlobals.Multimedia_Anzeige = Image_Anzeige = true;
					Audio_Anzeige = Video_Anzeige = false;

					// Starts the one-second timer, then refreshes scroll ranges and the panel.
					BasisTimer?.Start();

					BasisProcs.Rollbalkenverw();
					Refresh();
				}
			}
			catch (Exception)
			{
				// On any load failure text 0 is shown, media mode is left, default status text and
				// drawing graphics are restored, and drawing resumes.
				_ = MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 0],
									Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				BGlobals.Multimedia_Anzeige = false;
				Image_Anzeige = Audio_Anzeige = Video_Anzeige = false;
				StBarLabel1.Text = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 2];
				StBarLabel1.ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
				PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);
				BasisProcs.Rollbalkenverw();
				BGlobals.Pause = false;                     // Zeichnen geht weiter
			}
		}
		protected virtual void Animated_Bitmap(Object value, EventArgs e)
		{
			// ImageAnimator calls this from its own thread, so it marshals to the UI thread,
			// advances the frame and draws it at the origin on a cleared panel.
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new EventHandler(Animated_Bitmap), new Object[] { value, e });
				return;
			}

			if (BGlobals.GDIPlus != null)
			{
				System.Drawing.ImageAnimator.UpdateFrames(BGlobals.BasisBitmap);
				BGlobals.GDIPlus.Clear(this.BackColor);
				BGlobals.GDIPlus.DrawImage(BGlobals.BasisBitmap, 0, 0);
			}
		}
		/// <summary>
		/// Zeitgeberroutine (1 Sek.)
		/// </summary>
		/// <param name="value"></param> Objektverweis
		/// <param name="e"></param> EventArgs
		protected virtual void Basis_Zeitgeber(Object value, EventArgs e)
		{
		}
		/// <summary>
		/// Prüft Multimediadateien auf Lesbarkeit
		/// </summary>
		/// <param name="MMDateiName"></param> String mit dem Multimedia-Dateinamen
		/// <returns></returns> true (OK)/false (Fehler)
		protected virtual bool Multimediadatei_OK(string MMDateiName)
		{
			// Null and one-character names fail at once; otherwise the file passes if a Bitmap can
			// be built from it, which is then freed.
			if (MMDateiName == null || MMDateiName.Length <= 1)
				return false;
			try
			{
				Bitmap Bild = new Bitmap(MMDateiName);			// Datei einlesen
				Bild.Dispose();									// Datei wieder freigeben
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion

		#region BeschleunigungSensoren
		public virtual bool BSSensor_Init()
		{
			try
			{
				// Uses the default accelerometer at its fastest report interval, subscribes to
				// readings and shakes, then the orientation sensor. The result tells only whether
				// an accelerometer exists; any exception clears both sensors and returns false.
				BSSensor = Windows.Devices.Sensors.Accelerometer.GetDefault(Windows.Devices.Sensors.AccelerometerReadingType.Standard);
				if (BSSensor != null)
				{
					BSSensor.ReportInterval = BSSensor.MinimumReportInterval;
					BSSensor.ReadingChanged += new Windows.Foundation.TypedEventHandler<Windows.Devices.Sensors.Accelerometer,
												Windows.Devices.Sensors.AccelerometerReadingChangedEventArgs>(BSSensor_Handler);
					BSSensor.Shaken += BSSensor_Shaken_Handler;
				}

				EOrtSensor = Windows.Devices.Sensors.SimpleOrientationSensor.GetDefault();
				if (EOrtSensor != null)
				{
					EOrtSensor.OrientationChanged += new Windows.Foundation.TypedEventHandler<Windows.Devices.Sensors.SimpleOrientationSensor,
												Windows.Devices.Sensors.SimpleOrientationSensorOrientationChangedEventArgs>(EOrtSensor_Handler);
				}

				return BSSensor != null;
			}
			catch
			{
				BSSensor = null;
				EOrtSensor = null;
				return false;
			}
		}
		public virtual void BSSensor_Handler(object sender,
										   Windows.Devices.Sensors.AccelerometerReadingChangedEventArgs e)
		{
			try
			{
				if (BSSensor != null)
				{
					// Stores the three axes as floats and flags a new reading.
					Beschleunigung.X = (float)e.Reading.AccelerationX;
					Beschleunigung.Y = (float)e.Reading.AccelerationY;
					Beschleunigung.Z = (float)e.Reading.AccelerationZ;
					Neue_Beschleunigung = true;
				}
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}
		void BSSensor_Shaken_Handler(Windows.Devices.Sensors.Accelerometer sender,
									 Windows.Devices.Sensors.AccelerometerShakenEventArgs e)
		{
			// Shaken is only set here, never cleared in this class.
			Shaken = true;
		}
		public virtual void EOrtSensor_Handler(object sender,
								Windows.Devices.Sensors.SimpleOrientationSensorOrientationChangedEventArgs e)
		{
			try
			{
				if (EOrtSensor != null)
				{
					// Face up and face down only change FaceDown; every other orientation goes to
					// Displayausrichtung and leaves FaceDown as it was.
					switch (e.Orientation)
					{
						case Windows.Devices.Sensors.SimpleOrientation.Faceup:
							FaceDown = false;
							break;
						case Windows.Devices.Sensors.SimpleOrientation.Facedown:
							FaceDown = true;
							break;
						default:
							Displayausrichtung = e.Orientation;
							break;
					}
				}
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}
		/// <summary>
		/// Unsubscribes the handlers, sets the report interval to 0 and drops both sensor
		/// references; a sensor already null is skipped.
		/// </summary>
		public virtual void BSSensor_Exit()
		{
			if (BSSensor != null)
			{
				BSSensor.ReadingChanged -= new Windows.Foundation.TypedEventHandler<Windows.Devices.Sensors.Accelerometer,
											Windows.Devices.Sensors.AccelerometerReadingChangedEventArgs>(BSSensor_Handler);
				BSSensor.Shaken -= BSSensor_Shaken_Handler;
				BSSensor.ReportInterval = 0;
				BSSensor = null;
			}
			if (EOrtSensor != null)
			{
				EOrtSensor.OrientationChanged -= new Windows.Foundation.TypedEventHandler<Windows.Devices.Sensors.SimpleOrientationSensor,
										  Windows.Devices.Sensors.SimpleOrientationSensorOrientationChangedEventArgs>(EOrtSensor_Handler);
				EOrtSensor = null;
			}
		}
		#endregion

		#region Lichtsensoren
		public virtual bool Lichtsensor_Init()
		{
			try
			{
				// Same pattern as the accelerometer: default sensor, fastest interval, reading
				// handler; returns whether a light sensor exists.
				Lichtsensor = Windows.Devices.Sensors.LightSensor.GetDefault();
				if (Lichtsensor != null)
				{
					Lichtsensor.ReportInterval = Lichtsensor.MinimumReportInterval;
					Lichtsensor.ReadingChanged += new Windows.Foundation.TypedEventHandler<Windows.Devices.Sensors.LightSensor,
												  Windows.Devices.Sensors.LightSensorReadingChangedEventArgs>(Lichtsensor_Handler);
				}

				return Lichtsensor != null;
			}
			catch
			{
				Lichtsensor = null;
				return false;
			}
		}
		public virtual void Lichtsensor_Handler(object sender,
										   Windows.Devices.Sensors.LightSensorReadingChangedEventArgs e)
		{
			try
			{
				if (Lichtsensor != null)
				{
					// Illuminance in lux, flagged through Neue_Lichtstaerke for each reading.
					Lichtstaerke = e.Reading.IlluminanceInLux;
					Neue_Lichtstaerke = true;
				}
			}
			catch (Exception E) { Ausnahmeprotokollierung(E, true); }
		}
		public virtual void Lichtsensor_Exit()
		{
			// Unsubscribes and drops the light sensor; nothing happens when none is set.
			if (Lichtsensor != null)
			{
				Lichtsensor.ReadingChanged -= new Windows.Foundation.TypedEventHandler<Windows.Devices.Sensors.LightSensor,
											  Windows.Devices.Sensors.LightSensorReadingChangedEventArgs>(Lichtsensor_Handler);
				Lichtsensor = null;
			}
		}
		#endregion
	} // Klasse BASISPROJEKT
} // zenraTra
