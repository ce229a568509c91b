/*
 * These xUnit tests drive the Multimedia Theater MDI form through its menus. They click items by
 * index with PerformClick and call private popup and completion handlers by reflection through
 * Aufruf. Each test runs inside Theater, which writes the settings files first, shows the form,
 * runs the job, checks that no exception was counted and closes the form. Some tests write
 * per-window files with Anw1Dateien or Anw1Einstellungen before opening children, so each
 * Anwendung 1 window reads its own settings.
 */
using System;
using System.IO;
using System.Linq;
using Anw1;
using MDIPrj;
using Xunit;
using zenraTra;
using static Programmstart;

/// <summary>
/// One test a job of the Multimedia Theater, started as MDI_FORM.Main starts it.
/// </summary>
public class MdiTests
{
	/// <summary>
	/// Clicks the first Programm item and takes the last ANWENDUNG1 in MdiChildren as the window
	/// just opened.
	/// </summary>
	static ANWENDUNG1 Neue_Anwendung1(MDI_FORM Mdi)
	{
		Mdi.MDIGlobals.ProgrammMenueItems[0].PerformClick();
		return Mdi.MdiChildren.OfType<ANWENDUNG1>().Last();
	}

	[Fact]
	public void Start_in_der_Testversion()
	{
		Theater(Mdi =>
		{
			Assert.NotNull(Mdi.BackgroundImage);
			Assert.Equal("Multimedia Theater bereit...", Mdi.MDIGlobals.StBar.Items[0].Text);
			Mdi.MDIGlobals.TESTVERSION = true;
			Mdi.MDIGlobals.User_Language = 2;
			// The menu is rebuilt after TESTVERSION and User_Language change, so the title and
			// menu texts below show both: language 2 gives the English texts.
			Mdi.ErzeugeMDIFormMenue(ref Mdi.MDIGlobals.HauptMenue, 2);
			Assert.Equal("Multimedia Theater (Trial version)", Mdi.Text);
			Assert.Equal("&Program", Mdi.MDIGlobals.HauptMenueItems[0].Text);
		});
	}

	[Fact]
	public void Anwendung1_und_Basisprogramm_als_Kindfenster()
	{
		Theater(Mdi =>
		{
			Mdi.MDIGlobals.TESTVERSION = true;
			var Anw = Neue_Anwendung1(Mdi);
			Assert.Same(Mdi, Anw.MdiParent);
			Assert.Equal(1, Anw.BGlobals.ProgrammNr);
			Assert.True(Anw.BGlobals.TESTVERSION);
			// The second Programm item opens a child that is not an ANWENDUNG1; Single fails if
			// more than one such child exists.
			Mdi.MDIGlobals.ProgrammMenueItems[1].PerformClick();
			var Basis = Mdi.MdiChildren.Single(k => !(k is ANWENDUNG1));
			// This child also gets number 1, so the BASISPROJEKT windows are numbered apart from
			// the Anwendung 1 windows.
			Assert.Equal(1, ((BASISPROJEKT)Basis).BGlobals.ProgrammNr);
			// Polls up to 300 times at 10 ms until the child's filter counter rises.
			Warten(() => ((BASISPROJEKT)Basis).BGlobals.AufrufFilterAnz > 0);
		});
	}

	[Fact]
	public void Alle_Pause_und_alle_Formen_schliessen()
	{
		Theater(Mdi =>
		{
			var Anw = Neue_Anwendung1(Mdi);
			// The popup handler sets which items are enabled; with one child open, item 3 (pause
			// all) is enabled.
			Aufruf(Mdi, "ProgrammMenueOnPopup", null, EventArgs.Empty);
			Assert.True(Mdi.MDIGlobals.ProgrammMenueItems[3].Enabled);
			Mdi.MDIGlobals.ProgrammMenueItems[3].PerformClick();
			Assert.True(Anw.BGlobals.Pause);
			// A second click toggles Pause back off.
			Mdi.MDIGlobals.ProgrammMenueItems[3].PerformClick();
			Assert.False(Anw.BGlobals.Pause);
			Mdi.MDIGlobals.ProgrammMenueItems[4].PerformClick();
			Assert.Empty(Mdi.MdiChildren);
			// With all children closed by item 4, the popup disables both pause and close-all.
			Aufruf(Mdi, "ProgrammMenueOnPopup", null, EventArgs.Empty);
			Assert.False(Mdi.MDIGlobals.ProgrammMenueItems[3].Enabled || Mdi.MDIGlobals.ProgrammMenueItems[4].Enabled);
		});
	}

	[Fact]
	public void Konfiguration_wiederherstellen_erweitern_speichern_und_laden()
	{
		Theater(Mdi =>
		{
			Mdi.MDIGlobals.TESTVERSION = true;
			// In the test version, item 6 is disabled and items 1, 2 and 4 are hidden.
			Aufruf(Mdi, "KonfigurationsMenueOnPopup", null, EventArgs.Empty);
			Assert.False(Mdi.MDIGlobals.KonfigurationsMenueItems[6].Enabled);
			Assert.False(Mdi.MDIGlobals.KonfigurationsMenueItems[1].Visible || Mdi.MDIGlobals.KonfigurationsMenueItems[2].Visible || Mdi.MDIGlobals.KonfigurationsMenueItems[4].Visible);
			Mdi.MDIGlobals.KonfigurationsMenueItems[0].PerformClick();
			Assert.Single(Mdi.MdiChildren);
			// Writes Anw1_Daten2.bin to Anw1_Daten5.bin, so each of the five windows that item 3
			// opens finds a file.
			Anw1Dateien(5);
			Mdi.MDIGlobals.KonfigurationsMenueItems[3].PerformClick();
			Assert.Equal(5, Mdi.MdiChildren.Length);
			// Each window gets 10 plus its number, for example window 3 gets 13, so the set 11 to
			// 15 after loading shows every file came back.
			foreach (BASISPROJEKT Kind in Mdi.MdiChildren)
				((ANWENDUNG1)Kind).AGlobals.Raumfaktor.X = 10 + Kind.BGlobals.ProgrammNr;

			// The folder is emptied so the listing below counts only files from this save.
			var Ordner = Datei("Konfigurationen/Test");
			Directory.CreateDirectory(Ordner);
			foreach (var Alt in Directory.GetFiles(Ordner))
				File.Delete(Alt);
			Mdi.MDI_Konfiguration_Speichern(Path.Combine(Ordner, "MDIInit_Daten.bin"));
			Assert.True(File.Exists(Path.Combine(Ordner, "MDIInit_Daten.bin")));
			// One file per child: the first has no number, windows 2 to 5 carry theirs.
			Assert.Equal(new[] { "Anw1_Daten.bin", "Anw1_Daten2.bin", "Anw1_Daten3.bin", "Anw1_Daten4.bin", "Anw1_Daten5.bin" },
				Directory.GetFiles(Ordner, "Anw1_Daten*.bin").Select(Path.GetFileName).OrderBy(n => n));
			Assert.Equal("/Konfigurationen/Test", Mdi.MDIGlobals.Konfig_Dateiname.ToString());
			// The completion handler shows the configuration name in the status bar.
			Aufruf(Mdi, "MenuCompleteHandler", null, EventArgs.Empty);
			Assert.Equal("/Konfigurationen/Test", Mdi.MDIGlobals.StBar.Items[0].Text);

			// Children are closed first, so the windows counted after loading come only from the
			// saved files.
			foreach (var Kind in Mdi.MdiChildren)
				Kind.Close();
			Mdi.MDI_Konfiguration_Laden(Path.Combine(Ordner, "MDIInit_Daten.bin"));
			Assert.Equal(new[] { 11, 12, 13, 14, 15 }, Mdi.MdiChildren.Select(k => ((ANWENDUNG1)k).AGlobals.Raumfaktor.X).OrderBy(x => x));
			Assert.True(File.Exists(Datei("Anw1_Daten5.bin")));
		});
	}

	[Fact]
	public void Formen_anordnen_verkleinern_und_schliessen()
	{
		Theater(Mdi =>
		{
			Anw1Dateien(2);
			var Erste = Neue_Anwendung1(Mdi);
			var Zweite = Neue_Anwendung1(Mdi);
			var Formen = Mdi.MDIGlobals.FormenMenueItems;
			// Item 1 tiles the windows side by side: same height, different Left.
			Formen[1].PerformClick();
			Assert.Equal(1, Mdi.MDIGlobals.Formen_Anordnung);
			Assert.Equal(Erste.Height, Zweite.Height);
			Assert.NotEqual(Erste.Left, Zweite.Left);
			Formen[2].PerformClick();
			Assert.Equal(2, Mdi.MDIGlobals.Formen_Anordnung);
			// Item 4 minimizes every child and item 5 restores every child.
			Formen[4].PerformClick();
			Assert.All(Mdi.MdiChildren, k => Assert.Equal(FormWindowState.Minimized, k.WindowState));
			Formen[5].PerformClick();
			Assert.All(Mdi.MdiChildren, k => Assert.Equal(FormWindowState.Normal, k.WindowState));
			// Item 3 turns the status bar off; the popup then clears its check mark.
			Formen[3].PerformClick();
			Aufruf(Mdi, "FormenMenueOnPopup", null, EventArgs.Empty);
			Assert.False(Mdi.MDIGlobals.StBarAnzeige || Mdi.MDIGlobals.StBar.Visible || Formen[3].Checked);
			Formen[3].PerformClick();
			Assert.True(Mdi.MDIGlobals.StBar.Visible);
			// Item 0 lives in the dropdown of the MDI window list.
			Assert.Same(Formen[0].Owner, Mdi.MainMenuStrip.MdiWindowListItem.DropDown);
			// Item 6 closes only the active child, so Zweite is activated first; item 7 closes the
			// rest.
			Zweite.Activate();
			Formen[6].PerformClick();
			Assert.Single(Mdi.MdiChildren);
			Formen[7].PerformClick();
			Assert.Empty(Mdi.MdiChildren);
		});
	}

	[Fact]
	public void Sprachen_und_Hilfetextsprache()
	{
		Theater(Mdi =>
		{
			// Item index plus one gives the language number: item 6 sets 7.
			Mdi.MDIGlobals.HtSpracheMenueItems[6].PerformClick();
			Assert.Equal(7, Mdi.MDIGlobals.Help_Language);
			// Choosing user language 5 also moves the help text check mark to item 4.
			Mdi.MDIGlobals.SpracheMenueItems[4].PerformClick();
			Assert.Equal(5, Mdi.MDIGlobals.User_Language);
			Assert.Equal("&Programma", Mdi.MDIGlobals.HauptMenueItems[0].Text);
			Assert.True(Mdi.MDIGlobals.HtSpracheMenueItems[4].Checked);
			Mdi.MDIGlobals.HtSpracheMenueItems[1].PerformClick();
			// The help language can then differ without unchecking the user language.
			Assert.True(Mdi.MDIGlobals.HtSpracheMenueItems[1].Checked && Mdi.MDIGlobals.SpracheMenueItems[4].Checked);
			// Mono shows nothing for the table of contents; the about box is modal.
			Mdi.MDIGlobals.HilfeMenueItems[1].PerformClick();
		});
	}

	[Fact]
	public void Einstellungen_beim_Schliessen_geschrieben_und_beim_Start_gelesen()
	{
		Theater(Mdi =>
		{
			Mdi.MDIGlobals.SpracheMenueItems[2].PerformClick();
			Mdi.MDIGlobals.FormenMenueItems[3].PerformClick();
			Mdi.MDIGlobals.FormenMenueItems[2].PerformClick();
			// Logs to MMTheater_Exceptions.txt; the counter is reset next so the check in Theater
			// passes.
			Mdi.Ausnahmeprotokollierung(new InvalidOperationException("Theaterausnahme"), true);
			Assert.Contains("Theaterausnahme", File.ReadAllText(Datei("MMTheater_Exceptions.txt")));
			Mdi.MDIGlobals.catch_Ausnahmen = 0;
			Mdi.Close();
			// 4 bytes user language, 4 bytes help language, 1 byte status bar and 4 bytes layout
			// make 13 bytes; MdiEinstellungen fills the other 87 of the 100 bytes with true.
			var Daten = File.ReadAllBytes(Datei("MDIInit_Daten.bin"));
			Assert.Equal(100, Daten.Length);
			using var br = new BinaryReader(new MemoryStream(Daten));
			Assert.Equal(3, br.ReadInt32());
			Assert.Equal(3, br.ReadInt32());
			Assert.False(br.ReadBoolean());
			Assert.Equal(2, br.ReadInt32());
			Assert.All(Daten.Skip(13), b => Assert.Equal(1, b));
			// A new form reads the file on Show and takes over the three saved values.
			var Neu = new MDI_FORM();
			Neu.Show();
			Assert.Equal(3, Neu.MDIGlobals.User_Language);
			Assert.False(Neu.MDIGlobals.StBarAnzeige);
			Assert.Equal(2, Neu.MDIGlobals.Formen_Anordnung);
			Schliessen(Neu);
		});
	}

	[Fact]
	public void Wechsel_des_aktiven_Kindfensters()
	{
		Theater(Mdi =>
		{
			Anw1Dateien(2);
			var Erste = Neue_Anwendung1(Mdi);
			var Zweite = Neue_Anwendung1(Mdi);
			Erste.Activate();
			Zweite.Activate();
			Assert.Same(Zweite, Mdi.ActiveMdiChild);
			Assert.Null(Mdi.MDIGlobals.Anw1_Dialog);
		});
	}

	[Fact]
	public void Programmnummern_fuellen_Luecken()
	{
		Theater(Mdi =>
		{
			Anw1Dateien(4);
			// Numbers are 1, 2 and 3; after window 2 closes, the next window takes the free 2 and
			// the one after it takes 4.
			var Fenster = Enumerable.Range(0, 3).Select(i => Neue_Anwendung1(Mdi)).ToArray();
			Assert.Equal(new[] { 1, 2, 3 }, Fenster.Select(f => f.BGlobals.ProgrammNr));
			Fenster[1].Close();
			Assert.Equal(2, Neue_Anwendung1(Mdi).BGlobals.ProgrammNr);
			Assert.Equal(4, Neue_Anwendung1(Mdi).BGlobals.ProgrammNr);
			Mdi.MDIGlobals.ProgrammMenueItems[1].PerformClick();
			Assert.Equal(1, ((BASISPROJEKT)Mdi.MdiChildren.Last()).BGlobals.ProgrammNr);
		});
	}

	[Fact]
	public void Jedes_Anwendung1_Fenster_hat_seine_Einstellungsdatei()
	{
		Theater(Mdi =>
		{
			// Only window 2 gets Raumfaktor 5; window 1 keeps 2 from the file Theater writes.
			Anw1Einstellungen(Raumfaktor: 5, Name: "Anw1_Daten2.bin");
			var Erste = Neue_Anwendung1(Mdi);
			var Zweite = Neue_Anwendung1(Mdi);
			Assert.Equal(2, Erste.AGlobals.Raumfaktor.X);
			Assert.Equal(5, Zweite.AGlobals.Raumfaktor.X);
			// Closing writes 7 into Anw1_Daten2.bin, and the reopened window reuses number 2 and
			// reads it.
			Zweite.AGlobals.Raumfaktor.X = 7;
			Zweite.Close();
			Assert.Equal(7, Neue_Anwendung1(Mdi).AGlobals.Raumfaktor.X);
		});
	}

	[Fact]
	public void Wiederherstellen_mit_gespeicherter_Anordnung_und_Statusleiste()
	{
		Theater(Mdi =>
		{
			Aufruf(Mdi, "FormenMenueOnPopup", null, EventArgs.Empty);      // no child: layout items disabled
			MdiEinstellungen(Statusleiste: false, Anordnung: 1);
			Anw1Dateien(2);
			// Restores with the saved layout 1 and the status bar off, opening the two Anwendung 1
			// windows.
			Assert.True(Mdi.MDI_Konfiguration(3));
			var Fenster = Mdi.MdiChildren;
			Assert.Equal(2, Fenster.Length);
			Assert.Equal(Fenster[0].Top, Fenster[1].Top);                 // tiled side by side
			Assert.NotEqual(Fenster[0].Left, Fenster[1].Left);
			Assert.False(Mdi.MDIGlobals.FormenMenueItems[3].Checked);
		});
	}

	[Fact]
	public void Beenden_eines_Kindfensters_beendet_das_Theater()
	{
		Theater(Mdi =>
		{
			var Anw = Neue_Anwendung1(Mdi);
			Mdi.MDIGlobals.ProgrammMenueItems[1].PerformClick();
			var Basis = Mdi.MdiChildren.Single(k => !(k is ANWENDUNG1));
			// The file is deleted first, so finding it afterwards shows that ending wrote it.
			File.Delete(Datei("MDIInit_Daten.bin"));
			// The Basis menu entry with ImageIndex 3 ends the theater and disposes the parent and
			// both children.
			Eintrag(Anw.BGlobals.HauptMenueItems[0].DropDownItems, 3).PerformClick();
			Assert.True(Mdi.IsDisposed && Anw.IsDisposed && Basis.IsDisposed);
			Assert.True(File.Exists(Datei("MDIInit_Daten.bin")));
		});
	}
}
