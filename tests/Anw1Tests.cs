using System;
using System.Drawing;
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
		var Pixel = new int[b.Width * b.Height];
		for (int x = 0; x < b.Width; x++)
			for (int y = 0; y < b.Height; y++)
				Pixel[y * b.Width + x] = b.GetPixel(x, y).ToArgb();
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
			var Vorher = Bild(Anw);
			Thread.Sleep(300);
			Assert.NotEqual(Vorher, Bild(Anw));
		});
	}
}
public class Anw1JobTests
{
	static ToolStripMenuItem Anw1Eintrag(ANWENDUNG1 Anw, int ImageIndex) =>
		Eintrag(Anw.BGlobals.HauptMenueItems[0].DropDownItems, ImageIndex);

	static Control Element(Form Fenster, string Name) => Fenster.Controls.Find(Name, true)[0];

	[Fact]
	public void Titel_nach_der_Lizenzpruefung_in_der_gewaehlten_Sprache()
	{
		Anwendung1(Anw =>
		{
			Anw.BGlobals.User_Language = 3;
			Anw.ErzeugeFormMenues(ref Anw.BGlobals.BasisHauptMenue, ref Anw.BGlobals.BasisKontextMenue, 3);
			Assert.Equal("Aplicación 1 (Versión de prueba)", Anw.Text);
		});
	}

	[Fact]
	public void Aufrufe_folgen_der_Wartezeit_und_stehen_im_Dialog()
	{
		Anwendung1(Anw =>
		{
			Assert.InRange(Anw.BGlobals.AufrufFilterAnz, 1, 1000 / 25 + 3);
			Anw1Eintrag(Anw, 2).PerformClick();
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
			Assert.True(Anw.BGlobals.ProgrammMenueItems[0].Checked && Anw.BGlobals.KontextMenueItems[0].Checked);
			var Anzahl = Anw.BGlobals.AufrufFilterAnz;
			Anw.BGlobals.KontextMenueItems[0].PerformClick();
			Assert.False(Anw.BGlobals.Pause || Anw.BGlobals.ProgrammMenueItems[0].Checked || Anw.BGlobals.KontextMenueItems[0].Checked);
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
			Anw.BGlobals.Pause = true;
			Anw.AGlobals.RaumgrafikKontextMenueItems[4].PerformClick();
			Assert.Equal(4, Anw.AGlobals.Raumgrafik);
			Assert.True(Anw.AGlobals.RaumgrafikMenueItems[4].Checked && Anw.AGlobals.RaumgrafikKontextMenueItems[4].Checked);
			Assert.False(Anw.AGlobals.RaumgrafikMenueItems[2].Checked || Anw.AGlobals.RaumgrafikKontextMenueItems[2].Checked);
			Anw.ThreadSynchroStart();
			Assert.Equal(Anw.EProcs.Hintergrundfarbe.ToArgb(), Anw.BGlobals.BasisBitmap.GetPixel(2, 2).ToArgb());
			Anw.ThreadSynchroEnde();
			Anw.AGlobals.RaumgrafikMenueItems[1].PerformClick();
			Assert.True(Anw.AGlobals.RaumgrafikKontextMenueItems[1].Checked);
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
			Assert.Equal(5, Anw.AGlobals.Soll_Wartezeit);
			((Button)Element(Dialog, "Abbrechen")).PerformClick();
			Assert.Null(Anw.A1Dialog);
			Assert.Equal(14, Anw.AGlobals.Soll_Wartezeit);
			Assert.Equal(2, Anw.AGlobals.Raumfaktor.Z);
			Anw1Eintrag(Anw, 2).PerformClick();
			((ScrollBar)Element(Anw.A1Dialog, "Aufrufe_ScrollBar")).Value = 5;
			((Button)Element(Anw.A1Dialog, "OK")).PerformClick();
			Assert.Equal(5, Anw.AGlobals.Soll_Wartezeit);
		});
	}

	[Fact]
	public void Mausrad_aendert_die_Raumgroesse_ohne_Formgroesse()
	{
		Anwendung1(Anw =>
		{
			var Rad = new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120);
			Aufruf(Anw, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
			Assert.Equal(25, Anw.AGlobals.Raumfaktor.X);
			Anw.AGlobals.Formgroesse_aktiv = false;
			Aufruf(Anw, "OnMouseWheel", Rad);
			Assert.Equal(25, Anw.AGlobals.Raumfaktor.Y);
			Aufruf(Anw, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
			Assert.Equal(24, Anw.AGlobals.Raumfaktor.X);
			Assert.Equal(24, Anw.AGlobals.Raumfaktor.Y);
			Assert.Equal(25, Anw.AGlobals.Raumfaktor.Z);
		}, Raumfaktor: 25);
	}

	[Fact]
	public void Basisdialog_OK_uebernimmt_und_Abbrechen_aendert_nichts()
	{
		Anwendung1(Anw =>
		{
			var Dialog = new BASIS_DIALOG(Anw.BGlobals) { Owner = Anw };
			Dialog.Show();
			((CheckBox)Element(Dialog, "checkBoxStatusBar")).Checked = false;
			((RadioButton)Element(Dialog, "RB_BDS_English")).Checked = true;
			Dialog.DialogResult = DialogResult.Cancel;
			Dialog.Close();
			Assert.True(Anw.BGlobals.StBarAnzeige);
			Assert.Equal(1, Anw.BGlobals.User_Language);
			Dialog = new BASIS_DIALOG(Anw.BGlobals) { Owner = Anw };
			Dialog.Show();
			((CheckBox)Element(Dialog, "checkBoxStatusBar")).Checked = false;
			((NumericUpDown)Element(Dialog, "OpacityNumericUpDown")).Value = 80;
			((RadioButton)Element(Dialog, "QualitaethochRadioButton")).Checked = true;
			((RadioButton)Element(Dialog, "RB_BDS_English")).Checked = true;
			Dialog.DialogResult = DialogResult.OK;
			Dialog.Close();
			Assert.False(Anw.BGlobals.StBarAnzeige || Anw.BGlobals.StBar.Visible);
			Assert.Equal(0.8, Anw.Opacity, 2);
			Assert.Equal(2, Anw.BGlobals.GrafikQualitaet);
			Assert.Equal(2, Anw.BGlobals.User_Language);
			Assert.Equal(2, Anw.BGlobals.Help_Language);
			Assert.Equal("&Help", Anw.BGlobals.HauptMenueItems[2].Text);
		});
	}
}
