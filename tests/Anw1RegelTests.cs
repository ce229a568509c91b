/*
 * Checks rules of the first application through a started ANWENDUNG1. The tests cover scroll steps
 * and limits for an oversized dropped image, the byte layout of the settings file and the limits
 * applied on reading it, the numbering of menu entries by ImageIndex, the room rectangles, the
 * darkening by diffuse reflection and the input limits of the settings dialog. Each test body runs
 * inside Anwendung1 from Programmstart, and private handlers are called by name through Aufruf.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Anw1;
using Xunit;
using static Programmstart;

/// <summary>
/// The rules that the jobs of Anwendung 1 rest on.
/// </summary>
public class Anw1RegelTests
{
	/// <summary>
	/// OfType skips separators and other non-menu items, so the result lists only the ImageIndex
	/// values of real entries, in menu order.
	/// </summary>
	static int[] Nummern(ToolStripItemCollection Items) =>
		Items.OfType<ToolStripMenuItem>().Select(i => i.ImageIndex).ToArray();

	[Fact]
	public void Rollbalken_Schritte_und_Grenzen()
	{
		Anwendung1(Anw =>
		{
			// At 600 x 500 the image is larger than the 336 x 258 client area, so both scroll
			// ranges are needed.
			var Pfad = Path.Combine(Path.GetTempPath(), "Gross.png");
			using (var Bild = new Bitmap(600, 500))
				Bild.Save(Pfad, ImageFormat.Png);
			Aufruf(Anw, "PanelOnDragDrop", Anw.BGlobals.FormPanel, Datei_ziehen(Pfad));
			// This entry switches between the original image size and the fitted view; the second
			// click near the end fits it again.
			Anw.BGlobals.BasisMenueItems[4].PerformClick();
			var VS = Anw.BGlobals.VSProps;
			void Rollen(ScrollEventType Typ, ScrollOrientation Richtung = ScrollOrientation.VerticalScroll) =>
				Aufruf(Anw, "PanelOnScroll", Anw.BGlobals.FormPanel, new ScrollEventArgs(Typ, 0, Richtung));
			Assert.Equal(0, VS.Minimum);
			// 242 = 500 - 258, the part of the image height that does not fit.
			Assert.Equal(242, VS.Maximum);
			Rollen(ScrollEventType.LargeIncrement);
			Assert.Equal(129, VS.Value);                 // half the client height of 258
			Rollen(ScrollEventType.LargeIncrement);
			// A second half-height step would reach 258, so the value is capped at the maximum of
			// 242.
			Assert.Equal(242, VS.Value);
			Rollen(ScrollEventType.SmallDecrement);
			Assert.Equal(241, VS.Value);
			// EndScroll only ends a drag and leaves the value where it is.
			Rollen(ScrollEventType.EndScroll);
			Assert.Equal(241, VS.Value);
			Rollen(ScrollEventType.First);
			Assert.Equal(0, VS.Value);
			// A step below the minimum stays at 0.
			Rollen(ScrollEventType.SmallDecrement);
			Assert.Equal(0, VS.Value);
			Rollen(ScrollEventType.Last, ScrollOrientation.HorizontalScroll);
			// Last on the horizontal bar goes to 600 - 336 = 264.
			Assert.Equal(600 - 336, Anw.BGlobals.HSProps.Value);
			Anw.BGlobals.BasisMenueItems[4].PerformClick();
			Assert.Equal(0, VS.Value);                   // fitted again: the bars go back to the start
		});
	}

	[Fact]
	public void Einstellungsdatei_Reihenfolge_Fuellung_und_Grenzen()
	{
		Anwendung1(Anw =>
		{
			// The changed values 5 and 9 show up in the block of ints that starts at byte 200.
			Anw.AGlobals.Raumfaktor.Z = 5;
			Anw.AGlobals.HatchStyle = 9;
			Anw.Close();
			var Daten = File.ReadAllBytes(Datei("Anw1_Daten.bin"));
			// 300 bytes: leading values and zero fill up to byte 200, six ints up to byte 224,
			// then 76 padding bytes.
			Assert.Equal(300, Daten.Length);
			using var br = new BinaryReader(new MemoryStream(Daten));
			Assert.Equal(new[] { 0, 0, 0, 1, 1 }, Enumerable.Range(0, 5).Select(i => br.ReadInt32()));
			Assert.Equal(new[] { true, true, false, true, false }, Enumerable.Range(0, 5).Select(i => br.ReadBoolean()));
			// The folder is written as a BinaryWriter string with a length prefix, so its byte
			// count depends on the path.
			Assert.Equal(Application.StartupPath, br.ReadString());
			Assert.False(br.ReadBoolean());
			Assert.All(Daten.Skip((int)br.BaseStream.Position).Take(200 - (int)br.BaseStream.Position), b => Assert.Equal(0, b));
			br.BaseStream.Position = 200;
			Assert.Equal(new[] { 2, 2, 2, 5, 9, 14 }, Enumerable.Range(0, 6).Select(i => br.ReadInt32()));
			Assert.All(Daten.Skip(224), b => Assert.Equal(1, b));   // ANWENDUNG1 pads with true
		});
		// Reading caps the room factors at 25 and keeps the wait time between 0 and 25.
		foreach (var (Faktor, Wartezeit, Faktor_gelesen, Wartezeit_gelesen) in new[] { (40, 30, 25, 25), (3, -4, 3, 0) })
		{
			// Each tuple gives the written factor and wait time, then the values expected after
			// reading: 40 and 30 become 25 and 25, and 3 and -4 become 3 and 0.
			Anw1Einstellungen(Raumfaktor: Faktor, Wartezeit: Wartezeit);
			var Anw = new ANWENDUNG1();
			// The form is built but never shown, so Dispose below releases it.
			Aufruf(Anw, "InitializeComponent");
			Anw.Programm_Init(1, "\\Anw1_Daten.bin");
			Assert.Equal(Faktor_gelesen, Anw.AGlobals.Raumfaktor.Y);
			Assert.Equal(Wartezeit_gelesen, Anw.AGlobals.Soll_Wartezeit);
			Anw.Dispose();
		}
	}

	[Fact]
	public void Menuepunkte_nach_ImageIndex_nummeriert()
	{
		Anwendung1(Anw =>
		{
			// The application menu has four entries, and the basis context menu and the second
			// main menu have six each.
			Assert.Equal(new[] { 0, 1, 2, 3 }, Nummern(Anw.BGlobals.HauptMenueItems[0].DropDownItems));
			Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Nummern(Anw.BGlobals.BasisKontextMenue.Items));
			Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, Nummern(Anw.BGlobals.HauptMenueItems[1].DropDownItems));
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, Nummern(Anw.AGlobals.RaumgrafikKontextMenueItems[0].Owner.Items));
			Eintrag(Anw.BGlobals.BasisKontextMenue.Items, 5).PerformClick();
			Assert.NotNull(Anw.A1Dialog);
			var Dialog = Anw.A1Dialog;
			// Opening the dialog a second time from the main menu returns the existing dialog
			// instead of making a new one.
			Eintrag(Anw.BGlobals.HauptMenueItems[0].DropDownItems, 2).PerformClick();
			Assert.Same(Dialog, Anw.A1Dialog);
		});
	}

	[Fact]
	public void Raumgroessen()
	{
		Anwendung1(Anw =>
		{
			var A = Anw.AGlobals;
			Assert.Equal(new Rectangle(new Point(0, 0), Anw.BGlobals.GDIPlusClientSize), A.SpielfeldRect);
			A.Formgroesse_aktiv = false;
			// With Formgroesse_aktiv off the factors decide the size: 192 * 2 = 384 wide and 200 *
			// 3 = 600 high, with left (336 - 384) / 2 = -24 and top (258 - 600) / 2 = -171.
			A.Raumfaktor.X = 2;
			A.Raumfaktor.Y = 3;
			A.Raumfaktor.Z = 1;
			Anw.EProcs.Groessen(false);
			// 192 x 200 per factor, centred in the 336 x 258 client area
			Assert.Equal(new Rectangle(-24, -171, 384, 600), A.SpielfeldRect);
			// the floor is the field divided by Z * 0.6 + 1 = 1.6, centred
			Assert.Equal(new Rectangle(-24 + 72, -171 + 113, 240, 375), A.RaumbodenRect);
			Assert.Equal(new Point(0, 258), A.Raumtiefe);
		});
	}

	[Fact]
	public void Diffuse_Reflexion_dunkelt_mit_Tiefe_und_Licht()
	{
		Anwendung1(Anw =>
		{
			// The input is semi-transparent white, and the expected results are opaque, so the
			// reflection also sets alpha to 255.
			Color Farbe(float Faktor, int Licht)
			{
				Anw.AGlobals.Umgebungslichtwert = Licht;
				var c = Color.FromArgb(128, 255, 255, 255);
				Anw.EProcs.Diffuse_Reflexion(ref c, Faktor);
				return c;
			}
			Assert.Equal(Color.FromArgb(225, 225, 225), Farbe(1, 100));   // 255 / 1.13
			Assert.Equal(Color.FromArgb(193, 193, 193), Farbe(2, 100));   // 255 / 1.32
			Assert.Equal(Farbe(2, 100), Farbe(1, 50));                    // half the light doubles the factor
			Assert.Equal(Color.FromArgb(0, 0, 0), Farbe(1, 0));
			Assert.Equal(Color.FromArgb(255, 255, 255), Farbe(-1, 100));  // 0.93 is raised to 1: never brighter
			// Puts the light back to 100, the value the dialog test expects at its start.
			Anw.AGlobals.Umgebungslichtwert = 100;
		});
	}

	[Fact]
	public void Dialog_Eingabegrenzen()
	{
		Anwendung1(Anw =>
		{
			Eintrag(Anw.BGlobals.HauptMenueItems[0].DropDownItems, 2).PerformClick();
			var Dialog = Anw.A1Dialog;
			TextBox Feld(string Name) => (TextBox)Element(Dialog, Name);
			// The dialog checks an entry only when its box loses focus, so the text is set first
			// and OnLostFocus is raised afterwards.
			void Eingabe(string Name, string Text)
			{
				Feld(Name).Text = Text;
				Aufruf(Feld(Name), "OnLostFocus", EventArgs.Empty);
			}
			((CheckBox)Element(Dialog, "Formgroesse_checkBox")).Checked = false;
			Eingabe("Raumgroesse_X_TextBox", "20");
			Assert.Equal(20, Anw.AGlobals.Raumfaktor.X);
			// The bar shows 12 for the factor 20, so its position is not the factor itself.
			Assert.Equal(12, ((ScrollBar)Element(Dialog, "Raumgroesse_X_ScrollBar")).Value);
			// 26 is above the limit, 0 below it, and x is not a number; each is rejected, and the
			// value and the text go back to 2.
			foreach (var Falsch in new[] { "26", "0", "x" })
			{
				Eingabe("Raumgroesse_Y_TextBox", Falsch);
				Assert.Equal(2, Anw.AGlobals.Raumfaktor.Y);
				Assert.Equal("2", Feld("Raumgroesse_Y_TextBox").Text);
			}
			Eingabe("Umgebungslicht_TextBox", "-5");
			Assert.Equal(100, Anw.AGlobals.Umgebungslichtwert);
			Assert.Equal("100", Feld("Umgebungslicht_TextBox").Text);
			// 1500 is accepted even beyond the bar's range, and the bar then sits at its maximum.
			Eingabe("Umgebungslicht_TextBox", "1500");
			Assert.Equal(1500, Anw.AGlobals.Umgebungslichtwert);
			var Lichtbalken = (ScrollBar)Element(Dialog, "Umgebungslicht_ScrollBar");
			Assert.Equal(Lichtbalken.Maximum, Lichtbalken.Value);
			Anw.AGlobals.Umgebungslichtwert = 100;
		});
	}
}
