/*
 * Runs the jobs of the first application end to end on a started ANWENDUNG1. The tests cover
 * drawing, titles and languages, the call rate, pausing, room graphics, both settings dialogs, the
 * mouse wheel, printing, dropped media, the status bar, help, saved settings and the paths taken
 * without sensors. The drawing bitmap is shared with a worker thread, so pixels are read only
 * between ThreadSynchroStart and ThreadSynchroEnde. Handlers are called by name through Aufruf,
 * private fields are set through Setze, and menu entries are picked with Eintrag.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using Windows.Devices.Sensors;
using System.Threading;
using Anw1;
using Xunit;
using zenraTra;
using static Programmstart;

/// <summary>
/// One test a job of Anwendung 1, started as ANW1MAINCLASS.Main starts it.
/// </summary>
public class Anw1Tests
{
	/// <summary>The pixels of the drawing bitmap, taken while the worker thread is held.</summary>
	static int[] Bild(BASISPROJEKT Prj)
	{
		Prj.ThreadSynchroStart();
		var b = Prj.BGlobals.BasisBitmap;
		// Pixels are stored row by row at y * Width + x; in a 336-wide bitmap, pixel (3, 1) lands
		// at 339.
		var Pixel = new int[b.Width * b.Height];
		for (int x = 0; x < b.Width; x++)
			for (int y = 0; y < b.Height; y++)
				Pixel[y * b.Width + x] = b.GetPixel(x, y).ToArgb();
		// Releases the worker thread that ThreadSynchroStart held.
		Prj.ThreadSynchroEnde();
		return Pixel;
	}

	[Fact]
	public void Start_zeichnet_Bilder_im_Raum()
	{
		Anwendung1(Anw =>
		{
			Assert.Equal("Anwendung 1 (Testversion)", Anw.Text);
			Assert.Equal(3, Anw.BGlobals.HauptMenueItems.Length);
			Assert.Equal("Anwendung 1 bereit...", Anw.BGlobals.StBar.Items[0].Text);
			// Two snapshots 300 ms apart must differ, so the worker thread keeps drawing without
			// any input.
			var Vorher = Bild(Anw);
			Thread.Sleep(300);
			Assert.NotEqual(Vorher, Bild(Anw));
		});
	}

	/// <summary>
	/// Picks an entry of the application's main menu by the number that Eintrag matches.
	/// </summary>
	static ToolStripMenuItem Anw1Eintrag(ANWENDUNG1 Anw, int ImageIndex) =>
		Eintrag(Anw.BGlobals.HauptMenueItems[0].DropDownItems, ImageIndex);

	[Fact]
	public void Titel_nach_der_Lizenzpruefung_in_der_gewaehlten_Sprache()
	{
		Anwendung1(Anw =>
		{
			Anw.BGlobals.User_Language = 3;
			// Language 3 selects the Spanish row, and rebuilding the menus also resets the title
			// to the Spanish trial title.
			Anw.ErzeugeFormMenues(ref Anw.BGlobals.BasisHauptMenue, ref Anw.BGlobals.BasisKontextMenue, 3);
			Assert.Equal("Aplicación 1 (Versión de prueba)", Anw.Text);
		});
	}

	[Fact]
	public void Aufrufe_folgen_der_Wartezeit_und_stehen_im_Dialog()
	{
		Anwendung1(Anw =>
		{
			// With a 25 ms wait there are at most 1000 / 25 = 40 calls a second; the upper bound
			// of 43 allows some slack.
			Assert.InRange(Anw.BGlobals.AufrufFilterAnz, 1, 1000 / 25 + 3);
			Anw1Eintrag(Anw, 2).PerformClick();
			// Calling the timer handler directly updates the label without waiting for the timer
			// to fire.
			Aufruf(Anw.A1Dialog, "AufrufeSekTimer", null, EventArgs.Empty);
			Assert.Equal(Anw.BGlobals.AufrufFilterAnz.ToString(), Anw.A1Dialog.AufrufeLabel.Text);
		}, Wartezeit: 25);
	}

	[Fact]
	public void Pause_und_Weiter_mit_Haken_in_beiden_Menues()
	{
		Anwendung1(Anw =>
		{
			Anw.BGlobals.ProgrammMenueItems[0].PerformClick();
			Assert.True(Anw.BGlobals.Pause);
			// A pause set from one menu is checked in both menus.
			Assert.True(Anw.BGlobals.ProgrammMenueItems[0].Checked && Anw.BGlobals.KontextMenueItems[0].Checked);
			var Anzahl = Anw.BGlobals.AufrufFilterAnz;
			Anw.BGlobals.KontextMenueItems[0].PerformClick();
			Assert.False(Anw.BGlobals.Pause || Anw.BGlobals.ProgrammMenueItems[0].Checked || Anw.BGlobals.KontextMenueItems[0].Checked);
			// The Pause key toggles the pause too and updates the checks.
			Aufruf(Anw, "OnKeyDown", new KeyEventArgs(Keys.Pause));
			Assert.True(Anw.BGlobals.KontextMenueItems[0].Checked);
			Anw.BGlobals.Pause = false;
			Aufruf(Anw, "PanelOnMouseDown", Anw.BGlobals.FormPanel, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
			Assert.True(Anw.BGlobals.ProgrammMenueItems[0].Checked);
		});
	}

	[Fact]
	public void Raumgrafik_aus_beiden_Menues_zeichnet_den_Hintergrund()
	{
		Anwendung1(Anw =>
		{
			// With the pause on, the bitmap holds only what the menu clicks below draw.
			Anw.BGlobals.Pause = true;
			Anw.AGlobals.RaumgrafikKontextMenueItems[4].PerformClick();
			Assert.Equal(4, Anw.AGlobals.Raumgrafik);
			// Choosing an entry from either menu checks the same entry in both menus and unchecks
			// the previous one.
			Assert.True(Anw.AGlobals.RaumgrafikMenueItems[4].Checked && Anw.AGlobals.RaumgrafikKontextMenueItems[4].Checked);
			Assert.False(Anw.AGlobals.RaumgrafikMenueItems[2].Checked || Anw.AGlobals.RaumgrafikKontextMenueItems[2].Checked);
			Anw.ThreadSynchroStart();
			// Graphic 4 fills the field with the background colour, checked at pixel (2, 2).
			Assert.Equal(Anw.EProcs.Hintergrundfarbe.ToArgb(), Anw.BGlobals.BasisBitmap.GetPixel(2, 2).ToArgb());
			Anw.ThreadSynchroEnde();
			Anw.AGlobals.RaumgrafikMenueItems[1].PerformClick();
			Assert.True(Anw.AGlobals.RaumgrafikKontextMenueItems[1].Checked);
			// Pinsel with one surround colour: the floor's gradient is centred on the floor
			var Farben = (Color[])typeof(EVENT_PROCS).GetField("SurroundColor", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(Anw.EProcs);
			for (int i = 0; i < Farben.Length; i++)
				Farben[i] = Color.Black;
			Anw.AGlobals.Raumgrafik = 0;
			Anw.EProcs.Raumgrafik(false);
			var Boden = Anw.AGlobals.RaumbodenRect;
			// Mx and My give the floor's centre, and Dx and Dy a quarter of its size, so the
			// sampled points lie halfway between the centre and each edge.
			int Mx = Boden.Left + Boden.Width / 2, My = Boden.Top + Boden.Height / 2, Dx = Boden.Width / 4, Dy = Boden.Height / 4;
			Anw.ThreadSynchroStart();
			var b = Anw.BGlobals.BasisBitmap;
			// the ring lies halfway between rim and middle, the same on both sides (a pixel's rounding aside)
			foreach (var (a, c) in new[] { (b.GetPixel(Mx - Dx, My), b.GetPixel(Mx + Dx, My)), (b.GetPixel(Mx, My - Dy), b.GetPixel(Mx, My + Dy)) })
			{
				Assert.InRange(a.R, 40, 255);
				// The two opposite points may differ by at most 5, which shows the gradient is
				// centred on the floor.
				Assert.InRange(a.R - c.R, -5, 5);
			}
			Anw.ThreadSynchroEnde();
			// durchsichtig with the window partly off the screen: the screen copy fails, the window stays shown
			Anw.Left = -2000;
			Anw.AGlobals.RaumgrafikMenueItems[3].PerformClick();
			Assert.True(Anw.Visible);
			Assert.Equal(1, Anw.BGlobals.catch_Ausnahmen);
			// The counter is reset so that later checks start from zero.
			Anw.BGlobals.catch_Ausnahmen = 0;
		});
	}

	[Fact]
	public void Dialog_OK_behaelt_und_Abbrechen_stellt_wieder_her()
	{
		Anwendung1(Anw =>
		{
			Anw1Eintrag(Anw, 2).PerformClick();
			var Dialog = Anw.A1Dialog;
			Assert.True(Dialog.Visible);
			Assert.StartsWith("Einstellungen Anwendung 1", Dialog.Text);
			((ScrollBar)Element(Dialog, "Aufrufe_ScrollBar")).Value = 5;
			((ScrollBar)Element(Dialog, "Raumgroesse_Z_ScrollBar")).Value = 7;
			// A scroll bar change takes effect while the dialog is still open.
			Assert.Equal(5, Anw.AGlobals.Soll_Wartezeit);
			((Button)Element(Dialog, "Abbrechen")).PerformClick();
			Assert.Null(Anw.A1Dialog);
			// Abbrechen restores the values from when the dialog opened: wait time 14 and Z factor
			// 2.
			Assert.Equal(14, Anw.AGlobals.Soll_Wartezeit);
			Assert.Equal(2, Anw.AGlobals.Raumfaktor.Z);
			Anw1Eintrag(Anw, 2).PerformClick();
			((ScrollBar)Element(Anw.A1Dialog, "Aufrufe_ScrollBar")).Value = 5;
			((Button)Element(Anw.A1Dialog, "OK")).PerformClick();
			Assert.Equal(5, Anw.AGlobals.Soll_Wartezeit);
			// closed by its close box, the dialog keeps the value, and the next Abbrechen goes back to it
			Anw1Eintrag(Anw, 2).PerformClick();
			((ScrollBar)Element(Anw.A1Dialog, "Raumgroesse_Z_ScrollBar")).Value = 7;
			// Closing without either button keeps the changes, and the next dialog remembers 7 as
			// its value to restore.
			Anw.A1Dialog.Close();
			Anw1Eintrag(Anw, 2).PerformClick();
			((ScrollBar)Element(Anw.A1Dialog, "Raumgroesse_Z_ScrollBar")).Value = 9;
			((Button)Element(Anw.A1Dialog, "Abbrechen")).PerformClick();
			Assert.Equal(7, Anw.AGlobals.Raumfaktor.Z);
		});
	}

	[Fact]
	public void Mausrad_aendert_die_Raumgroesse_ohne_Formgroesse()
	{
		Anwendung1(Anw =>
		{
			// A wheel delta of 120 is one notch up, and -120 is one notch down.
			var Rad = new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120);
			Aufruf(Anw, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
			// While Formgroesse is active, the wheel leaves the factors unchanged.
			Assert.Equal(25, Anw.AGlobals.Raumfaktor.X);
			Anw.AGlobals.Formgroesse_aktiv = false;
			Aufruf(Anw, "OnMouseWheel", Rad);
			// 25 is the top, so a notch up at 25 stays there.
			Assert.Equal(25, Anw.AGlobals.Raumfaktor.Y);
			Aufruf(Anw, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
			Assert.Equal(24, Anw.AGlobals.Raumfaktor.X);
			Assert.Equal(24, Anw.AGlobals.Raumfaktor.Y);
			// The wheel changes only X and Y; Z keeps 25.
			Assert.Equal(25, Anw.AGlobals.Raumfaktor.Z);
		}, Raumfaktor: 25);
	}

	[Fact]
	public void Basisdialog_OK_uebernimmt_und_Abbrechen_aendert_nichts()
	{
		Anwendung1(Anw =>
		{
			// The dialog works on the shared BGlobals, and its DialogResult at closing decides
			// whether the changes are kept.
			var Dialog = new BASIS_DIALOG(Anw.BGlobals) { Owner = Anw };
			Dialog.Show();
			((CheckBox)Element(Dialog, "checkBoxStatusBar")).Checked = false;
			((RadioButton)Element(Dialog, "RB_BDS_English")).Checked = true;
			Dialog.DialogResult = DialogResult.Cancel;
			Dialog.Close();
			// Cancel left the status bar on and the language at German.
			Assert.True(Anw.BGlobals.StBarAnzeige);
			Assert.Equal(1, Anw.BGlobals.User_Language);
			Dialog = new BASIS_DIALOG(Anw.BGlobals) { Owner = Anw };
			Dialog.Show();
			((CheckBox)Element(Dialog, "checkBoxStatusBar")).Checked = false;
			((CheckBox)Element(Dialog, "checkBoxHauptMenue")).Checked = false;
			((NumericUpDown)Element(Dialog, "OpacityNumericUpDown")).Value = 80;
			((RadioButton)Element(Dialog, "QualitaethochRadioButton")).Checked = true;
			((RadioButton)Element(Dialog, "RB_BDS_English")).Checked = true;
			Dialog.DialogResult = DialogResult.OK;
			Dialog.Close();
			Assert.False(Anw.BGlobals.StBarAnzeige || Anw.BGlobals.StBar.Visible || Anw.BGlobals.BasisHauptMenueAnzeige);
			var Vorher = Bild(Anw);
			Thread.Sleep(300);
			Assert.NotEqual(Vorher, Bild(Anw));
			// The numeric value of 80 becomes an opacity of 0.8.
			Assert.Equal(0.8, Anw.Opacity, 2);
			Assert.Equal(2, Anw.BGlobals.GrafikQualitaet);
			// The English button sets both the program language and the help language to 2.
			Assert.Equal(2, Anw.BGlobals.User_Language);
			Assert.Equal(2, Anw.BGlobals.Help_Language);
			Assert.Equal("&Help", Anw.BGlobals.HauptMenueItems[2].Text);
		});
	}

	static string Medium(string Name, byte[] Inhalt = null)
	{
		var Pfad = Path.Combine(Path.GetTempPath(), Name);
		// The file is written to the temp folder, and it is empty unless bytes are given.
		File.WriteAllBytes(Pfad, Inhalt ?? new byte[0]);
		return Pfad;
	}

	[Fact]
	public void Druck_verteilt_ein_grosses_Bild_auf_Seiten()
	{
		Anwendung1(Anw =>
		{
			// The pause keeps the bitmap unchanged between pages.
			Anw.BGlobals.Pause = true;
			// The print dialog is modal, and Mono prints and previews only with a printer installed.
			var Dialog = new PrintDialog();
			Setze(Anw, "PrtDialog", Dialog);
			Setze(Anw, "SeitenAnzHoriz", -1);
			// Calls the page handler until it reports no more pages; the limit of 20 stops the
			// loop if it never does.
			int Seiten()
			{
				using var Seite = new Bitmap(200, 150);
				using var g = Graphics.FromImage(Seite);
				int n = 0;
				PrintPageEventArgs e;
				do
				{
					e = new PrintPageEventArgs(g, new Rectangle(0, 0, 200, 150), new Rectangle(0, 0, 200, 150), new PageSettings());
					Aufruf(Anw, "OnPrintPage", null, e);
					n++;
				}
				while (e.HasMorePages && n < 20);
				return n;
			}
			Assert.Equal(new Size(336, 258), Anw.BGlobals.BasisBitmap.Size);
			// A 336 x 258 bitmap on 200 x 150 pages needs two pages across and two down, so four
			// pages.
			Assert.Equal(4, Seiten());
			// A second run gives four pages again, so no state from the first run carries over.
			Assert.Equal(4, Seiten());
			Dialog.PrinterSettings.PrintRange = PrintRange.SomePages;
			Dialog.PrinterSettings.FromPage = 2;
			Dialog.PrinterSettings.ToPage = 3;
			// Pages 2 to 3 print two of the four pages.
			Assert.Equal(2, Seiten());
		});
	}

	[Fact]
	public void Multimedia_laden_hinter_der_Testversion()
	{
		Anwendung1(Anw =>
		{
			using (var Bild = new Bitmap(600, 500))
				Bild.Save(Medium("Bild.png"), ImageFormat.Png);
			var Ziehen = Datei_ziehen(Path.Combine(Path.GetTempPath(), "Bild.png"));
			Aufruf(Anw, "PanelOnDragEnter", Anw.BGlobals.FormPanel, Ziehen);
			// DragEnter reports no drop effect, yet the drop below still loads the file.
			Assert.Equal(DragDropEffects.None, Ziehen.Effect);
			Assert.False(Anw.BGlobals.BasisMenueItems[3].Enabled);          // as built, before any popup

			Aufruf(Anw, "PanelOnDragDrop", Anw.BGlobals.FormPanel, Ziehen);
			Assert.True(Anw.Image_Anzeige && Anw.BGlobals.Multimedia_Anzeige);
			Assert.Equal(new Size(600, 500), Anw.BGlobals.BasisBitmap.Size);
			// After the drop the status bar shows the file name.
			Assert.Equal("Bild.png", Anw.BGlobals.StBar.Items[0].Text);
			Anw.BGlobals.BasisMenueItems[4].PerformClick();
			// Mono shows no scroll bars on a panel without AutoScroll, so the keys, which test
			// VSProps.Visible, do not scroll there; the wheel does.
			Assert.True(Anw.BGlobals.Originalgroesse);
			Assert.Equal(500 - 258, Anw.BGlobals.VSProps.Maximum);
			Aufruf(Anw, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 120));
			Aufruf(Anw, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 5, 200, 120));
			// Two wheel notches of 120 leave both scroll values at 120.
			Assert.Equal(120, Anw.BGlobals.VSProps.Value);
			Assert.Equal(120, Anw.BGlobals.HSProps.Value);

			// a GIF of two frames, one black pixel and one white
			Aufruf(Anw, "PanelOnDragDrop", Anw.BGlobals.FormPanel, Datei_ziehen(Medium("Bild.gif", Convert.FromBase64String(
				"R0lGODlhAQABAIAAAAAAAP///yH/C05FVFNDQVBFMi4wAwEAAAAh+QQACgAAACwAAAAAAQABAAACAkQBACH5BAAKAAAALAAAAAABAAEAAAICTAEAOw=="))));
			// The two-frame GIF is loaded as an animatable bitmap.
			Assert.True(ImageAnimator.CanAnimate(Anw.BGlobals.BasisBitmap));

			Aufruf(Anw, "PanelOnDragDrop", Anw.BGlobals.FormPanel, Datei_ziehen(Medium("Ton.mp3")));
			// Each new medium replaces the previous one: audio ends the image, and video ends the
			// audio and turns the pause on.
			Assert.True(Anw.Audio_Anzeige && !Anw.Image_Anzeige);
			Aufruf(Anw, "PanelOnDragDrop", Anw.BGlobals.FormPanel, Datei_ziehen(Medium("Film.mp4")));
			Assert.True(Anw.Video_Anzeige && !Anw.Audio_Anzeige && Anw.BGlobals.Pause);

			Anw.BGlobals.ProgrammMenueItems[0].PerformClick();
			// The pause entry ends the multimedia display and restores the ready text.
			Assert.False(Anw.BGlobals.Multimedia_Anzeige || Anw.Video_Anzeige);
			Assert.Equal("Anwendung 1 bereit...", Anw.BGlobals.StBar.Items[0].Text);
		});
	}

	[Fact]
	public void Statusleiste_an_aus_und_Texte_der_Menuepunkte()
	{
		Anwendung1(Anw =>
		{
			Aufruf(Anw.BGlobals.BasisMenueItems[2], "OnMouseHover", EventArgs.Empty);
			// Hovering over an entry writes its hint, text index 1 in the menu text tables, into
			// the status bar.
			Assert.Equal(BASIS_MENUE_TEXTE.BasisMenueTexte[0, 2, 1], Anw.BGlobals.StBar.Items[0].Text);
			Aufruf(Anw.AGlobals.RaumgrafikMenueItems[3], "OnMouseHover", EventArgs.Empty);
			Assert.Equal(ANW1_MENUE_TEXTE.RaumgrafikMenueTexte[0, 3, 1], Anw.BGlobals.StBar.Items[0].Text);
			Aufruf(Eintrag(Anw.BGlobals.HauptMenueItems[0].DropDownItems, 3), "OnMouseHover", EventArgs.Empty);
			Assert.Equal(ANW1_MENUE_TEXTE.Anw1MenueTexte[0, 2, 1], Anw.BGlobals.StBar.Items[0].Text);
			// Each click toggles the bar, its flag and the entry's check together.
			Anw.BGlobals.BasisMenueItems[5].PerformClick();
			Assert.False(Anw.BGlobals.StBar.Visible || Anw.BGlobals.StBarAnzeige || Anw.BGlobals.BasisMenueItems[5].Checked);
			Anw.BGlobals.BasisMenueItems[5].PerformClick();
			Assert.True(Anw.BGlobals.StBar.Visible && Anw.BGlobals.StBarAnzeige && Anw.BGlobals.BasisMenueItems[5].Checked);
		});
	}

	[Fact]
	public void Sprache_baut_Menues_Titel_und_Dialog_neu()
	{
		Anwendung1(Anw =>
		{
			Eintrag(Anw.BGlobals.HauptMenueItems[0].DropDownItems, 2).PerformClick();
			// The help language is chosen first; choosing the program language afterwards keeps it
			// at 6.
			Anw.BGlobals.HtSpracheMenueItems[6].PerformClick();
			Anw.BGlobals.SpracheMenueItems[5].PerformClick();
			Assert.Equal("Application 1 (Version d'essai)", Anw.Text);
			Assert.Equal("&Application 1", Anw.BGlobals.HauptMenueItems[0].Text);
			Assert.Equal("&Espace-graphique", Eintrag(Anw.BGlobals.BasisKontextMenue.Items, 4).Text);
			// An open settings dialog takes the new language's title.
			Assert.StartsWith("Les ajustements de la ", Anw.A1Dialog.Text);
			Assert.True(Anw.BGlobals.SpracheMenueItems[5].Checked);
			Assert.Equal(6, Anw.BGlobals.Help_Language);
			// Choosing the same help language again leaves both checks in place.
			Anw.BGlobals.HtSpracheMenueItems[6].PerformClick();
			Assert.True(Anw.BGlobals.HtSpracheMenueItems[6].Checked && Anw.BGlobals.SpracheMenueItems[5].Checked);
			Assert.Equal("Application 1 prêt...", Anw.BGlobals.StBar.Items[0].Text);
		});
	}

	[Fact]
	public void Hilfe_ruft_die_chm_Datei_ohne_Fehler()
	{
		// Mono's Help.ShowHelp shows nothing for a table of contents; for a topic (Menübefehle) it
		// shows a modal notice that no help viewer is set.
		Anwendung1(Anw =>
		{
			// The test passes if opening help throws nothing.
			Anw.BGlobals.HilfeMenueItems[1].PerformClick();
		});
	}

	[Fact]
	public void Ueber_Text_enthaelt_die_verlinkten_Worte()
	{
		// HilfeMenueOnClick links these words of ProjektTexte[., 1] in the modal about box.
		string[] Entwickler = { "Entwickler", "developers", "diseñadores", "fomentador", "sviluppatore", "développeurs" };
		// Creating an instance fills the static ProjektTexte table that the loop reads.
		new ANW1_TEXTE();
		for (int i = 0; i < 6; i++)
		{
			// Each index must be at least 2, so the words do not stand at the very start of the
			// text.
			Assert.True(ANW1_TEXTE.ProjektTexte[i, 1].IndexOf("www.devsite.example") >= 2);
			Assert.True(ANW1_TEXTE.ProjektTexte[i, 1].IndexOf(Entwickler[i]) >= 2);
		}
	}

	[Fact]
	public void Einstellungen_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
	{
		Anwendung1(Anw =>
		{
			Anw.AGlobals.RaumgrafikMenueItems[1].PerformClick();
			Anw.AGlobals.Raumfaktor.X = 7;
			Anw.AGlobals.Soll_Wartezeit = 9;
			Anw.BGlobals.SpracheMenueItems[1].PerformClick();
			// The logged exception is appended to the application's exceptions file, and the
			// counter is reset so closing reports nothing.
			Anw.Ausnahmeprotokollierung(new InvalidOperationException("Testausnahme"), false);
			Assert.Contains("Testausnahme", File.ReadAllText(Datei("Anwendung 1_Exceptions.txt")));
			Anw.BGlobals.catch_Ausnahmen = 0;
			Anw.Close();
			// The new window reads the file written by Close and starts with the changed graphic,
			// factor, wait time and language.
			var Neu = new ANWENDUNG1();
			Neu.Show();
			Assert.Equal(1, Neu.AGlobals.Raumgrafik);
			Assert.Equal(7, Neu.AGlobals.Raumfaktor.X);
			Assert.Equal(9, Neu.AGlobals.Soll_Wartezeit);
			Assert.Equal(2, Neu.BGlobals.User_Language);
			Schliessen(Neu);
		});
	}

	[Fact]
	public void Umgebungslicht_ohne_Sensor_und_mit_neuem_Messwert()
	{
		Anwendung1(Anw =>
		{
			// Without a light sensor, Init returns false and leaves the field null.
			Assert.False(Anw.Lichtsensor_Init());
			Assert.Null(Anw.Lichtsensor);
			Anw.Lichtsensor = new LightSensor();
			Anw.Lichtsensor_Handler(Anw.Lichtsensor, new LightSensorReadingChangedEventArgs(new LightSensorReading(55f)));
			// The first reading of 55 is taken and marked as new.
			Assert.Equal(55, Anw.AGlobals.Umgebungslichtwert);
			Assert.True(Anw.AGlobals.neuer_Umgebungslichtwert);
			Anw.Lichtsensor_Handler(Anw.Lichtsensor, new LightSensorReadingChangedEventArgs(new LightSensorReading(60f)));
			// A second reading of 60 does not replace 55.
			Assert.Equal(55, Anw.AGlobals.Umgebungslichtwert);
			Anw.Lichtsensor_Exit();
		});
	}

	[Fact]
	public void Beschleunigungssensor_ohne_Sensor()
	{
		Anwendung1(Anw =>
		{
			// Without an accelerometer both sensor fields stay null, and Exit still runs.
			Assert.False(Anw.BSSensor_Init());
			Assert.Null(Anw.BSSensor);
			Assert.Null(Anw.EOrtSensor);
			Anw.BSSensor_Exit();
		});
	}
}
