using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using zenraTra;
using Windows.Devices.Sensors;

namespace Anw1;

[CLSCompliant(true)]
public class ANWENDUNG1 : BASISPROJEKT {
	private static readonly string[] Passwort =
		{"Testversion", "<PASSWORT_1>", "<PASSWORT_2>", "<PASSWORT_3>", "<PASSWORT_4>"};

	private readonly Container components;

	public ANW1_GLOBALS AGlobals;

	public EVENT_PROCS EProcs;

	public ANW1_DIALOG A1Dialog;

	private readonly string Init_Dateiname = "\\Anw1_Daten.bin";

	/// <summary>
	/// Eigene Einstellungsdatei: window n (from 2 on) of the Multimedia Theater has its own file,
	/// Anw1_Daten&lt;n&gt;.bin, as the theater's Laden names them.
	/// </summary>
	public string Eigene_Datei => BGlobals.ProgrammNr > 1 ? Init_Dateiname.Replace(".bin", BGlobals.ProgrammNr + ".bin") : Init_Dateiname;

	private DateTime Startzeit;

	/// <summary>
	/// Allgemeiner Konstruktor für diese Projekt-Anwendung
	/// </summary>
	public ANWENDUNG1() : base(Passwort, true) {
		AGlobals = new ANW1_GLOBALS(this, BGlobals);
		EProcs = new EVENT_PROCS(BGlobals, AGlobals);
		Startzeit = DateTime.Now;
	}

	#region Felder und Methoden für das Titel-Textfeld

	/// <summary>
	/// Inhalt des Titeltext-Anzeigefeldes anpassen
	/// </summary>
	protected override void Titeltext() {
		string s;
		if(BGlobals.TESTVERSION) {
			s = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 3];
		} else {
			s = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 0];
		}
		Text = s;
	}

	#endregion Felder und Methoden für das Titel-Textfeld

	#region internes Windows-Formatierungscode

	/// <summary>
	/// Erforderliche Methode für die Designerunterstützung.
	/// </summary>
	protected override void InitializeComponent() {
		//
		// ANWENDUNG1
		//
		SuspendLayout();
		AutoScaleBaseSize = new Size(5, 13);
		ClientSize = new Size(336, 309);
		MinimumSize = new Size(100, 150);
		Name = "ANWENDUNG1";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "Anwendung 1";
		ResumeLayout(false);
	}

	#endregion internes Windows-Formatierungscode

	#region manuell erstellter Code

	/// <summary>
	/// INT-Datei initialisieren
	/// </summary>
	/// <param name="Aktion">[lesen / schreiben]</param>
	/// <param name="FileName">[Datei zum Lesen/Schreiben]</param>
	/// <returns>initialisierter Name der INI-Datei</returns>
	public override string Programm_Init(int Aktion, string FileName) {
		bool Fuellwert = true;

		string ProgrammEinstellungenINI;
		// Any file name other than the own settings file is replaced by it, so this class's fields
		// are always read from and written to that file.
		if(Path.GetFileName(FileName) != Path.GetFileName(Eigene_Datei))
			ProgrammEinstellungenINI = base.Programm_Init(Aktion, Eigene_Datei);
		else
			ProgrammEinstellungenINI = base.Programm_Init(Aktion, FileName);

		FileStream fs = null;
		try {
			if(Aktion == 1) {
				fs = new FileStream(ProgrammEinstellungenINI, FileMode.Open, FileAccess.Read);
				// Reading starts at the offset the base class left in FileStreamPos, so this
				// class's fields must follow the base settings in the file, in the same order as
				// the save branch writes them.
				fs.Position = BGlobals.FileStreamPos;
			} else if(Aktion == 2) {
				// Append mode adds this class's fields after the base settings, which the base
				// call has already written to the same file.
				fs = new FileStream(ProgrammEinstellungenINI, FileMode.Append, FileAccess.Write);
			}
		} catch {
			// If the file cannot be opened, the defaults in AGlobals stay unchanged and no message
			// is shown.
			return ProgrammEinstellungenINI;
		}
		BinaryReader br = null;
		BinaryWriter bw = null;
		try {
			if(Aktion == 1) {
				br = new BinaryReader(fs);
				// The read order must match the write order in the save branch exactly; six Int32
				// values take 24 bytes before the padding.
				AGlobals.Raumgrafik = br.ReadInt32();
				AGlobals.Raumfaktor.X = br.ReadInt32();
				// Depth factors are capped at 25 but not raised to at least 1; Programm passes
				// Raumfaktor.Z to Random.Next, which throws for a negative value.
				if(AGlobals.Raumfaktor.X > ANW1_GLOBALS.RAUMFAKTORMAX)
					AGlobals.Raumfaktor.X = ANW1_GLOBALS.RAUMFAKTORMAX;
				AGlobals.Raumfaktor.Y = br.ReadInt32();
				if(AGlobals.Raumfaktor.Y > ANW1_GLOBALS.RAUMFAKTORMAX)
					AGlobals.Raumfaktor.Y = ANW1_GLOBALS.RAUMFAKTORMAX;
				AGlobals.Raumfaktor.Z = br.ReadInt32();
				if(AGlobals.Raumfaktor.Z > ANW1_GLOBALS.RAUMFAKTORMAX)
					AGlobals.Raumfaktor.Z = ANW1_GLOBALS.RAUMFAKTORMAX;
				AGlobals.HatchStyle = br.ReadInt32();
				AGlobals.Soll_Wartezeit = br.ReadInt32();
				if(AGlobals.Soll_Wartezeit < 0)
					AGlobals.Soll_Wartezeit = 0;
				else if(AGlobals.Soll_Wartezeit > 25)
					AGlobals.Soll_Wartezeit = 25;
				// Skips the padding written by the save branch so the read ends at byte 300; the
				// value read is discarded, and a file shorter than 300 bytes makes ReadBoolean
				// throw, which lands in the catch and shows the open-failed message.
				while(fs.Position < 300) {
					Fuellwert = br.ReadBoolean();
				}
			} else if(Aktion == 2) {
				bw = new BinaryWriter(fs);
				bw.Write(AGlobals.Raumgrafik);
				bw.Write(AGlobals.Raumfaktor.X);
				bw.Write(AGlobals.Raumfaktor.Y);
				bw.Write(AGlobals.Raumfaktor.Z);
				bw.Write(AGlobals.HatchStyle);
				bw.Write(AGlobals.Soll_Wartezeit);
				// Pads the record with booleans up to stream position 300, so fields appended
				// later still fit inside a fixed-size block that the read branch skips in the same
				// way.
				while(fs.Position < 300) {
					bw.Write(Fuellwert);
				}
			}
		} catch {
			if(Aktion == 1) {
				_ = MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 2], //"Anwendungseinstellungen konnten nicht geöffnet werden.
					BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], //"Fehlermeldung",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else if(Aktion == 2) {
				_ = MessageBox.Show(BASIS_TEXTE.MessageBoxTexte[BGlobals.User_Language - 1, 3], //"Anwendungseinstellungen konnten nicht gespeichert werden.
					BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 0], //"Fehlermeldung",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		} finally {
			br?.Close();
			bw?.Close();
		}
		return ProgrammEinstellungenINI;
	}

	/// <summary>
	/// Grafikprogramm
	/// </summary>
	protected override void Programm() {
		Pen LiniePen = null;
		Brush FuellungsPinsel = null;

		try {
			BASIS_GLOBALS.Point3D Punkt1 = new(), Punkt2 = new();
			Rectangle Rechteck = new(), Feld1Rechteck = new(), Feld2Rechteck = new();

			//Erzeuge zwei zufällige Plätze [1 und 2] in Feld 1 für den ersten
			//Eckpunkt und Feld 2 für den zweiten Eckpunkt,
			//die für alle folgenden Grafiken verwendet werden

			Punkt1.Z = BGlobals.rand.Next(AGlobals.Raumfaktor.Z) + 1;
			//in Verbindung mit dem Faktor GRAFIKFAKTOR (0.6f) sorgt diese Verarbeitung dafür, dass
			//beide Grafiken in der Mitte des Formulars die selbe Größe haben unabhängig
			//von der Tiefenskalierung von 1 bis 25.
			//Im Verhältnis dazu wird die Größe der anderen drei Gafiken auf dem Formular,
			//abhängig von der Tiefenskalierung gleichmäßig kleiner bzw. größer.

			Punkt2.Z = BGlobals.rand.Next(AGlobals.Raumfaktor.Z) + 1;

			// Divisor Z·0.6 + 1 shrinks the field as depth grows and keeps it centred: with Z = 1
			// and a height of 400 the field is 400 / 1.6 = 250, and with Z = 25 it is 400 / 16 =
			// 25.
			Feld1Rechteck.Height = (int)(AGlobals.SpielfeldRect.Height / ((Punkt1.Z * EVENT_PROCS.GRAFIKFAKTOR) + 1));
			Feld1Rechteck.Y = AGlobals.SpielfeldRect.Top + (AGlobals.SpielfeldRect.Height / 2) - (Feld1Rechteck.Height / 2);
			Feld1Rechteck.Width = (int)(AGlobals.SpielfeldRect.Width / ((Punkt1.Z * EVENT_PROCS.GRAFIKFAKTOR) + 1));
			Feld1Rechteck.X = AGlobals.SpielfeldRect.Left + (AGlobals.SpielfeldRect.Width / 2) - (Feld1Rechteck.Width / 2);

			Feld2Rechteck.Height = (int)(AGlobals.SpielfeldRect.Height / ((Punkt2.Z * EVENT_PROCS.GRAFIKFAKTOR) + 1));
			Feld2Rechteck.Y = AGlobals.SpielfeldRect.Top + (AGlobals.SpielfeldRect.Height / 2) - (Feld2Rechteck.Height / 2);
			Feld2Rechteck.Width = (int)(AGlobals.SpielfeldRect.Width / ((Punkt2.Z * EVENT_PROCS.GRAFIKFAKTOR) + 1));
			Feld2Rechteck.X = AGlobals.SpielfeldRect.Left + (AGlobals.SpielfeldRect.Width / 2) - (Feld2Rechteck.Width / 2);

			// The first corner is taken only from the upper left quarter of field 1, while the
			// second uses all of field 2.
			Punkt1.X = Feld1Rechteck.X + BGlobals.rand.Next(Feld1Rechteck.Width / 2);
			Punkt1.Y = Feld1Rechteck.Y + BGlobals.rand.Next(Feld1Rechteck.Height / 2);

			Punkt2.X = Feld2Rechteck.X + BGlobals.rand.Next(Feld2Rechteck.Width);
			Punkt2.Y = Feld2Rechteck.Y + BGlobals.rand.Next(Feld2Rechteck.Height);

			// The rectangle starts at the first corner and uses absolute sizes, so when the second
			// corner lies left of or above the first, the shape runs away from it rather than
			// towards it.
			Rechteck.X = Punkt1.X;
			Rechteck.Y = Punkt1.Y;
			Rechteck.Width = Math.Abs(Punkt2.X - Punkt1.X);
			Rechteck.Height = Math.Abs(Punkt2.Y - Punkt1.Y);

			// Festlegen des Stifttyps (Liniendicke und Farbe) und des Füllpinsels

			Color Zufallsfarbe = Color.FromKnownColor((KnownColor)(BGlobals.rand.Next(168)));
			// The pen width grows with the larger depth of the two corners, from 1 up to 25
			// pixels.
			LiniePen = new Pen(Zufallsfarbe, Math.Max(Punkt2.Z, Punkt1.Z));
			FuellungsPinsel = new SolidBrush(Zufallsfarbe);

			//..zur Anzeige auf das Grafik-Formular und in die Bitmap zeichnen
			switch(BGlobals.rand.Next(6)) {
				case 0: {
					BGlobals.GDIPlus.DrawLine(LiniePen, Punkt1.X, Punkt1.Y, Punkt2.X, Punkt2.Y);
					BGlobals.BitmapGrafik.DrawLine(LiniePen, Punkt1.X, Punkt1.Y, Punkt2.X, Punkt2.Y);

				}
				break;
				case 1: {
					BGlobals.GDIPlus.DrawRectangle(LiniePen, Rechteck);
					BGlobals.BitmapGrafik.DrawRectangle(LiniePen, Rechteck);
				}
				break;
				case 2: {
					BGlobals.GDIPlus.DrawEllipse(LiniePen, Rechteck);
					BGlobals.BitmapGrafik.DrawEllipse(LiniePen, Rechteck);
				}
				break;
				case 3: {
					BGlobals.GDIPlus.FillRectangle(FuellungsPinsel, Rechteck);
					BGlobals.BitmapGrafik.FillRectangle(FuellungsPinsel, Rechteck);
				}
				break;
				case 4: {
					BGlobals.GDIPlus.FillEllipse(FuellungsPinsel, Rechteck);
					BGlobals.BitmapGrafik.FillEllipse(FuellungsPinsel, Rechteck);
				}
				break;
				case 5: {
					BGlobals.GDIPlus.DrawBezier(LiniePen, Rechteck.X, Rechteck.Y, Rechteck.X + Rechteck.Width, Rechteck.Y,
					Rechteck.X + Rechteck.Width, Rechteck.Y + Rechteck.Height, Rechteck.X, Rechteck.Y + Rechteck.Height);
					BGlobals.BitmapGrafik.DrawBezier(LiniePen, Rechteck.X, Rechteck.Y, Rechteck.X + Rechteck.Width, Rechteck.Y,
					Rechteck.X + Rechteck.Width, Rechteck.Y + Rechteck.Height, Rechteck.X, Rechteck.Y + Rechteck.Height);
				}
				break;
			}
			Programm_Wartezeit(AGlobals.Soll_Wartezeit);
		} catch(Exception e) {
			Ausnahmeprotokollierung(e, true);
		} finally {
			// Pen and brush are disposed even when drawing throws, because one set is made for
			// every picture.
			LiniePen?.Dispose();
			FuellungsPinsel?.Dispose();
		}
	}

	/// <summary>
	/// Wartezeit bis die nächste Grafik erzeugt wird
	/// </summary>
	/// <param name="Soll_Wartezeit"></param>
	private void Programm_Wartezeit(int Soll_Wartezeit) {
		DateTime aktuellezeit = DateTime.Now;
		// Ticks are 100 ns, so dividing by 10 gives microseconds, and the delay is counted in
		// milliseconds times 1000. Elapsed time since the last picture is subtracted: with a delay
		// of 5 and 2 ms already used for drawing, the pause is 5000 - 2000 = 3000 µs.
		long Zeitdifferenz = ((Startzeit.Ticks - aktuellezeit.Ticks) / 10) + (Soll_Wartezeit * 1000);
		// If drawing took longer than the requested delay, no pause happens at all.
		if(Zeitdifferenz > 0)
			AT_Mikrosek_pausieren(Zeitdifferenz);
		// The timestamp is taken after the pause, so the next interval also counts the drawing
		// time of the next picture.
		Startzeit = DateTime.Now;
	}

	/// <summary>
	/// neues Hauptmenüband mit Menübefehlen erzeugen
	/// </summary>
	/// <param name="BasisHauptMenue">bisheriges Menüband</param>
	/// <param name="BasisKontextMenue">bisheriges Kontext-Menü</param>
	/// <param name="User_Language">Menüsprache</param>
	public override void ErzeugeFormMenues(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language) {
		try {
			if(InvokeRequired) {
				var v = new ErzeugeFormMenuesDelegate(ErzeugeFormMenues);
				_ = BeginInvoke(v, new object[] { BasisHauptMenue, BasisKontextMenue, User_Language });
			} else {
				base.ErzeugeFormMenues(ref BasisHauptMenue, ref BasisKontextMenue, User_Language);
				// Text arrays are zero-based while User_Language starts at 1; a value of 0 stays
				// at index 0.
				int index = User_Language;   //Texte-Arrayindex für [Texte][Menüsprache]
				if(User_Language >= 1)
					index--;

				//Hauptmenü mit Anwendungsmenuebefehlen erzeugen
				BGlobals.HauptMenueItems[0].Text = "&" + ANW1_TEXTE.ProjektTexte[index, 0];

				EventHandler ProgrammMenueOnClickHandler = ProgrammMenueOnClick;
				EventHandler MenuePunktAuswahlHandler = ProgrammMenueOnSelect;

				//Hauptmenü erweitern, Untermenü Programm, enthaltene Untermenüpunktestruktur erzeugen

				//Untermenüstruktur für das Anwendung-Menue erzeugen
				var ProgrammUntermenueItems = new ToolStripMenuItem[ANW1_MENUE_TEXTE.Anw1MenueTexte.GetLength(1)];

				for(int i = 0; i < ANW1_MENUE_TEXTE.Anw1MenueTexte.GetLength(1); i++) {
					ProgrammUntermenueItems[i] = new ToolStripMenuItem(ANW1_MENUE_TEXTE.Anw1MenueTexte[index, i, 0], null, ProgrammMenueOnClickHandler);
					ProgrammUntermenueItems[i].MouseHover += MenuePunktAuswahlHandler;
					// Image indices of the new items continue after the base items; the click and
					// hover handlers use them to tell base items from these items.
					ProgrammUntermenueItems[i].ImageIndex = BGlobals.ProgrammMenueItems.GetLength(0) + i;
				}
				// Ctrl+D is bound to the second item in the list, so changing the order of
				// Anw1MenueTexte moves the shortcut.
				ProgrammUntermenueItems[1].ShortcutKeys = Keys.Control | Keys.D;

				//neue Menüstruktur für das Anwendung-Menue in dem Haupt-Menüband anhängen
				//unter dem Basis-Menüband / -Untermenu
				BGlobals.HauptMenueItems[0].DropDownItems.AddRange(ProgrammUntermenueItems);
				BGlobals.HauptMenueItems[0].DropDownItems.Insert(3, new ToolStripSeparator());
				BGlobals.HauptMenueItems[0].DropDownItems.Insert(5, new ToolStripSeparator());

				//Hauptmenü erweitern, Untermenü Programm, weiteres Untermenu Raumgrafik-Optionen

				EventHandler RaumgrafikMenueOnClickHandler = RaumgrafikMenueOnClick;
				EventHandler RaumgrafikMenueAuswahlHandler = RaumgrafikMenueOnSelect;

				//weitere Untermenüstruktur für das Anwendung-Menue > RaumgrafikOptionen-Menue erzeugen
				var RaumgrafikUntermenueItems = new ToolStripMenuItem[ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];

				for(int i = 0; i < ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++) {
					RaumgrafikUntermenueItems[i] = new ToolStripMenuItem(ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[index, i, 0], null, RaumgrafikMenueOnClickHandler);
					RaumgrafikUntermenueItems[i].MouseHover += RaumgrafikMenueAuswahlHandler;
					RaumgrafikUntermenueItems[i].CheckState = CheckState.Unchecked;
					// Here the image index is the scene number itself; RaumgrafikMenueOnClick
					// stores it directly in Raumgrafik.
					RaumgrafikUntermenueItems[i].ImageIndex = i;
				}
				// Raumgrafik must be a valid index into this menu; a stored value out of range
				// throws here and stops the menu build.
				RaumgrafikUntermenueItems[AGlobals.Raumgrafik].CheckState = CheckState.Checked;
				AGlobals.RaumgrafikMenueItems = RaumgrafikUntermenueItems;

				//weitere Menüstruktur für das Anwendung-Menue > RaumgrafikOptionen-Menue
				//in dem ersten Anwendung-Untermenü anhängen unter dem Basis-Menüband / -Untermenu
				ProgrammUntermenueItems[0].DropDownItems.AddRange(RaumgrafikUntermenueItems);

				// Lets an open settings dialog pick up the new texts after the menu language has
				// changed.
				A1Dialog?.LoadHandler(null, EventArgs.Empty);
			}
		} catch(Exception e) {
			Ausnahmeprotokollierung(e, true);
		}
	}

	private delegate void ErzeugeFormMenuesDelegate(ref MenuStrip BasisHauptMenue, ref ContextMenuStrip BasisKontextMenue, int User_Language);


	/// <summary>
	/// neues Kontextmenü mit Menübefehlen erzeugen
	/// </summary>
	/// <param name="BasisKontextMenue">bisheriges Kontext-Menü</param>
	/// <param name="User_Language">Menüsprache</param>
	public override void ErzeugeKontextMenue(ref ContextMenuStrip BasisKontextMenue, int User_Language) {
		try {
			base.ErzeugeKontextMenue(ref BasisKontextMenue, User_Language);
			int index = User_Language;   //Texte-Arrayindex für [Texte][Menüsprache]
			if(User_Language >= 1)
				index--;

			EventHandler KontextMenueOnClickHandler = KontextMenueOnClick;
			EventHandler MenuePunktAuswahlHandler = KontextMenueOnSelect;

			//Ergänzungen des Kontext-Menus mit Erzeugung der Untermenüstruktur
			var Anw1KontextMenueItems = new ToolStripMenuItem[ANW1_MENUE_TEXTE.KontextMenueTexte.GetLength(1)];

			for(int i = 0; i < ANW1_MENUE_TEXTE.KontextMenueTexte.GetLength(1); i++) {
				Anw1KontextMenueItems[i] = new ToolStripMenuItem(ANW1_MENUE_TEXTE.KontextMenueTexte[index, i, 0], null, KontextMenueOnClickHandler);
				Anw1KontextMenueItems[i].MouseHover += MenuePunktAuswahlHandler;
				Anw1KontextMenueItems[i].ImageIndex = BGlobals.KontextMenueItems.GetLength(0) + i;
			}

			//neue Menüstruktur für das Anwendung-Menue in dem Kontext-Menü einfügen
			BGlobals.BasisKontextMenue.Items.AddRange(Anw1KontextMenueItems);
			// Separators are inserted after the items are added, and each insert moves the later
			// positions along by one.
			BasisKontextMenue.Items.Insert(1, new ToolStripSeparator());
			BasisKontextMenue.Items.Insert(5, new ToolStripSeparator());
			BasisKontextMenue.Items.Insert(7, new ToolStripSeparator());
			BasisKontextMenue.Items.Insert(9, new ToolStripSeparator());


			//Kontextmenü erweitern, weiteres Untermenu Raumgrafik-Optionen

			EventHandler RaumgrafikMenueOnClickHandler = RaumgrafikMenueOnClick;
			EventHandler RaumgrafikMenueAuswahlHandler = RaumgrafikMenueOnSelect;

			//weitere Untermenüstruktur für das Anwendung-Menue > RaumgrafikOptionen-Menue erzeugen
			var RaumgrafikUntermenueItems = new ToolStripMenuItem[ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1)];

			for(int i = 0; i < ANW1_MENUE_TEXTE.RaumgrafikMenueTexte.GetLength(1); i++) {
				RaumgrafikUntermenueItems[i] = new ToolStripMenuItem(ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[index, i, 0], null, RaumgrafikMenueOnClickHandler);
				RaumgrafikUntermenueItems[i].MouseHover += RaumgrafikMenueAuswahlHandler;
				RaumgrafikUntermenueItems[i].CheckState = CheckState.Unchecked;
				RaumgrafikUntermenueItems[i].ImageIndex = i;
			}
			RaumgrafikUntermenueItems[AGlobals.Raumgrafik].CheckState = CheckState.Checked;
			AGlobals.RaumgrafikKontextMenueItems = RaumgrafikUntermenueItems;

			//weitere Menüstruktur für das RaumgrafikOptionen-Menue
			//in dem ersten Kontext-Untermenü anhängen
			Anw1KontextMenueItems[0].DropDownItems.AddRange(RaumgrafikUntermenueItems);
		} catch(Exception e) {
			Ausnahmeprotokollierung(e, true);
		}
	}

	#endregion manuell erstellter Code

	#region zusätzlicher manuell erstellter Code

	/// <summary>
	/// Laden des Programms und Initialisierung
	/// </summary>
	/// <param name="eventArgs"></param>
	protected override void OnLoad(EventArgs eventArgs) {
		base.OnLoad(eventArgs);

		//falls Statusleiste und Hauptmenü ausgeblendet sind, die Größen neu berechnen
		if(!BGlobals.StBar.Visible && !BGlobals.BasisHauptMenueAnzeige)
			PanelOnResize(BGlobals.FormPanel, EventArgs.Empty);

		try {
			var resources = new ComponentResourceManager(typeof(ANWENDUNG1));
			Icon = resources.GetObject("Anw1") as Icon;
		} catch(Exception e) {
			Ausnahmeprotokollierung(e, true);
		}
	}

	/// <summary>
	/// Methode zur internen Ressourcenbereinigung und Überschusslöschung
	/// </summary>
	/// <param name="disposing"></param>
	protected override void Dispose(bool disposing) {
		if(disposing) {
			if(components != null)
				components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// Aktualisieren der Statusleiste nach Schließen des Menüs
	/// </summary>
	/// <param name="menue"></param>
	/// <param name="e"></param>
	public override void MenuCompleteHandler(object menue, EventArgs e) {
		if(BGlobals.Multimedia_Anzeige) {
			base.MenuCompleteHandler(menue, e);
		} else {
			ToolStripItemCollection statusleiste = BGlobals.StBar.Items;
			statusleiste[0].Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 2];
			statusleiste[0].ToolTipText = BASIS_TEXTE.BasisTexte[BGlobals.User_Language - 1, 3];
		}
	}

	/// <summary>
	/// Anwendungsflow
	/// </summary>
	/// <param name="menue"></param>
	/// <param name="e"></param>
	public override void ProgrammMenueOnClick(object menue, EventArgs e) {
		try {
			if(InvokeRequired) {
				var v = new ProgrammMenueOnClickDelegate(ProgrammMenueOnClick);
				// Unlike the other handlers, this call waits until the UI thread has finished the
				// click.
				IAsyncResult o = BeginInvoke(v, new[] { menue, e });
				_ = EndInvoke(o);

			} else {

				var MenueItem = (ToolStripMenuItem)menue;
				// Image indices below the base item count belong to the base class; higher values
				// are this class's own items.
				if(MenueItem.ImageIndex < BGlobals.ProgrammMenueItems.Length) {
					base.ProgrammMenueOnClick(menue, e);
				} else {
					switch(MenueItem.ImageIndex) {
						// The dialog is created once and kept; later clicks only bring it to the
						// front.
						case 2: {
							if(A1Dialog == null) {
								A1Dialog = new ANW1_DIALOG(AGlobals, BGlobals);
								A1Dialog.Owner = this;
								A1Dialog.Show();
							} else {
								A1Dialog.Activate();
							}
						}
						break;
						case 3: {
							// Closing the form and then calling Application.Exit also ends any
							// other open form, such as the settings dialog. Inside the Multimedia
							// Theater the theater is closed, which closes all its windows.
							if(MdiParent != null) {
								MdiParent.Close();
							} else {
								Close();
								Application.Exit();
							}
						}
						break;
					}
				}
			}
		} catch(Exception e1) {
			Ausnahmeprotokollierung(e1, true);
		}
	}

	/// <summary>
	/// Anzeige der Beschreibungstexte in der Statusleiste des Menübands
	/// </summary>
	/// <param name="menue">angesprochener Menüpunkt</param>
	/// <param name="e">Daten da alter Methode</param>
	protected override void ProgrammMenueOnSelect(object menue, EventArgs e) {
		var MenueItem = (ToolStripMenuItem)menue;
		int ProgrammMenueItemsLength = BGlobals.ProgrammMenueItems.Length;
		if(MenueItem.ImageIndex < ProgrammMenueItemsLength) {
			base.ProgrammMenueOnSelect(menue, e);
		} else {
			BGlobals.StBar.Items[0].Text = ANW1_MENUE_TEXTE.Anw1MenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex - ProgrammMenueItemsLength, 1];
		}
	}

	/// <summary>
	/// Raumgrafik wählen
	/// </summary>
	/// <param name="menue">Raumgrafik</param>
	/// <param name="e">Daten da alter Methode</param>
	public void RaumgrafikMenueOnClick(object menue, EventArgs e) {
		var MenueItem = (ToolStripMenuItem)menue;
		AGlobals.Raumgrafik = MenueItem.ImageIndex;
		EProcs.Raumgrafik(true);
		A1Dialog?.Grafik_Init(true, false);
	}

	/// <summary>
	/// Raumgrafiktext anzeigen
	/// </summary>
	/// <param name="menue">angesprochener Raumgrafikpunkt</param>
	/// <param name="e">Daten da alter Methode</param>
	private void RaumgrafikMenueOnSelect(object menue, EventArgs e) {
		var MenueItem = (ToolStripMenuItem)menue;
		BGlobals.StBar.Items[0].Text = ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex, 1];
	}

	/// <summary>
	/// Auswahl im Kontextmenü
	/// </summary>
	/// <param name="menue"></param>
	/// <param name="e"></param>
	protected override void KontextMenueOnClick(object menue, EventArgs e) {
		var MenueItem = (ToolStripMenuItem)menue;
		if(MenueItem.ImageIndex < BGlobals.KontextMenueItems.Length) {
			base.KontextMenueOnClick(menue, e);
		} else {
			// Index 5 is the context item that opens the settings dialog, with the same
			// one-instance rule as in the main menu.
			if(MenueItem.ImageIndex == 5) {
				if(A1Dialog == null) {
					A1Dialog = new ANW1_DIALOG(AGlobals, BGlobals);
					A1Dialog.Owner = this;
					A1Dialog.Show();
				} else {
					A1Dialog.Activate();
				}
			}
		}
	}

	/// <summary>
	/// Beschreibung des Kontextmenüs, wenn die Maus darüber verweilt
	/// </summary>
	/// <param name="menue">angepeiltes Menü</param>
	/// <param name="e">Daten da alter Methode</param>
	protected override void KontextMenueOnSelect(object menue, EventArgs e) {
		var MenueItem = (ToolStripMenuItem)menue;
		int KontextMenueItemsLength = BGlobals.KontextMenueItems.Length;
		if(MenueItem.ImageIndex < KontextMenueItemsLength) {
			base.KontextMenueOnSelect(menue, e);
		} else {
			BGlobals.StBar.Items[0].Text = ANW1_MENUE_TEXTE.KontextMenueTexte[BGlobals.User_Language - 1, MenueItem.ImageIndex - KontextMenueItemsLength, 1];
		}
	}

	/// <summary>
	/// Hilfefile öffnen oder Infobox unter Verwendung des gewählten Menüpunktindex anzeigen
	/// </summary>
	/// <param name="menue"></param>
	/// <param name="e"></param>
	protected override void HilfeMenueOnClick(object menue, EventArgs e) {
		switch(((ToolStripMenuItem)menue).ImageIndex) {
			case 1: {
				switch(BGlobals.Help_Language) {
					case 1: {
						Help.ShowHelp(this, "Anw1_5_0_Deutsch.chm", HelpNavigator.TableOfContents);
					}
					break;
					case 2: {
						Help.ShowHelp(this, "Anw1_5_0_English.chm", HelpNavigator.TableOfContents);
					}
					break;
					case 3: {
						Help.ShowHelp(this, "Anw1_5_0_Spanish.chm", HelpNavigator.TableOfContents);
					}
					break;
					case 4: {
						Help.ShowHelp(this, "Anw1_5_0_Portuguese.chm", HelpNavigator.TableOfContents);
					}
					break;
					case 5: {
						Help.ShowHelp(this, "Anw1_5_0_Italian.chm", HelpNavigator.TableOfContents);
					}
					break;
					case 6: {
						Help.ShowHelp(this, "Anw1_5_0_French.chm", HelpNavigator.TableOfContents);
					}
					break;
					case 7: {
						Help.ShowHelp(this, "Anw1_5_0_other.chm", HelpNavigator.TableOfContents);
					}
					break;
				}
				break;
			}
			case 2: {
				switch(BGlobals.Help_Language) {
					case 1: {
						Help.ShowHelp(this, "Anw1_5_0_Deutsch.chm", "html/Menue.htm");
					}
					break;
					case 2: {
						Help.ShowHelp(this, "Anw1_5_0_English.chm", "html/Menue.htm");
					}
					break;
					case 3: {
						Help.ShowHelp(this, "Anw1_5_0_Spanish.chm", "html/Menue.htm");
					}
					break;
					case 4: {
						Help.ShowHelp(this, "Anw1_5_0_Portuguese.chm", "html/Menue.htm");
					}
					break;
					case 5: {
						Help.ShowHelp(this, "Anw1_5_0_Italian.chm", "html/Menue.htm");
					}
					break;
					case 6: {
						Help.ShowHelp(this, "Anw1_5_0_French.chm", "html/Menue.htm");
					}
					break;
					case 7: {
						Help.ShowHelp(this, "Anw1_5_0_other.chm", "html/Menue.htm");
					}
					break;
				}
				break;
			}
			case 3: {
				var Info = new ABOUTBOX();
				Info.Text = Info.labelProductName.Text = Text;
				var resources = new ComponentResourceManager(typeof(ANWENDUNG1));
				Info.logoPictureBox.Image = resources.GetObject("Palette-Logo") as Image;
				Info.textBoxDescription.Text = "";

				var WebLinkLabel = new LinkLabel
				{
					Parent = Info.textBoxDescription,
					TextAlign = ContentAlignment.MiddleCenter,
					Text = ANW1_TEXTE.ProjektTexte[BGlobals.User_Language - 1, 1],
					Dock = DockStyle.Fill
				};
				WebLinkLabel.LinkClicked += WebLinkLabel_LinkClicked;
				string Linktext = "www.devsite.example";
				int start;
				start = WebLinkLabel.Text.IndexOf(Linktext);
				// The link start is put two characters before the found text.
				start = start - 2;
				WebLinkLabel.Links.Add(start, Linktext.Length, "http://www.vendor-site.example");

				switch(BGlobals.User_Language) {
					case 1: {
						Linktext = "Entwickler";
						start = WebLinkLabel.Text.IndexOf(Linktext);
						start = start - 2;
						WebLinkLabel.Links.Add(start, Linktext.Length, "http://www.vendor-site.example/Entwicklung.htm");
					}
					break;
					case 2: {
						Linktext = "developers";
						start = WebLinkLabel.Text.IndexOf(Linktext);
						start = start - 2;
						WebLinkLabel.Links.Add(start, Linktext.Length, "http://www.vendor-site.example/English/Development.htm");
					}
					break;
					case 3: {
						Linktext = "diseñadores";
						start = WebLinkLabel.Text.IndexOf(Linktext);
						start = start - 2;
						WebLinkLabel.Links.Add(start, Linktext.Length, "http://www.vendor-site.example/Spanish/Development.htm");
					}
					break;
					case 4: {
						Linktext = "fomentador";
						start = WebLinkLabel.Text.IndexOf(Linktext);
						start = start - 2;
						WebLinkLabel.Links.Add(start, Linktext.Length, "http://www.vendor-site.example/Portuguese/Development.htm");
					}
					break;
					case 5: {
						Linktext = "sviluppatore";
						start = WebLinkLabel.Text.IndexOf(Linktext);
						start = start - 2;
						WebLinkLabel.Links.Add(start, Linktext.Length, "http://www.vendor-site.example/Italian/Development.htm");
					}
					break;
					case 6: {
						Linktext = "développeurs";
						start = WebLinkLabel.Text.IndexOf(Linktext);
						start = start - 2;
						WebLinkLabel.Links.Add(start, Linktext.Length, "http://www.vendor-site.example/French/Development.htm");
					}
					break;
				}
				//Schrift der Hilfe-Textfelder anpassen
				using var hilfe_font = new System.Drawing.Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
				WebLinkLabel.Font = hilfe_font;
				Info.textBoxDescription.Font = hilfe_font;

				Info.Owner = this;
				_ = Info.ShowDialog();
				Info.Dispose();
				WebLinkLabel.Dispose();
			}
			break;
		}
	}

	private void WebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs ea) {
		var target = ea.Link.LinkData as string;
		_ = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { UseShellExecute = true, FileName = target });
	}

	/// <summary>
	/// muss bei Änderung der Panelgröße neu initialisiert werden
	/// </summary>
	/// <param name="panel">Propertis des Panels</param>
	/// <param name="e">Daten da alter Methode</param>
	protected override void PanelOnResize(object panel, EventArgs e) {
		try {
			base.PanelOnResize(panel, e);
			EProcs.Groessen(false);
		} catch(Exception e1) {
			Ausnahmeprotokollierung(e1, true);
		}
	}

	/// <summary>
	/// Raumfaktor mit dem Mausrad ändern
	/// </summary>
	/// <param name="e">Daten da alter Methode</param>
	protected override void OnMouseWheel(MouseEventArgs e) {
		if(BGlobals.Multimedia_Anzeige) {
			base.OnMouseWheel(e);
			return;
		}
		// While the form is being resized, the mouse wheel leaves the depth factors alone.
		if(AGlobals.Formgroesse_aktiv)
			return;

		// The wheel changes only X and Y, by one step and kept between 1 and 25; Z is changed only
		// through the settings.
		if(e.Delta > 0) {
			AGlobals.Raumfaktor.X += 1;
			AGlobals.Raumfaktor.Y += 1;
			if(AGlobals.Raumfaktor.X > ANW1_GLOBALS.RAUMFAKTORMAX)
				AGlobals.Raumfaktor.X = ANW1_GLOBALS.RAUMFAKTORMAX;
			if(AGlobals.Raumfaktor.Y > ANW1_GLOBALS.RAUMFAKTORMAX)
				AGlobals.Raumfaktor.Y = ANW1_GLOBALS.RAUMFAKTORMAX;

		} else {
			AGlobals.Raumfaktor.X -= 1;
			AGlobals.Raumfaktor.Y -= 1;
			if(AGlobals.Raumfaktor.X < 1)
				AGlobals.Raumfaktor.X = 1;
			if(AGlobals.Raumfaktor.Y < 1)
				AGlobals.Raumfaktor.Y = 1;
		}

		EProcs.Groessen(false);
		A1Dialog?.Grafik2_Init(true, false);
	}

	/// <summary>
	/// Aufräumen von Ressourcen etc. vor dem Schließen.
	/// </summary>
	/// <param name="e">Ereignisdaten</param>
	protected override void OnClosed(EventArgs e) {
		base.OnClosed(e);
	}

	private delegate void ProgrammMenueOnClickDelegate(object menue, EventArgs e);

	private delegate void LichtsensorDelegate(object sender, LightSensorReadingChangedEventArgs ea);

	/// <summary>
	/// Änderung des Umgebungslichts verarbeiten und die Raumgrafik bei deutlicher Änderung neu erstellen
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public override void Lichtsensor_Handler(object sender, LightSensorReadingChangedEventArgs e) {
		try {
			if(InvokeRequired) {
				var v = new LichtsensorDelegate(Lichtsensor_Handler);
				// Sensor readings arrive on another thread, so the handler is queued to the UI
				// thread and returns at once.
				_ = BeginInvoke(v, new object[] { sender, e });
			} else {
				base.Lichtsensor_Handler(sender, e);
				// The scene is rebuilt only when light changes by 10 or more from the last stored
				// value, so small sensor noise does not redraw it.
				if(Math.Abs(AGlobals.Umgebungslichtwert - (int)Lichtstaerke) >= 10) {
					AGlobals.Umgebungslichtwert = (int)Lichtstaerke;
					AGlobals.neuer_Umgebungslichtwert = true;
					EProcs.Raumgrafik(false);
					A1Dialog?.Grafik_Init(true, false);
				}
			}
		} catch(Exception e1) {
			Ausnahmeprotokollierung(e1, true);
		}
	}

	#endregion zusätzlicher manuell erstellter Code
}
