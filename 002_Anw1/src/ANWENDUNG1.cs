/*
 * Draws random figures for one application built on a shared base form, keeps its settings in a
 * binary file, and adds its own menu items, dialog and event handling to the base. The constructor
 * wires ANW1_GLOBALS and EVENT_PROCS to the base globals BGlobals; from then on all handlers read
 * and write this shared state. Programm draws one random line, rectangle, ellipse or Bezier curve
 * per call and waits via Programm_Wartezeit, so the figures appear at a steady pace. Own menu
 * items carry an ImageIndex past the count of base items, and each click or hover handler uses
 * that offset to choose between its own action and the base handler. Calls from other threads are
 * passed to the UI thread before any control is touched.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Resources;
using System.Diagnostics;


namespace Anw1 
{
	/// <summary>
	/// Application form; the base class supplies BGlobals, the status bar, menus, the drawing
	/// surfaces and the exception logging used throughout.
	/// </summary>
	[CLSCompliant(true)]
	public class ANWENDUNG1: zenraTra.BASISPROJEKT
	{
		/// <summary>
		/// These delegates let the matching handlers run themselves again on the UI thread when
		/// InvokeRequired is true.
		/// </summary>
		private delegate void ErzeugeFormMenuesDelegate (ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language);
		private delegate void ProgrammMenueOnClickDelegate (object menue, EventArgs e);
		private delegate void LichtsensorDelegate(object sender, Windows.Devices.Sensors.LightSensorReadingChangedEventArgs ea);

		/// <summary>
		/// The leading backslash lets the name be appended to a directory; Programm_Init compares
		/// only the name part via Path.GetFileName.
		/// </summary>
		readonly string Init_Dateiname = "\\Anw1_Daten.bin";		//Name der Initialisierung;
		private readonly System.ComponentModel.Container components;
		/// <summary>
		/// Handed unchanged to the base constructor together with true; how the entries are used is
		/// decided there.
		/// </summary>
		private static readonly string[] Passwort = { "Testversion", "PASSWORT_1", "PASSWORT_2", "PASSWORT_3", "PASSWORT_4"};

		/// <summary>
		/// Settings and runtime values of this application, shared with EVENT_PROCS and the
		/// parameter dialog.
		/// </summary>
		public ANW1_GLOBALS AGlobals;
		public EVENT_PROCS EProcs;			//aktuell im Event vorhandene  Prozeduren;
		/// <summary>
		/// Stays null until the parameter menu item is first clicked; several handlers refresh it
		/// only when it exists.
		/// </summary>
		public ANW1_DIALOG A1Dialog;		//Parametereingabe;

		/// <summary>
		/// Reference time for Programm_Wartezeit; reset after every pause so each draw cycle is
		/// timed from the previous one.
		/// </summary>
		DateTime Startzeit;
		

		/// <summary>
		/// BGlobals comes from the base constructor, so it already exists here; AGlobals must be
		/// built before EProcs, which takes both.
		/// </summary>
		public ANWENDUNG1():base(Passwort,true)
		{
			AGlobals = new ANW1_GLOBALS(this,BGlobals);
			EProcs = new EVENT_PROCS(BGlobals,AGlobals);

			Startzeit = DateTime.Now;
		}

		/// <summary>
		/// Builds the window title from row User_Language-1 of ProjektTexte, so User_Language must
		/// be at least 1.
		/// </summary>
		protected override void Titeltext()
		{
			// Titel setzen
			String Titel;

			// Column 3 is the title for the TESTVERSION case, column 0 the normal title.
			if (BGlobals.TESTVERSION)
				Titel = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language-1,3];			//ggf. Warnung vor Testversion;
			else 
				Titel = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language-1,0];			//e. g. Anwendung;

			Text = Titel ;			
		}

		/// <summary>
		/// Base form layout: a 336 by 309 client area that cannot shrink below 100 by 150, centred
		/// on screen.
		/// </summary>
		protected override void InitializeComponent()
		{
			SuspendLayout();
			//Arbeitsbereich und Menueleiste;
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(336, 309);
			MinimumSize = new Size(100, 150);
			Name = "ANWENDUNG1";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Anwendung 1";
			ResumeLayout(false);
		}

		/// <summary>
		/// Loads (Aktion 1) or saves (Aktion 2) this application's settings after the base class
		/// has handled its own part, and returns the file name the base reports. Any other Aktion
		/// opens no stream and only runs the base call.
		/// </summary>
		public override string Programm_Init(int Aktion,string FileName)
		{
			bool Default=true;

			// Only the name part is compared: a file with a different name is replaced by this
			// application's init file, and a matching name keeps its directory.
			if(Path.GetFileName(FileName) != Path.GetFileName(Init_Dateiname))
				FileName = base.Programm_Init(Aktion,Init_Dateiname);	//Namen der Anwendung;
			else
				FileName = base.Programm_Init(Aktion,FileName);				//Namen der Anwendung;
			
			//evtl. Laden der Init-Datei oder Erzeugen einer neuen Datei;
			FileStream Init=null;
			// If the file cannot be opened, the method returns at once and the current settings
			// stay unchanged, with no message.
			try
			{
				if(Aktion == 1)		//Laden;
				{
					// Loading requires an existing file; FileMode.Open throws otherwise and the
					// catch above returns.
					Init = new FileStream(FileName,FileMode.Open,FileAccess.Read);
					// Skips the bytes before this application's block, at the position
					// BGlobals.FileStreamPos holds.
					Init.Position = BGlobals.FileStreamPos;
				}
				else if(Aktion == 2)	//Speichern;
					Init = new FileStream(FileName,FileMode.Append,FileAccess.Write);	//FileMode.Append besser als FileMode.Create;
			}
			catch
			{
				return FileName;
			}
			
			//Daten lesen;
			BinaryReader InitReader=null;
			BinaryWriter InitWriter=null;
			// The read and write order below must match exactly: six Int32 values, then padding up
			// to byte 300.
			try
			{
				if(Aktion == 1)
				{
					InitReader = new BinaryReader((Stream)Init);

					// Values read are clamped to the ranges the rest of the code uses: Raumfaktor
					// axes at most 25, Soll_Wartezeit between 0 and 25.
					AGlobals.Raumgrafik = InitReader.ReadInt32();
					AGlobals.Raumfaktor.X = InitReader.ReadInt32();
					if(AGlobals.Raumfaktor.X > 25)
						AGlobals.Raumfaktor.X = 25;
					AGlobals.Raumfaktor.Y = InitReader.ReadInt32();
					if(AGlobals.Raumfaktor.Y > 25)
						AGlobals.Raumfaktor.Y = 25;
					AGlobals.Raumfaktor.Z = InitReader.ReadInt32();
					if(AGlobals.Raumfaktor.Z > 25)
						AGlobals.Raumfaktor.Z = 25;
					AGlobals.HatchStyle = InitReader.ReadInt32();
					AGlobals.Soll_Wartezeit = InitReader.ReadInt32();
					if(AGlobals.Soll_Wartezeit < 0)
						AGlobals.Soll_Wartezeit = 0;
					if(AGlobals.Soll_Wartezeit > 25)
						AGlobals.Soll_Wartezeit = 25;

					// Skips the boolean padding so the stream ends at byte 300; Default only
					// receives those values and is not used afterwards.
					while(Init.Position < 300)
						Default = InitReader.ReadBoolean();
				}
				//für die nächste Anwendung
				else if(Aktion == 2)
				{
					// Append puts the new record at the end of the file, after any data already in
					// it.
					InitWriter = new BinaryWriter((Stream)Init);

					InitWriter.Write(AGlobals.Raumgrafik);
					InitWriter.Write(AGlobals.Raumfaktor.X);
					InitWriter.Write(AGlobals.Raumfaktor.Y);
					InitWriter.Write(AGlobals.Raumfaktor.Z);
					InitWriter.Write(AGlobals.HatchStyle);
					InitWriter.Write(AGlobals.Soll_Wartezeit);

					// Pads with true bytes up to position 300, so a later load can skip the same
					// block. Example: with the six values written from byte 100 on, the stream
					// stands at 124 and 176 padding bytes follow.
					while(Init.Position < 300)
						InitWriter.Write(Default);
				}
			}
			catch
			{
				// A read or write error shows a warning from the base text table, chosen by
				// Aktion, and the method still returns the file name.
				if(Aktion == 1)
					MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language-1,2],zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Warning);
				else if(Aktion == 2)
					MessageBox.Show(zenraTra.BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language-1,3],zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1,0],MessageBoxButtons.OK,MessageBoxIcon.Warning);
			}
			finally
			{
				// Closing the reader or writer also closes the underlying FileStream.
				if(InitReader != null)
					InitReader.Close();
				if(InitWriter != null)
					InitWriter.Close();
			}

			return FileName;
		}
		/// <summary>
		/// Zufällige Figur zeichnen;
		/// </summary>
		protected override void Programm()
		{
			Pen Linie = null;
			Brush Flaeche = null;
			try
			{
				// The figure's two corner points get random depths p0.Z and p1.Z from 1 to
				// Raumfaktor.Z; a larger Z gives a smaller area centred in SpielfeldRect.
				zenraTra.BASIS_GLOBALS.Point3D p0 = new zenraTra.BASIS_GLOBALS.Point3D(), p1 = new zenraTra.BASIS_GLOBALS.Point3D();
				Rectangle Feld= new Rectangle(), Punkt0= new Rectangle(),Punkt1= new Rectangle();

				//Darstellungsort;
				p0.Z = Convert.ToInt32(BGlobals.rand.Next(AGlobals.Raumfaktor.Z)+1);
				p1.Z = Convert.ToInt32(BGlobals.rand.Next(AGlobals.Raumfaktor.Z)+1);

				//Punkte hierurch auf Ebene mit höherem Z-Wert;
				//Min(Max)-Feld durch die z-Ebene festlegen;
				Punkt0.Height = (int)(AGlobals.SpielfeldRect.Height/(p0.Z*0.6f+1f));
				// Each area is SpielfeldRect scaled by 1/(Z*0.6+1) and centred. Example: height
				// 300 and Z=1 give 300/1.6 = 187, so Y = Top + 150 - 93.
				Punkt0.Y = AGlobals.SpielfeldRect.Top + AGlobals.SpielfeldRect.Height/2 - Punkt0.Height/2;
				Punkt0.Width  = (int)(AGlobals.SpielfeldRect.Width /(p0.Z*0.6f+1f));
				Punkt0.X = AGlobals.SpielfeldRect.Left + AGlobals.SpielfeldRect.Width/2 - Punkt0.Width/2;

				Punkt1.Height = (int)(AGlobals.SpielfeldRect.Height/(p1.Z*0.6f+1f));
				Punkt1.Y = AGlobals.SpielfeldRect.Top + AGlobals.SpielfeldRect.Height/2 - Punkt1.Height/2;
				Punkt1.Width  = (int)(AGlobals.SpielfeldRect.Width /(p1.Z*0.6f+1f));
				Punkt1.X = AGlobals.SpielfeldRect.Left + AGlobals.SpielfeldRect.Width/2 - Punkt1.Width/2;
	
				//Punktdefinition innerhalb der Grenzen;
				p0.X = Punkt0.X + Convert.ToInt32(BGlobals.rand.Next(Punkt0.Width/2));
				// p0 falls in the upper-left quarter of its area, p1 anywhere in its own area.
				p0.Y = Punkt0.Y + Convert.ToInt32(BGlobals.rand.Next(Punkt0.Height/2));

				p1.X = Punkt1.X + Convert.ToInt32(BGlobals.rand.Next(Punkt1.Width));
				p1.Y = Punkt1.Y + Convert.ToInt32(BGlobals.rand.Next(Punkt1.Height));
			
				// Feld starts at p0 and extends right and down by the absolute distances to p1,
				// whichever side p1 lies on.
				Feld.X = p0.X;
				Feld.Y = p0.Y;
				Feld.Width  = Math.Abs(p1.X - p0.X);
				Feld.Height = Math.Abs(p1.Y - p0.Y);

				//evtl. Farbe für die Linie/Feld;
				Color Farbe =  Color.FromKnownColor((KnownColor)BGlobals.rand.Next(168));
				// Pen width is the larger of the two depths; the same Farbe, a random KnownColor
				// below 168, is used for lines and fills.
				Linie = new Pen(Farbe,p0.Z > p1.Z ? p0.Z : p1.Z);
				Flaeche = new SolidBrush(Farbe);

				//zeichnen;
				switch(BGlobals.rand.Next(6))
				{
					// Each shape is drawn twice, once on the GDIPlus surface and once on
					// BitmapGrafik, so both hold the same picture; rand.Next(6) yields only cases
					// 0 to 5.
					case 0:
						BGlobals.GDIPlus.DrawLine(Linie,p0.X,p0.Y,p1.X,p1.Y);
						BGlobals.BitmapGrafik.DrawLine(Linie,p0.X,p0.Y,p1.X,p1.Y);
						break;
					case 1:
						BGlobals.GDIPlus.DrawRectangle(Linie,Feld);
						BGlobals.BitmapGrafik.DrawRectangle(Linie,Feld);
						break;
					case 2:
						BGlobals.GDIPlus.DrawEllipse(Linie,Feld);
						BGlobals.BitmapGrafik.DrawEllipse(Linie,Feld);
						break;
					case 3:
						BGlobals.GDIPlus.FillRectangle(Flaeche,Feld);
						BGlobals.BitmapGrafik.FillRectangle(Flaeche,Feld);
						break;
					case 4:
						BGlobals.GDIPlus.FillEllipse(Flaeche,Feld);
						BGlobals.BitmapGrafik.FillEllipse(Flaeche,Feld);
						break;
					case 5:
						BGlobals.GDIPlus.DrawBezier(Linie,Feld.X,Feld.Y, Feld.X + Feld.Width,Feld.Y,Feld.X + Feld.Width,Feld.Y + Feld.Height,Feld.X,Feld.Y + Feld.Height);
						BGlobals.BitmapGrafik.DrawBezier(Linie,Feld.X,Feld.Y, Feld.X + Feld.Width,Feld.Y,Feld.X + Feld.Width,Feld.Y + Feld.Height,Feld.X,Feld.Y + Feld.Height);
						break;
					default:
						break;
				}
				// Waits after drawing so each call lasts about Soll_Wartezeit; exceptions are
				// logged, and the pen and brush are disposed in every case.
				Programm_Wartezeit(AGlobals.Soll_Wartezeit);
			}
			catch (Exception Ex)
			{
				Ausnahmeprotokollierung(Ex,true);
			}
			finally
			{
				if(Linie != null)
					Linie.Dispose();
				if(Flaeche != null)
					Flaeche.Dispose();
			}
		}
		/// <summary>
		/// Programmpause;
		/// </summary>
		void	Programm_Wartezeit(int Soll_Wartezeit)
		{
			const int Millisek = 1000;
			const int Zehntel_Millisek=10;

			// One tick is 100 ns, so ticks/10 is microseconds; Diff is the target time
			// Soll_Wartezeit*1000 minus the time since Startzeit. Example: Soll_Wartezeit 25 and 5
			// ms elapsed give -5000 + 25000 = 20000. When drawing took longer than the target,
			// Diff is not positive and no pause is made.
			DateTime Stopzeit = DateTime.Now;

			//Startzeit innerhalb der Thread-Zeit;
			long Diff = ((Startzeit.Ticks - Stopzeit.Ticks)/Zehntel_Millisek) + Soll_Wartezeit*Millisek;
				
			//Differenz innerhalb der Thread-Zeit;
			if(Diff > 0)
				BGlobals.BPrj.AT_Mikrosek_pausieren(Diff);

			//Neuer Startzeitpunkt;
			Startzeit = DateTime.Now;
		}
		/// <summary>
		/// Zusatzmenue mit Eigenschaften der Anwendung;
		/// </summary>
		public override void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue,ref ContextMenuStrip BasisKontextMenue, int User_Language)
		{
			// Adds this application's entries to the main menu after the base menus are built;
			// errors are logged and not rethrown.
			try
			{
				// From another thread the call is queued with BeginInvoke and this call returns
				// without waiting.
				if(this.InvokeRequired) 
				{
					ErzeugeFormMenuesDelegate s = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
					BeginInvoke(s,new object[]{BasisHauptMenue,BasisKontextMenue, User_Language});
					return;
				}

				base.ErzeugeFormMenues(ref BasisHauptMenue,ref BasisKontextMenue,User_Language);

				// m is the language row; User_Language 0 also maps to row 0.
				int m = User_Language;
				if(User_Language >= 1)
					m--;

				//Zusatzmenues im Programmmenue: Raumgrafik ;
				BGlobals.HauptMenueItems[0].Text = "&"+ANW1_TEXTE.ProjektTexte[m,0];		//Programm;

				EventHandler HauptMenueOnClick	= new EventHandler(ProgrammMenueOnClick);
				EventHandler HauptMenueOnSelect = new EventHandler(ProgrammMenueOnSelect);
				ToolStripMenuItem[] Anw1AktionMenueItems = new ToolStripMenuItem [ANW1_MENUE_TEXTE.Anw1MenueTexte.GetLength(1)];
				for(int i=0; i < ANW1_MENUE_TEXTE.Anw1MenueTexte.GetLength(1); ++i)
				{
					Anw1AktionMenueItems[i]	= new ToolStripMenuItem(ANW1_MENUE_TEXTE.Anw1MenueTexte[m,i,0]);
					Anw1AktionMenueItems[i].Click	+= HauptMenueOnClick;
					Anw1AktionMenueItems[i].MouseHover += HauptMenueOnSelect;

					// Own items get ImageIndex values after the base ProgrammMenueItems, so the
					// click and hover handlers can tell own items from base items.
					Anw1AktionMenueItems[i].ImageIndex = BGlobals.ProgrammMenueItems.GetLength(0) + i;
				}
				//Shortcut-Key;
				Anw1AktionMenueItems[1].ShortcutKeys	 = Keys.Control|Keys.D;

				// Item 1 gets Ctrl+D, set before the items are added to the drop-down.
				BGlobals.HauptMenueItems[0].DropDownItems.AddRange(Anw1AktionMenueItems);

				//Trenner;
				BGlobals.HauptMenueItems[0].DropDownItems.Insert(3, new ToolStripSeparator());
				// The second separator goes to index 5 because the first insert at 3 has already
				// shifted the later items by one.
				BGlobals.HauptMenueItems[0].DropDownItems.Insert(5, new ToolStripSeparator());

				EventHandler RaumgrafikMenueOnClick	= new EventHandler(this.RaumgrafikMenueOnClick);
				EventHandler RaumgrafikMenueOnSelect	= new EventHandler(this.RaumgrafikMenueOnSelect);
				ToolStripMenuItem[] Anw1RaumgrafikMenueItems = new ToolStripMenuItem [ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
				for(int i=0; i < ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); ++i)
				{
					Anw1RaumgrafikMenueItems[i]	= new ToolStripMenuItem(ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[m,i,0]);
					Anw1RaumgrafikMenueItems[i].Click	+= RaumgrafikMenueOnClick;
					Anw1RaumgrafikMenueItems[i].MouseHover += RaumgrafikMenueOnSelect;
					Anw1RaumgrafikMenueItems[i].CheckState = CheckState.Unchecked;
					// For these items ImageIndex is the graphic number itself;
					// RaumgrafikMenueOnClick copies it into AGlobals.Raumgrafik.
					Anw1RaumgrafikMenueItems[i].ImageIndex = i;
				}
				// The active graphic is shown as Indeterminate; AGlobals.Raumgrafik must lie
				// within the item count or the exception is logged.
				Anw1RaumgrafikMenueItems[AGlobals.Raumgrafik].CheckState = CheckState.Indeterminate;
				// Kept in AGlobals so other code can reach these items later; the context menu
				// gets its own item set because a ToolStrip item can belong to only one owner.
				AGlobals.RaumgrafikMenueItems = Anw1RaumgrafikMenueItems;

				Anw1AktionMenueItems[0].DropDownItems.AddRange(Anw1RaumgrafikMenueItems);

				// An open parameter dialog reloads so it shows the new menus.
				if(A1Dialog != null)
					A1Dialog.LoadHandler(null,EventArgs.Empty);
			}
			catch (Exception Ex)
			{
				Ausnahmeprotokollierung(Ex,true);
			}
		}

		/// <summary>
		/// Kontextmenue mit Eigenschaften der Anwendung;
		/// </summary>
		public override void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language)
		{
			// Extends the base context menu in the same way as the main menu; ImageIndex is offset
			// by the base KontextMenueItems count.
			try
			{
				base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);

				int m = User_Language;
				if(User_Language >= 1)
					m--;

				//Zusatzmenues im Kontextmenue: Aktionsmenue erweitern;
				EventHandler KontextMenueOnClick	= new EventHandler(this.KontextMenueOnClick);
				EventHandler KontextMenueOnSelect	= new EventHandler(this.KontextMenueOnSelect);
				ToolStripMenuItem[] Anw1KontextMenueItems = new ToolStripMenuItem [ANW1_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];
				for(int i=0; i < ANW1_MENUE_TEXTE.KontextMenueTexte.GetLength(1); ++i)
				{
					Anw1KontextMenueItems[i]	= new ToolStripMenuItem(ANW1_MENUE_TEXTE.KontextMenueTexte[m,i,0]);
					Anw1KontextMenueItems[i].Click	+= KontextMenueOnClick;
					Anw1KontextMenueItems[i].MouseHover += KontextMenueOnSelect;

					Anw1KontextMenueItems[i].ImageIndex = BGlobals.KontextMenueItems.GetLength(0) + i;
				}
				// After the items are added, separators go to positions 1, 5, 7 and 9; each insert
				// shifts later items, so every position counts the separators already inserted.
				BGlobals.BasisKontextMenue.Items.AddRange(Anw1KontextMenueItems);
			
				/* Allgemeine Trenner einfügen*/
				BasisKontextMenue.Items.Insert(1, new ToolStripSeparator());
				BasisKontextMenue.Items.Insert(5, new ToolStripSeparator());
				BasisKontextMenue.Items.Insert(7, new ToolStripSeparator());
				BasisKontextMenue.Items.Insert(9, new ToolStripSeparator());

				EventHandler RaumgrafikMenueOnClick	= new EventHandler(this.RaumgrafikMenueOnClick);
				EventHandler RaumgrafikMenueOnSelect	= new EventHandler(this.RaumgrafikMenueOnSelect);
				ToolStripMenuItem[] Anw1RaumgrafikMenueItems = new ToolStripMenuItem [ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];
				for(int i=0; i < ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); ++i)
				{
					Anw1RaumgrafikMenueItems[i]	= new ToolStripMenuItem(ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[m,i,0]);
					Anw1RaumgrafikMenueItems[i].Click	+= RaumgrafikMenueOnClick;
					Anw1RaumgrafikMenueItems[i].MouseHover += RaumgrafikMenueOnSelect;
					Anw1RaumgrafikMenueItems[i].CheckState = CheckState.Unchecked;
					Anw1RaumgrafikMenueItems[i].ImageIndex = i;
				}
				Anw1RaumgrafikMenueItems[AGlobals.Raumgrafik].CheckState = CheckState.Indeterminate;
				AGlobals.RaumgrafikKontextMenueItems = Anw1RaumgrafikMenueItems;

				// The Raumgrafik submenu hangs under the first own context item and uses the same
				// click and hover handlers as in the main menu.
				Anw1KontextMenueItems[0].DropDownItems.AddRange(Anw1RaumgrafikMenueItems);
			}
			catch (Exception Ex)
			{
				Ausnahmeprotokollierung(Ex,true);
			}
		}

		/// <summary>
		/// After base loading, forces a resize pass when both the status bar and the main menu are
		/// hidden, then loads the window icon from the resources.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			//Menueleiste beim Start ausblenden;
			if(!BGlobals.StBar.Visible && !BGlobals.BasisHauptMenueAnzeige)
				PanelOnResize(BGlobals.FormPanel,EventArgs.Empty);

			//Anwendungs-ICON;
			// Instantiate a ResourceManager object.
			try
			{
				ComponentResourceManager rm = new ComponentResourceManager(typeof(ANWENDUNG1));
				// Retrieve resources
				Icon = rm.GetObject("Anw1") as System.Drawing.Icon;
			}
			catch (Exception Ex)
			{
				Ausnahmeprotokollierung(Ex,true);
			}
		}

		/// <summary>
		/// After the base resize, EProcs.Groessen(false) recomputes this application's sizes from
		/// the new panel.
		/// </summary>
		protected override void PanelOnResize(Object panel, EventArgs e)
		{
			try
			{
				//Aufruf von Zeicheneroutinen;
				base.PanelOnResize(panel,e);

				EProcs.Groessen(false);
			}
			catch (Exception Ex)
			{
				Ausnahmeprotokollierung(Ex,true);
			}
		}
		/// <summary>
		/// Mausrad ändert den Raumfaktor;
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// While multimedia is shown the wheel keeps its base behaviour.
			if(BGlobals.Multimedia_Anzeige == true)
			{
				// Handle only when no multimedia is active ;
				base.OnMouseWheel(e);
				return;
			}

			// While Formgroesse_aktiv is set the wheel is ignored; only the X and Y factors
			// change, Z stays as is.
			if(!AGlobals.Formgroesse_aktiv)
			{
				// Forward raises X and Y by 1 up to 25, backward lowers them down to 1; sizes are
				// recomputed and an open dialog is updated.
				if (e.Delta > 0) //nach vorn;
				{
					AGlobals.Raumfaktor.X += 1;
					AGlobals.Raumfaktor.Y += 1;
					if(AGlobals.Raumfaktor.X > 25)
						AGlobals.Raumfaktor.X = 25;
					if(AGlobals.Raumfaktor.Y > 25)
						AGlobals.Raumfaktor.Y = 25;
				}
				else //nach hinten;
				{
					AGlobals.Raumfaktor.X -= 1;
					AGlobals.Raumfaktor.Y -= 1;
					if(AGlobals.Raumfaktor.X < 1)
						AGlobals.Raumfaktor.X = 1;
					if(AGlobals.Raumfaktor.Y < 1)
						AGlobals.Raumfaktor.Y = 1;
				}
				AGlobals.Anw1.EProcs.Groessen(false);

				if(A1Dialog != null)
					A1Dialog.Grafik2_Init(true,false); //true Dialoege durch Grafikvorgabe anpassen;
			}
		}

		protected override void OnClosed (EventArgs e)
		{
			base.OnClosed(e);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing)
		{
			if (disposing)
				if (components != null) 
					components.Dispose();

			base.Dispose(disposing);
		}
		/// <summary>
		/// Überschreiben der Hilfsmeldungen aus der Menueleiste;
		/// </summary>
		public override void	MenuCompleteHandler(object menue, EventArgs e)
		{
			// When a menu closes, the status bar goes back to the application text and the tooltip
			// to the base text, unless multimedia is shown.
			if(BGlobals.Multimedia_Anzeige == true)
			{
				// Handle only when no multimedia is active ;
				base.MenuCompleteHandler(menue,e);
				return;
			}

			//Feldbelegung;
			ToolStripItemCollection Panels = BGlobals.StBar.Items;
			Panels[0].Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language-1, 2];	//Aktuell: Anwendung ;
			Panels[0].ToolTipText = zenraTra.BASIS_TEXTE.BasisTexte[BGlobals.User_Language-1, 3];					//Keine Hilfe verfügbar;
		}
		/// <summary>
		/// Menue-Aktionen;
		/// </summary>
		public override void	ProgrammMenueOnClick (object menue, EventArgs e)
		{
			// Runs the program menu actions; items below the base item count go to the base
			// handler.
			try
			{
				// Unlike the menu builder, this path waits for completion with EndInvoke.
				if(this.InvokeRequired) 
				{
					ProgrammMenueOnClickDelegate d = new ProgrammMenueOnClickDelegate (ProgrammMenueOnClick);
					IAsyncResult r = this.BeginInvoke(d, new object[] {menue, e});
					EndInvoke(r);
					return;
				}

				ToolStripMenuItem MenueItem= (ToolStripMenuItem) menue;

				if(MenueItem.ImageIndex < BGlobals.ProgrammMenueItems.Length)
					base.ProgrammMenueOnClick(menue,e);
				else
				{
					// The case labels are absolute ImageIndex values, so they fit only with the
					// current number of base items. Example: with two base items the first own
					// item has index 2.
					switch(MenueItem.ImageIndex)
					{
						case 2:		//Parameter;
							// Only one parameter dialog exists at a time; a later click brings it
							// to the front.
							if(A1Dialog == null)
							{
								A1Dialog = new ANW1_DIALOG(AGlobals, BGlobals);
								A1Dialog.Owner = (Form)this;
								A1Dialog.Show();
							}
							else
								A1Dialog.Activate();
							break;

						case 3:		//Beenden;
							// Close is followed by Application.Exit so the whole program ends, not
							// only this form.
							Close();
							Application.Exit();
							break;

						default:
							break;
					}
				}
			}
			catch (Exception Ex)
			{
				Ausnahmeprotokollierung(Ex,true);
			}
		}
		/// <summary>
		/// Hilfemeldung  bei Menues;
		/// </summary>
		protected override void ProgrammMenueOnSelect(object menue, EventArgs e)
		{
			// Puts the help text of the hovered item into the first status panel; own items index
			// the text table at ImageIndex minus the base count.
			ToolStripItemCollection Panels = BGlobals.StBar.Items;

			ToolStripMenuItem MenueItem= (ToolStripMenuItem) menue;

			int MenueLen = BGlobals.ProgrammMenueItems.Length;
			if(MenueItem.ImageIndex < MenueLen)
				base.ProgrammMenueOnSelect(menue,e);
			else
				Panels[0].Text = ANW1_MENUE_TEXTE.Anw1MenueTexte[BGlobals.User_Language-1,(MenueItem.ImageIndex - MenueLen),1];
		}

		/// <summary>
		/// The item's ImageIndex is the selected graphic; EProcs.Raumgrafik(true) applies it, then
		/// an open dialog is refreshed.
		/// </summary>
		public void RaumgrafikMenueOnClick (object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem= (ToolStripMenuItem) menue;

			//Grafik;
			AGlobals.Raumgrafik = MenueItem.ImageIndex;
			EProcs.Raumgrafik(true);

			if(A1Dialog != null)
				A1Dialog.Grafik_Init(true,false); //true Dialoege durch Grafikvorgabe anpassen;
		}

		private void RaumgrafikMenueOnSelect (object menue, EventArgs e)
		{
			ToolStripItemCollection Panels = BGlobals.StBar.Items;
			ToolStripMenuItem MenueItem= (ToolStripMenuItem) menue;

			// Column 1 of the table holds the hover help, column 0 the caption.
			Panels[0].Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language-1,MenueItem.ImageIndex,1];
		}
		/// <summary>
		/// Menue-Aktionen;
		/// </summary>
		protected override void KontextMenueOnClick(object menue, EventArgs e)
		{
			// Context menu click; as with the program menu, case 5 is an absolute ImageIndex and
			// opens or activates the single parameter dialog.
			ToolStripMenuItem MenueItem= (ToolStripMenuItem) menue;

			int MenueLen = BGlobals.KontextMenueItems.Length;
			if(MenueItem.ImageIndex < MenueLen)
				base.KontextMenueOnClick(menue,e);
			else
				switch (MenueItem.ImageIndex)
				{
					case 5:		//Parameter;
						if(A1Dialog == null)
						{
							A1Dialog = new ANW1_DIALOG(AGlobals, BGlobals);
							A1Dialog.Owner = (Form)this;
							A1Dialog.Show();
						}
						else
							A1Dialog.Activate();
						break;

					default:
						break;
				}
		}

		/// <summary>
		/// Hilfemeldung  bei Menues;
		/// </summary>
		protected override void KontextMenueOnSelect(object menue, EventArgs e)
		{
			// Hover help for context items, worked out the same way as for the program menu.
			ToolStripItemCollection Panels = BGlobals.StBar.Items;

			ToolStripMenuItem MenueItem= (ToolStripMenuItem) menue;

			int MenueLen = BGlobals.KontextMenueItems.Length;
			if(MenueItem.ImageIndex < MenueLen)
				base.KontextMenueOnSelect(menue,e);
			else
				Panels[0].Text = ANW1_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language-1,(MenueItem.ImageIndex - MenueLen),1];
		}

		/// <summary>
		/// Help menu: index 1 opens the table of contents, 2 the menu page, 3 the info box;
		/// Help_Language 1 to 7 chooses the help file, and any other value shows nothing.
		/// </summary>
		protected override void HilfeMenueOnClick(object menue, EventArgs e)
		{
			ToolStripMenuItem MenueItem= (ToolStripMenuItem) menue;
			switch (MenueItem.ImageIndex)
			{
				case 1:		//Hilfe;
					switch (BGlobals.Help_Language)
					{
						case 1:		//Deutsch;
							Help.ShowHelp(this,"Anw1_5_0_Deutsch.chm", HelpNavigator.TableOfContents);  //ergibt Inhaltsverzeichnis;
							break;
						case 2:		//English;
							Help.ShowHelp(this,"Anw1_5_0_English.chm", HelpNavigator.TableOfContents);  //ergibt Inhaltsverzeichnis;
							break;
						case 3:		//Spanish;
							Help.ShowHelp(this,"Anw1_5_0_Spanish.chm", HelpNavigator.TableOfContents);  //ergibt Inhaltsverzeichnis;
							break;
						case 4:		//Portuguese;
							Help.ShowHelp(this,"Anw1_5_0_Portuguese.chm", HelpNavigator.TableOfContents);  //ergibt Inhaltsverzeichnis;
							break;
						case 5:		//Italian;
							Help.ShowHelp(this,"Anw1_5_0_Italian.chm", HelpNavigator.TableOfContents);  //ergibt Inhaltsverzeichnis;
							break;
						case 6:		//French;
							Help.ShowHelp(this,"Anw1_5_0_French.chm", HelpNavigator.TableOfContents);  //ergibt Inhaltsverzeichnis;
							break;
						case 7:		//other;
							Help.ShowHelp(this,"Anw1_5_0_other.chm", HelpNavigator.TableOfContents);  //ergibt Inhaltsverzeichnis;
							break;
					}
					break;

				case 2:		//Thema;
					switch (BGlobals.Help_Language)
					{
						case 1:		//Deutsch;
							Help.ShowHelp(this,"Anw1_5_0_Deutsch.chm", "html/Menue.htm"); 
							break;
						case 2:		//English;
							Help.ShowHelp(this,"Anw1_5_0_English.chm", "html/Menue.htm");
							break;
						case 3:		//Spanish;
							Help.ShowHelp(this,"Anw1_5_0_Spanish.chm", "html/Menue.htm");
							break;
						case 4:		//Portuguese;
							Help.ShowHelp(this,"Anw1_5_0_Portuguese.chm", "html/Menue.htm");
							break;
						case 5:		//Italian;
							Help.ShowHelp(this,"Anw1_5_0_Italian.chm", "html/Menue.htm");
							break;
						case 6:		//French;
							Help.ShowHelp(this,"Anw1_5_0_French.chm", "html/Menue.htm");
							break;
						case 7:		//other;
							Help.ShowHelp(this,"Anw1_5_0_other.chm", "html/Menue.htm");
							break;
					}
					break;
		
				case 3:		//Info;
					//Eigenschaften (noch mal) aufrufen;
					zenraTra.ABOUTBOX InfoCard = new zenraTra.ABOUTBOX();
					// The info box takes the current window title as caption and product name, and
					// the logo from the resources.
					InfoCard.Text = InfoCard.labelProductName.Text = this.Text;

					// Retrieve resources
					ComponentResourceManager rm = new ComponentResourceManager(typeof(ANWENDUNG1));
					Image Logo = rm.GetObject("Palette-Logo") as Image;
					InfoCard.logoPictureBox.Image = Logo;

					InfoCard.textBoxDescription.Text ="";
					LinkLabel ProjektLinkLabel = new LinkLabel();
					ProjektLinkLabel.Parent = InfoCard.textBoxDescription;
					ProjektLinkLabel.TextAlign = ContentAlignment.MiddleCenter;
					ProjektLinkLabel.Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language-1, 1];		// Weiterentwickelt bei: ;
					ProjektLinkLabel.Dock = DockStyle.Fill;
					//LinkDefinition;
					ProjektLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(WebLinkLabel_LinkClicked);
					String ProgrammLink="www.entwicklerbuero.example";
					// Link positions are found with IndexOf in the localized text, so the link
					// word must appear in ProjektTexte column 1 of that language.
					int LinkLoc = ProjektLinkLabel.Text.IndexOf(ProgrammLink);
					ProjektLinkLabel.Links.Add(LinkLoc, ProgrammLink.Length, "http://www.entwicklerbuero.example");

					// A second link on a language-specific word is added only for User_Language 1
					// to 6.
					switch (BGlobals.User_Language)
					{
						case 1:
							ProgrammLink="Entwickler";
							LinkLoc = ProjektLinkLabel.Text.IndexOf(ProgrammLink);
							ProjektLinkLabel.Links.Add(LinkLoc, ProgrammLink.Length, "http://www.entwicklerbuero.example/Entwicklung.htm");
							break;
						case 2:
							ProgrammLink="developers";
							LinkLoc = ProjektLinkLabel.Text.IndexOf(ProgrammLink);
							ProjektLinkLabel.Links.Add(LinkLoc, ProgrammLink.Length, "http://www.entwicklerbuero.example/English/Development.htm");
							break;
						case 3:
							ProgrammLink="diseñadores";
							LinkLoc = ProjektLinkLabel.Text.IndexOf(ProgrammLink);
							ProjektLinkLabel.Links.Add(LinkLoc, ProgrammLink.Length, "http://www.entwicklerbuero.example/Spanish/Development.htm");
							break;
						case 4:
							ProgrammLink="fomentador";
							LinkLoc = ProjektLinkLabel.Text.IndexOf(ProgrammLink);
							ProjektLinkLabel.Links.Add(LinkLoc, ProgrammLink.Length, "http://www.entwicklerbuero.example/Portuguese/Development.htm");
							break;
						case 5:
							ProgrammLink="sviluppatore";
							LinkLoc = ProjektLinkLabel.Text.IndexOf(ProgrammLink);
							ProjektLinkLabel.Links.Add(LinkLoc, ProgrammLink.Length, "http://www.entwicklerbuero.example/Italian/Development.htm");
							break;
						case 6:
							ProgrammLink="développeurs";
							LinkLoc = ProjektLinkLabel.Text.IndexOf(ProgrammLink);
							ProjektLinkLabel.Links.Add(LinkLoc, ProgrammLink.Length, "http://www.entwicklerbuero.example/French/Development.htm");
							break;
					}

					// The font lives until the modal dialog has closed; the box and the label are
					// disposed inside the block.
					using (Font SchriftFont = new Font("Arial",12,FontStyle.Bold ,GraphicsUnit.Pixel))
					{
						//Schrift;
						ProjektLinkLabel.Font = SchriftFont;
						InfoCard.textBoxDescription.Font = SchriftFont;

						InfoCard.Owner = (Form)this;
						InfoCard.ShowDialog();

						InfoCard.Dispose();
						ProjektLinkLabel.Dispose();
					}
					break;

				default:
					break;
			}
		}

		private void WebLinkLabel_LinkClicked (object sender, LinkLabelLinkClickedEventArgs ea) 
		{
			// The link target stored in LinkData is handed to the shell to open.
			Process.Start(ea.Link.LinkData as string);
		}

		public override void Lichtsensor_Handler(object sender, Windows.Devices.Sensors.LightSensorReadingChangedEventArgs e)
		{
			try
			{
				// From a sensor thread the call is queued to the UI thread without waiting, so the
				// dialog's colour changes happen on the main thread.
				if (this.InvokeRequired)
				{
					LichtsensorDelegate d = new LichtsensorDelegate(Lichtsensor_Handler);
					//war Invoke; Problem bei Zuweisung der Farben im Dialogfeld mit dem Haupt-Thread;
					BeginInvoke(d, new object[] { sender,e });
					return;
				}

				// Values are taken over only when they differ from the stored one by at least 10.
				// Example: stored 100, reading 108 changes nothing, 112 is taken over.
				base.Lichtsensor_Handler(sender,e);
					
				//Unterschied mindestens 10;
				if(Math.Abs(AGlobals.Umgebungslichtwert - (int)Lichtstaerke) >= 10)
				{
					//Wertübernahme;
					AGlobals.Umgebungslichtwert = (int)Lichtstaerke;
					// Flags the new value, redraws the room graphics with EProcs.Raumgrafik(false)
					// and refreshes an open dialog.
					AGlobals.neuer_Umgebungslichtwert = true;

					//Raumänderung;
					EProcs.Raumgrafik(false);

					//Grafik neu, falls offen
					if(A1Dialog != null) 
						A1Dialog.Grafik_Init(true,false);
				}
			}
			catch (Exception Ex)
			{
				// Errors are logged through BGlobals.BPrj rather than this form's own logging
				// method.
				BGlobals.BPrj.Ausnahmeprotokollierung(Ex, true);
			}
		}
	}
}
