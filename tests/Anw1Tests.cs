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
		var Anw = Anwendung1();
		Assert.Equal("Anwendung 1 (Testversion)", Anw.Text);
		Assert.Equal(3, Anw.BGlobals.HauptMenueItems.Length);
		Assert.Equal("Anwendung 1 bereit...", Anw.BGlobals.StBar.Items[0].Text);
		var Vorher = Bild(Anw);
		Thread.Sleep(300);
		Assert.NotEqual(Vorher, Bild(Anw));
		Assert.Equal(0, Anw.BGlobals.catch_Ausnahmen);
		Schliessen(Anw);
	}
}
