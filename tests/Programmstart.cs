using System;
using System.IO;
using System.Reflection;
using System.Threading;
using Anw1;
using Xunit;
using zenraTra;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the programs as their Main does, behind the licence check: the settings files that a
/// finished start leaves (test version, no exception report on closing) are written first, so no
/// message box opens, and the message loop is never run, so the licence timer never fires.
/// </summary>
static class Programmstart
{
	public static string Datei(string Name) => Path.Combine(Application.StartupPath, Name);

	/// <summary>Basis settings as BASISPROJEKT.Programm_Init reads them, padded to 200 bytes.</summary>
	public static void BasisEinstellungen(BinaryWriter bw, int Sprache, string DialogFileName)
	{
		bw.Write(0); bw.Write(0); bw.Write(0);                   // GrafikQualitaet, PixelOffset, EreignisAbfrageMax
		bw.Write(Sprache); bw.Write(Sprache);                    // User_Language, Help_Language
		bw.Write(true); bw.Write(true); bw.Write(false);         // Hauptmenü, Statusleiste, Pause
		bw.Write(true); bw.Write(false);                         // TESTVERSION, Multimedia_Anzeige
		bw.Write(DialogFileName);
		bw.Write(false);                                         // Ausnahmemeldung
		while (bw.BaseStream.Position < 200)
			bw.Write(false);
	}

	/// <summary>Anw1_Daten.bin: the Basis settings, then the Anwendung 1 fields padded to 300 bytes.</summary>
	public static void Anw1Einstellungen(int Sprache = 1, int Raumfaktor = 2, int Wartezeit = 14, string Name = "Anw1_Daten.bin")
	{
		using var bw = new BinaryWriter(new FileStream(Datei(Name), FileMode.Create));
		BasisEinstellungen(bw, Sprache, Application.StartupPath);
		bw.Write(2);                                             // Raumgrafik
		bw.Write(Raumfaktor); bw.Write(Raumfaktor); bw.Write(Raumfaktor);
		bw.Write(0);                                             // HatchStyle
		bw.Write(Wartezeit);
		while (bw.BaseStream.Position < 300)
			bw.Write(false);
	}

	/// <summary>
	/// Runs a job in a shown ANWENDUNG1 once it draws, then checks that no exception was logged and
	/// closes the window, which writes its settings.
	/// </summary>
	public static void Anwendung1(Action<ANWENDUNG1> Job, int Raumfaktor = 2, int Wartezeit = 14)
	{
		Anw1Einstellungen(1, Raumfaktor, Wartezeit);
		var Anw = new ANWENDUNG1();
		try
		{
			Anw.Show();
			Warten(() => Anw.BGlobals.AufrufFilterAnz > 0);
			Job(Anw);
			Assert.True(Anw.BGlobals.catch_Ausnahmen == 0, File.ReadAllText(Datei("Anwendung 1_Exceptions.txt")));
		}
		finally
		{
			Schliessen(Anw);
		}
	}

	/// <summary>The settings files of the theater's Anwendung 1 windows 2 to Bis, Anw1_Daten2.bin and on.</summary>
	public static void Anw1Dateien(int Bis)
	{
		for (int n = 2; n <= Bis; n++)
			Anw1Einstellungen(Name: $"Anw1_Daten{n}.bin");
	}

	/// <summary>MDIInit_Daten.bin as MDI_FORM.Programm_Init reads it, padded to 100 bytes.</summary>
	public static void MdiEinstellungen(int Sprache = 1, bool Statusleiste = true, int Anordnung = 0)
	{
		using var bw = new BinaryWriter(new FileStream(Datei("MDIInit_Daten.bin"), FileMode.Create));
		bw.Write(Sprache);
		bw.Write(Sprache);
		bw.Write(Statusleiste);
		bw.Write(Anordnung);
		while (bw.BaseStream.Position < 100)
			bw.Write(true);
	}

	/// <summary>
	/// Runs a job in a shown Multimedia Theater, with the settings that its windows read, then checks
	/// that no exception was logged and closes it.
	/// </summary>
	public static void Theater(Action<MDIPrj.MDI_FORM> Job)
	{
		foreach (var Alt in Directory.GetFiles(Application.StartupPath, "Anw1_Daten?*.bin"))
			File.Delete(Alt);
		MdiEinstellungen();
		Anw1Einstellungen();
		using (var bw = new BinaryWriter(new FileStream(Datei("Init_Daten.bin"), FileMode.Create)))
			BasisEinstellungen(bw, 1, Application.StartupPath);
		var Mdi = new MDIPrj.MDI_FORM();
		try
		{
			Mdi.Show();
			Job(Mdi);
			Assert.True(Mdi.MDIGlobals.catch_Ausnahmen == 0, File.ReadAllText(Datei("MMTheater_Exceptions.txt")));
			foreach (BASISPROJEKT Kind in Mdi.MdiChildren)
				Assert.Equal(0, Kind.BGlobals.catch_Ausnahmen);
		}
		finally
		{
			Mdi.MDIGlobals.catch_Ausnahmen = 0;
			Schliessen(Mdi);
		}
	}

	public static void Warten(System.Func<bool> Bedingung)
	{
		for (int i = 0; i < 300 && !Bedingung(); i++)
			Thread.Sleep(10);
		Assert.True(Bedingung());
	}

	/// <summary>A Basis or Anwendung 1 menu item by its ImageIndex, as the click handlers number them.</summary>
	public static ToolStripMenuItem Eintrag(ToolStripItemCollection Items, int ImageIndex)
	{
		foreach (ToolStripItem Item in Items)
			if (Item is ToolStripMenuItem MenueItem && MenueItem.ImageIndex == ImageIndex)
				return MenueItem;
		return null;
	}

	public static Control Element(Form Fenster, string Name) => Fenster.Controls.Find(Name, true)[0];

	/// <summary>A file dragged onto the drawing panel, as PanelOnDragEnter and PanelOnDragDrop take it.</summary>
	public static DragEventArgs Datei_ziehen(string Pfad) =>
		new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { Pfad }), 0, 5, 5, DragDropEffects.Copy, DragDropEffects.None);

	/// <summary>Calls a protected or private method of the program, such as an event handler.</summary>
	public static object Aufruf(object Objekt, string Methode, params object[] Argumente)
	{
		for (var Typ = Objekt.GetType(); Typ != null; Typ = Typ.BaseType)
		{
			var m = Typ.GetMethod(Methode, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
			if (m != null)
				return m.Invoke(Objekt, Argumente);
		}
		throw new MissingMethodException(Methode);
	}

	/// <summary>Sets a private field of the program, as a modal dialog that a test may not open would.</summary>
	public static void Setze(object Objekt, string Feld, object Wert)
	{
		for (var Typ = Objekt.GetType(); Typ != null; Typ = Typ.BaseType)
		{
			var f = Typ.GetField(Feld, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
			if (f != null)
			{
				f.SetValue(Objekt, Wert);
				return;
			}
		}
		throw new MissingFieldException(Feld);
	}

	public static void Schliessen(Form Fenster)
	{
		if (!Fenster.IsDisposed)
			Fenster.Close();
		Fenster.Dispose();
	}
}
