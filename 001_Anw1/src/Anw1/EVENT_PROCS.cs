/*
 * Builds the game's backdrop: a room seen from the front, drawn as a centred floor rectangle
 * inside the field rectangle, with four trapezoid walls between them. Groessen computes the field
 * rectangle, the floor rectangle and the depth in the shared ANW1_GLOBALS from the client size and
 * Raumfaktor, then calls Raumgrafik unless Multimedia_Anzeige is set. Raumgrafik renders into a
 * private bitmap in field-local coordinates through Hintergrund, which picks one of five styles by
 * its Raumgrafik number. It then copies the result into BGlobals.BitmapGrafik and invalidates the
 * panel. Most wall and floor colours pass through Diffuse_Reflexion, which darkens them by depth
 * and ambient light. Palettes and the hatch style persist between calls and get random values only
 * when Farbwechsel is true.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Anw1;

#nullable enable

#pragma warning disable CA1416

/// <summary>
/// EVENT-Routinen für Graphik/Zeichnen des Spieles
/// </summary>
[CLSCompliant(true)]
public partial class EVENT_PROCS
{
    /// <summary>
    /// Globale Variable nicht Null.
    /// </summary>
    private readonly zenraTra.BASISPROJEKT BPrj;

    /// <summary>
    /// Globale Variable nicht Null.
    /// </summary>
    private readonly zenraTra.BASIS_GLOBALS BGlobals;

    /// <summary>
    /// Globale Variable nicht Null.
    /// </summary>
    private readonly ANW1_GLOBALS AGlobals;

    /// <summary>
    /// Keeps the two global objects and takes the project object from BasisGlobals, so BasisGlobals
    /// and its BPrj must exist before this runs; the drawing methods below use these three fields
    /// without null checks.
    /// </summary>
    public EVENT_PROCS(zenraTra.BASIS_GLOBALS BasisGlobals, ANW1_GLOBALS Anw1Globals)
    {
        BGlobals = BasisGlobals;
        BPrj = BGlobals.BPrj;
        AGlobals = Anw1Globals;
    }

    /// <summary>
    /// Dispose
    /// </summary>
    ~EVENT_PROCS()
    {
        // Releases the GDI+ bitmaps and graphics objects allocated by Raumgrafik and by the
        // desktop style; each may still be null if its drawing path never ran.
        HintergrundBitmap?.Dispose();
        HintergrundGrafik?.Dispose();
        DesktopBitmap?.Dispose();
        DesktopGrafik?.Dispose();
    }
}

public partial class EVENT_PROCS
{
    #region Grafik/Zeichnen des Spieles

    /// <summary>
    /// Grafikfaktor
    /// </summary>
    public const float GRAFIKFAKTOR = 0.6f;

    /// <summary>
    /// Delegate
    /// </summary>
    /// <param name="RaumbodenRect"></param>
    /// <param name="SpielfeldRect"></param>
    /// <param name="Raumfaktor"></param>
    /// <param name="Raumgrafik"></param>
    /// <param name="Farbwechsel"></param>
    /// <param name="Raumtiefe"></param>
    /// <param name="HatchStyle"></param>
    private delegate void HintergrundDelegate(Rectangle SpielfeldRect, Rectangle RaumbodenRect,
                                              float Raumfaktor, int Raumgrafik,
                                              bool Farbwechsel, Point Raumtiefe, ref int HatchStyle);

    /// <summary>
    /// Formular-Minimum.
    /// </summary>
    private int FormGrMin;

    /// <summary>
    /// Spielfeld-Minimum.
    /// </summary>
    private int SpfGrMin;

    /// <summary>
    /// Hintergrundgrafik
    /// </summary>
    private Bitmap? HintergrundBitmap;

    /// <summary>
    /// Hintergrundgrafik
    /// </summary>
    private Graphics? HintergrundGrafik;

    /// <summary>
    /// Desktopgrafik
    /// </summary>
    public Bitmap? DesktopBitmap;

    /// <summary>
    /// Desktopgrafik
    /// </summary>
    public Graphics? DesktopGrafik;

    /// <summary>
    /// Hintergrundfarbe
    /// </summary>
    public Color Hintergrundfarbe = Color.Beige;

    /// <summary>
    /// Raumfarben
    /// </summary>
    private Color Farbe_Links = Color.Red;

    /// <summary>
    /// Raumfarben
    /// </summary>
    private Color Farbe_Oben = Color.Beige;

    /// <summary>
    /// Raumfarben
    /// </summary>
    private Color Farbe_Unten = Color.Beige;

    /// <summary>
    /// Farbmuster
    /// </summary>
    private readonly Color[] SurroundColor = new Color[]
    {
        Color.LimeGreen,
        Color.CadetBlue,
        Color.Blue,
        Color.OrangeRed,
    };

    /// <summary>
    /// Farbmuster
    /// </summary>
    private Color Zentralfarbe = Color.White;

    /// <summary>
    /// Farbmuster
    /// </summary>
    private readonly Point[] Plg_Points = new Point[4];

    /// <summary>
    /// Recomputes the field rectangle, floor rectangle and depth inside the project's synchro
    /// section, then redraws the background. Example with an 800x600 client, Raumfaktor X=2, Y=2,
    /// Z=1 and Formgroesse_aktiv off: the field is 384x400 at (208,100) and the floor is 240x250 at
    /// (280,175).
    /// </summary>
    public void Groessen(bool Farbwechsel)
    {
        BPrj.ThreadSynchroStart();

        // With Formgroesse_aktiv the field covers the whole client area. Otherwise it has a fixed
        // base size scaled per axis and is centred, which gives a negative X or Y when the scaled
        // field is larger than the client.
        if (AGlobals.Formgroesse_aktiv)
        {
            AGlobals.SpielfeldRect.X = AGlobals.SpielfeldRect.Y = 0;
            AGlobals.SpielfeldRect.Size = BGlobals.GDIPlusClientSize;
        }
        else
        {
            // Base size 192 x 200 before scaling; with X and Y factors of 2 the field is 384 x
            // 400, and an 800 wide client gives X = (800 - 384) / 2 = 208.
            Point Grundgroesse = new(192, 200);
            AGlobals.SpielfeldRect.Width = AGlobals.Raumfaktor.X * Grundgroesse.X;
            AGlobals.SpielfeldRect.Height = AGlobals.Raumfaktor.Y * Grundgroesse.Y;
            AGlobals.SpielfeldRect.X = (BGlobals.GDIPlusClientSize.Width - AGlobals.SpielfeldRect.Width) / 2;
            AGlobals.SpielfeldRect.Y = (BGlobals.GDIPlusClientSize.Height - AGlobals.SpielfeldRect.Height) / 2;
        }

        // SpfGrMin and FormGrMin hold the shorter side of the field and of the client area; of the
        // two, only FormGrMin feeds the depth below.
        if (AGlobals.SpielfeldRect.Width > AGlobals.SpielfeldRect.Height)
        {
            SpfGrMin = AGlobals.SpielfeldRect.Height;
        }
        else
        {
            SpfGrMin = AGlobals.SpielfeldRect.Width;
        }

        if (BGlobals.GDIPlusClientSize.Width > BGlobals.GDIPlusClientSize.Height)
        {
            FormGrMin = BGlobals.GDIPlusClientSize.Height;
        }
        else
        {
            FormGrMin = BGlobals.GDIPlusClientSize.Width;
        }

        // Depth is purely vertical: the shorter client side times Raumfaktor.Z, e.g. 600 * 1 = 600
        // for an 800x600 client.
        AGlobals.Raumtiefe.X = 0;
        AGlobals.Raumtiefe.Y = FormGrMin * AGlobals.Raumfaktor.Z;

        // The floor is the field divided by 1 + Z * 0.6 on each axis and is centred in it: a 400
        // high field at Y=100 with Z=1 gives 400 / 1.6 = 250 and Y = 100 + 200 - 125 = 175. With Z
        // = 0 the floor equals the field and every wall collapses to a line.
        AGlobals.RaumbodenRect.Height = (int)(AGlobals.SpielfeldRect.Height / (AGlobals.Raumfaktor.Z * GRAFIKFAKTOR + 1f));
        AGlobals.RaumbodenRect.Y = AGlobals.SpielfeldRect.Top + (AGlobals.SpielfeldRect.Height / 2) - (AGlobals.RaumbodenRect.Height / 2);

        AGlobals.RaumbodenRect.Width = (int)(AGlobals.SpielfeldRect.Width / (AGlobals.Raumfaktor.Z * GRAFIKFAKTOR + 1f));
        AGlobals.RaumbodenRect.X = AGlobals.SpielfeldRect.Left + (AGlobals.SpielfeldRect.Width / 2) - (AGlobals.RaumbodenRect.Width / 2);

        // While Multimedia_Anzeige is set, only the geometry is updated and the background bitmap
        // is left as it was.
        if (!BGlobals.Multimedia_Anzeige)
        {
            Raumgrafik(false);
        }

        // Gr_Init is set last, after all rectangles are in place and while the synchro section is
        // still held.
        AGlobals.Gr_Init = ushort.MaxValue;

        BPrj.ThreadSynchroEnde();
    }

    /// <summary>
    /// Hintergrundgrafik
    /// </summary>
    /// <param name="Farbwechsel"></param>
    public void Raumgrafik(bool Farbwechsel)
    {
        // Eigenes, neues Bitmap wegen Invalidate avaliable

        if (BGlobals.BasisBitmap == null)
        {
            // Without the shared base bitmap there is nothing to composite into, so nothing is
            // rebuilt and the previous background bitmap stays.
            return;
        }

        try
        {
            // The synchro section is entered inside try, so the finally below leaves it even when
            // drawing throws.
            BPrj.ThreadSynchroStart();

            // The background bitmap is recreated on every call because the field size may have
            // changed since the last one.
            if (HintergrundBitmap != null)
            {
                HintergrundBitmap.Dispose();
                HintergrundBitmap = null;
            }
            if (HintergrundGrafik != null)
            {
                HintergrundGrafik.Dispose();
                HintergrundGrafik = null;
            }

            // One pixel larger than the field in both directions, because DrawRectangle on a w x h
            // rectangle also paints column x + w and row y + h; without the extra pixel the outer
            // outline drawn in Hintergrund would be cut off.
            HintergrundBitmap = new Bitmap(AGlobals.SpielfeldRect.Width + 1, AGlobals.SpielfeldRect.Height + 1);
            HintergrundGrafik = Graphics.FromImage(HintergrundBitmap);

            Point OffpointRoom = new();
            Rectangle SpielfeldRect = AGlobals.SpielfeldRect;
            Rectangle RaumbodenRect = AGlobals.RaumbodenRect;
            // Both rectangles are shifted by minus the field's top-left, so drawing uses bitmap
            // coordinates with the field at (0,0). A field at (208,100) and a floor at (280,175)
            // become (0,0) and (72,75), with sizes unchanged.
            OffpointRoom.X = -AGlobals.SpielfeldRect.Left;
            OffpointRoom.Y = -AGlobals.SpielfeldRect.Top;
            SpielfeldRect.Offset(OffpointRoom);
            RaumbodenRect.Offset(OffpointRoom);

            // HatchStyle is passed by reference into the globals, so a hatch change made while
            // drawing persists for the next call.
            Hintergrund(SpielfeldRect, RaumbodenRect, AGlobals.Raumfaktor.Z, AGlobals.Raumgrafik, Farbwechsel,
                        AGlobals.Raumtiefe, ref AGlobals.HatchStyle);

            // The base bitmap is cleared to the project's back colour first, so a field that has
            // shrunk leaves no old pixels outside it; the background is then copied back at the
            // field's real client position.
            BGlobals.BitmapGrafik.Clear(BPrj.BackColor);
            BGlobals.BitmapGrafik.DrawImage(HintergrundBitmap, AGlobals.SpielfeldRect.X, AGlobals.SpielfeldRect.Y);
            // Invalidate queues a repaint of the panel rather than painting immediately.
            BGlobals.FormPanel.Invalidate();
        }
        catch (Exception ex)
        {
            // Drawing errors are logged and swallowed, so a caller such as Groessen carries on and
            // still sets Gr_Init when the background could not be built.
            BPrj.Ausnahmeprotokollierung(ex, false);
        }
        finally
        {
            BPrj.ThreadSynchroEnde();
        }
    }

    /// <summary>
    /// _Hintergrundgrafik
    /// </summary>
    /// <param name="RaumbodenRect"></param>
    /// <param name="SpielfeldRect"></param>
    /// <param name="Raumfaktor"></param>
    /// <param name="Raumgrafik"></param>
    /// <param name="Farbwechsel"></param>
    /// <param name="Raumtiefe"></param>
    /// <param name="HatchStyle"></param>
    private void Hintergrund(Rectangle SpielfeldRect, Rectangle RaumbodenRect,
        float Raumfaktor, int Raumgrafik, bool Farbwechsel, Point Raumtiefe, ref int HatchStyle)
    {
        // Style 4, and any call made before Raumgrafik has created the graphics object, fills the
        // whole bitmap with one plain colour and returns before the outline, so this style shows
        // no room lines.
        if (HintergrundGrafik == null || Raumgrafik == 4)
        {
            Raumgrafik = 4;

            if (Farbwechsel)
            {
                // Random opaque colour with each channel from 0 to 255; it is kept in
                // Hintergrundfarbe and reused by later calls without Farbwechsel.
                Hintergrundfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256),
                                                  BGlobals.rand.Next(256));
            }

            // The null-conditional call covers the case where the graphics object does not exist
            // yet; then nothing is drawn.
            HintergrundGrafik?.Clear(Hintergrundfarbe);

            return;
        }
        else if (Raumgrafik == 3)
        {
            // The desktop style keeps its screenshot in the public DesktopBitmap and DesktopGrafik
            // fields. The previous pair is released before a new one is made at the local field
            // size plus one pixel.
            if (DesktopBitmap != null)
            {
                DesktopBitmap.Dispose();
                DesktopBitmap = null;
            }
            if (DesktopGrafik != null)
            {
                DesktopGrafik.Dispose();
                DesktopGrafik = null;
            }

            DesktopBitmap = new Bitmap(SpielfeldRect.Width + 1, SpielfeldRect.Height + 1);
            DesktopGrafik = Graphics.FromImage(DesktopBitmap);

            // -----------------------------
            // Desktopkopie für hinter Form.
            BPrj.Visible = false;
            // The form is shown again in finally, also when the screen cannot be copied.
            try
            {
                // The pause gives the windows behind the hidden form time to repaint before the
                // screen is copied; without it, the copy could still show the form itself.
                System.Threading.Thread.Sleep(200);
                // The copy origin is the field's real client position from the globals, not the
                // shifted local rectangle. PointToScreen turns it into screen coordinates, and
                // only the field's area is copied into the bitmap at (0,0).
                Point DesktopOffpoint = new(AGlobals.SpielfeldRect.Left, AGlobals.SpielfeldRect.Top);
                Point Bildschirmpunkt;
                Bildschirmpunkt = BPrj.PointToScreen(DesktopOffpoint);
                DesktopGrafik.CopyFromScreen(Bildschirmpunkt, Point.Empty, SpielfeldRect.Size);
            }
            finally
            {
                BPrj.Visible = true;
            }
            // -----------------------------

            using (TextureBrush DesktopBoden = new(DesktopBitmap))
            {
                // A texture brush anchored at the bitmap origin lays the screenshot one to one
                // over the field, so the room looks see-through before the outlines are drawn on
                // top.
                HintergrundGrafik.FillRectangle(DesktopBoden, SpielfeldRect);
            }
        }
        else if (Raumgrafik == 2)
        {
            LinearGradient_Farbmuster(SpielfeldRect, RaumbodenRect, Raumfaktor, Farbwechsel);
        }
        else if (Raumgrafik == 1)
        {
            // Style 1 paints the coloured walls first and then lays the hatch over them; the hatch
            // has a transparent background, so it only works in this order.
            Raumfarben(SpielfeldRect, RaumbodenRect, Raumfaktor, Farbwechsel);
            Hatchmuster(SpielfeldRect, RaumbodenRect, Raumfaktor, Farbwechsel, ref HatchStyle);
        }
        else if (Raumgrafik == 0)
        {
            // Style 0 uses path gradients. Values outside 0 to 4 match no branch and leave only
            // the outlines below on the new bitmap.
            PathGradientmuster(SpielfeldRect, RaumbodenRect, Raumfaktor, Farbwechsel);
        }

        // Room outline: the outer field edge, the floor edge and four lines joining their corners,
        // which separate the four wall trapezoids.
        using (Pen BodenkantenPen = new(Color.Black, 1))
        {
            HintergrundGrafik.DrawRectangle(BodenkantenPen, SpielfeldRect);
            HintergrundGrafik.DrawRectangle(BodenkantenPen, RaumbodenRect);
            HintergrundGrafik.DrawLine(BodenkantenPen, SpielfeldRect.Left, SpielfeldRect.Top, RaumbodenRect.Left, RaumbodenRect.Top);
            HintergrundGrafik.DrawLine(BodenkantenPen, SpielfeldRect.Right, SpielfeldRect.Top, RaumbodenRect.Right, RaumbodenRect.Top);
            HintergrundGrafik.DrawLine(BodenkantenPen, SpielfeldRect.Left, SpielfeldRect.Bottom, RaumbodenRect.Left, RaumbodenRect.Bottom);
            HintergrundGrafik.DrawLine(BodenkantenPen, SpielfeldRect.Right, SpielfeldRect.Bottom, RaumbodenRect.Right, RaumbodenRect.Bottom);
        }
    }

    /// <summary>
    /// Farbmuster
    /// </summary>
    /// <param name="RaumbodenRect"></param>
    /// <param name="SpielfeldRect"></param>
    /// <param name="Raumfaktor"></param>
    /// <param name="Farbwechsel"></param>
    private void Raumfarben(Rectangle SpielfeldRect, Rectangle RaumbodenRect, float Raumfaktor, bool Farbwechsel)
    {
        // Points is reused for all four walls, and each wall changes only the two corners it does
        // not share with the previous one, so the order left, top, right, bottom must stay as it
        // is.
        Point[] Points = new Point[4];
        Point FPoint;
        Point SPoint;
        Color COL1;
        Color COL2;

        using SolidBrush BodenPinsel = new(Color.Blue);

        // Left wall: the field's left edge from bottom to top, joined to the floor's left edge.
        Points[0].X = SpielfeldRect.Left; Points[0].Y = SpielfeldRect.Bottom;
        Points[1].X = RaumbodenRect.Left; Points[1].Y = RaumbodenRect.Bottom;
        Points[2].X = RaumbodenRect.Left; Points[2].Y = RaumbodenRect.Top;
        Points[3].X = SpielfeldRect.Left; Points[3].Y = SpielfeldRect.Top;

        // The gradient runs horizontally across the left wall at half height, from x 0 to the
        // floor's left edge; x 0 is the field's left edge because the rectangle was shifted to the
        // origin.
        FPoint = new Point(0, SpielfeldRect.Height / 2);
        SPoint = new Point(RaumbodenRect.Left, FPoint.Y);

        // With Farbwechsel a new random colour is remembered in Farbe_Links; the right wall below
        // reuses it, so both side walls match.
        if (Farbwechsel)
        {
            COL2 = COL1 = Farbe_Links = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256),
                                                        BGlobals.rand.Next(256));
        }
        else
        {
            COL1 = COL2 = Farbe_Links;
        }

        // The outer edge colour is dimmed with factor 0.5 and the inner edge with the room depth,
        // so a larger Raumfaktor darkens the wall towards the floor.
        Diffuse_Reflexion(ref COL2, Raumfaktor);
        Diffuse_Reflexion(ref COL1, 0.5f);

        // A gradient brush needs two distinct points. They coincide only when the floor touches
        // the field edge, and then the wall has no area and is skipped.
        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Links = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Links, Points);
        }

        // Top wall: only corners 0 and 1 change; corners 2 and 3 (floor top-left and field
        // top-left) are kept from the left wall.
        Points[0].X = SpielfeldRect.Right; Points[0].Y = SpielfeldRect.Top;
        Points[1].X = RaumbodenRect.Right; Points[1].Y = RaumbodenRect.Top;

        FPoint = new Point(SpielfeldRect.Width / 2, 0);
        SPoint = new Point(FPoint.X, RaumbodenRect.Top);

        if (Farbwechsel)
        {
            COL2 = COL1 = Farbe_Oben = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256),
                                                        BGlobals.rand.Next(256));
        }
        else
        {
            COL1 = COL2 = Farbe_Oben;
        }

        Diffuse_Reflexion(ref COL2, Raumfaktor);
        Diffuse_Reflexion(ref COL1, 0.5f);

        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Oben = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Oben, Points);
        }

        // Right wall: corners 2 and 3 change; corners 0 and 1 (field and floor top-right) come
        // from the top wall.
        Points[2].X = RaumbodenRect.Right; Points[2].Y = RaumbodenRect.Bottom;
        Points[3].X = SpielfeldRect.Right; Points[3].Y = SpielfeldRect.Bottom;

        FPoint = new Point(SpielfeldRect.Width, SpielfeldRect.Height / 2);
        SPoint = new Point(RaumbodenRect.Right, FPoint.Y);

        // Both branches take Farbe_Links, so in this method the right wall always matches the left
        // one.
        if (Farbwechsel)
        {
            COL2 = COL1 = Farbe_Links;
        }
        else
        {
            COL2 = COL1 = Farbe_Links;
        }

        Diffuse_Reflexion(ref COL2, Raumfaktor);
        Diffuse_Reflexion(ref COL1, 0.5f);

        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Rechts = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Rechts, Points);
        }

        // Bottom wall: corners 0 and 1 become the left-bottom pair, while corners 2 and 3 stay at
        // the right-bottom pair from the right wall.
        Points[0].X = SpielfeldRect.Left; Points[0].Y = SpielfeldRect.Bottom;
        Points[1].X = RaumbodenRect.Left; Points[1].Y = RaumbodenRect.Bottom;

        FPoint = new Point(SpielfeldRect.Width / 2, SpielfeldRect.Height);
        SPoint = new Point(FPoint.X, RaumbodenRect.Bottom);

        if (Farbwechsel)
        {
            COL2 = COL1 = Farbe_Unten = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256),
                                                        BGlobals.rand.Next(256));
        }
        else
        {
            COL1 = COL2 = Farbe_Unten;
        }

        Diffuse_Reflexion(ref COL2, Raumfaktor);
        Diffuse_Reflexion(ref COL1, 0.5f);

        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Unten = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Unten, Points);
        }

        // The floor is always lime, dimmed by depth, and is drawn last so it covers any wall
        // pixels along its edge.
        COL2 = Color.Lime;
        Diffuse_Reflexion(ref COL2, Raumfaktor);
        BodenPinsel.Color = COL2;
        HintergrundGrafik.FillRectangle(BodenPinsel, RaumbodenRect);
    }

    /// <summary>
    /// Hatchmuster
    /// </summary>
    /// <param name="RaumbodenRect"></param>
    /// <param name="SpielfeldRect"></param>
    /// <param name="Raumfaktor"></param>
    /// <param name="Musterwechsel"></param>
    /// <param name="HatchStyle"></param>
    private void Hatchmuster(Rectangle SpielfeldRect, Rectangle RaumbodenRect, float Raumfaktor,
                             bool Musterwechsel, ref int HatchStyle)
    {
        // Points is refilled per wall in the order left, top, right, reusing the corners shared
        // with the previous wall.
        Point[] Points = new Point[4];

        // A stored style outside 6 to 52 is reset to 6 before the cast, so the value handed to the
        // HatchBrush always lies in 6 to 52.
        if (HatchStyle < 6 || HatchStyle > 52)
        {
            HatchStyle = 6;
        }

        Points[0].X = 0; Points[0].Y = SpielfeldRect.Height;
        Points[1].X = RaumbodenRect.Left; Points[1].Y = RaumbodenRect.Bottom;
        Points[2].X = RaumbodenRect.Left; Points[2].Y = RaumbodenRect.Top;
        Points[3].X = 0; Points[3].Y = 0;

        // White dimmed by depth is the line colour, and the background is Color.Empty, which is
        // fully transparent, so the walls painted by Raumfarben show between the hatch lines.
        Color COL = Color.White;
        Diffuse_Reflexion(ref COL, Raumfaktor);
        using (HatchBrush HatchBrush_Waende = new((HatchStyle)HatchStyle, COL, Color.Empty))
        {
            HintergrundGrafik.FillPolygon(HatchBrush_Waende, Points);

            // Top wall, then right wall; the bottom wall is not hatched and keeps only its
            // gradient.
            Points[0].X = SpielfeldRect.Width; Points[0].Y = 0;
            Points[1].X = RaumbodenRect.Right; Points[1].Y = RaumbodenRect.Top;
            HintergrundGrafik.FillPolygon(HatchBrush_Waende, Points);

            Points[2].X = RaumbodenRect.Right; Points[2].Y = RaumbodenRect.Bottom;
            Points[3].X = SpielfeldRect.Width; Points[3].Y = SpielfeldRect.Height;
            HintergrundGrafik.FillPolygon(HatchBrush_Waende, Points);
        }

        // With Musterwechsel the style advances by one per redraw and wraps back to 6. The
        // increment runs only when Musterwechsel is true, so 52 becomes 53 and is then reset to 6.
        if (Musterwechsel && ++HatchStyle > 52)
        {
            HatchStyle = 6;
        }
    }

    /// <summary>
    /// Farbmuster
    /// </summary>
    /// <param name="RaumbodenRect"></param>
    /// <param name="SpielfeldRect"></param>
    /// <param name="Raumfaktor"></param>
    /// <param name="Farbwechsel"></param>
    private void LinearGradient_Farbmuster(Rectangle SpielfeldRect, Rectangle RaumbodenRect,
                                           float Raumfaktor, bool Farbwechsel)
    {
        // Fills the same wall trapezoids as Raumfarben, but takes colours from the shared
        // SurroundColor palette: the left and right walls run from entry 0 to 1, the top wall from
        // 1 to 2 and the bottom wall from 2 to 3.
        Point[] Points = new Point[4];

        // New random entries replace the stored ones and stay in the field for later redraws, and
        // for the path gradient style, which reads the same palette.
        if (Farbwechsel)
        {
            SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
        }

        Points[0].X = 0; Points[0].Y = SpielfeldRect.Height;
        Points[1].X = RaumbodenRect.Left; Points[1].Y = RaumbodenRect.Bottom;
        Points[2].X = RaumbodenRect.Left; Points[2].Y = RaumbodenRect.Top;
        Points[3].X = 0; Points[3].Y = 0;

        Point FPoint = new(0, SpielfeldRect.Height / 2);
        Point SPoint = new(RaumbodenRect.Left, FPoint.Y);
        Color COL1 = SurroundColor[0];
        Color COL2 = SurroundColor[1];
        // Outer edges are dimmed with 0.5 and inner edges with the depth; the locals are copies,
        // so the palette itself is not darkened.
        Diffuse_Reflexion(ref COL1, 0.5f);
        Diffuse_Reflexion(ref COL2, Raumfaktor);
        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Links = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Links, Points);
        }

        // Top wall reuses corners 2 and 3 of the left wall.
        Points[0].X = SpielfeldRect.Width; Points[0].Y = 0;
        Points[1].X = RaumbodenRect.Right; Points[1].Y = RaumbodenRect.Top;

        FPoint = new Point(SpielfeldRect.Width / 2, 0);
        SPoint = new Point(FPoint.X, RaumbodenRect.Top);
        COL1 = SurroundColor[1];
        COL2 = SurroundColor[2];
        Diffuse_Reflexion(ref COL1, 0.5f);
        Diffuse_Reflexion(ref COL2, Raumfaktor);
        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Oben = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Oben, Points);
        }

        // Right wall reuses corners 0 and 1 of the top wall.
        Points[2].X = RaumbodenRect.Right; Points[2].Y = RaumbodenRect.Bottom;
        Points[3].X = SpielfeldRect.Width; Points[3].Y = SpielfeldRect.Height;

        FPoint = new Point(SpielfeldRect.Width, SpielfeldRect.Height / 2);
        SPoint = new Point(RaumbodenRect.Right, FPoint.Y);
        COL1 = SurroundColor[0];
        COL2 = SurroundColor[1];
        Diffuse_Reflexion(ref COL1, 0.5f);
        Diffuse_Reflexion(ref COL2, Raumfaktor);
        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Rechts = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Rechts, Points);
        }

        // Bottom wall reuses corners 2 and 3 of the right wall.
        Points[0].X = 0; Points[0].Y = SpielfeldRect.Height;
        Points[1].X = RaumbodenRect.Left; Points[1].Y = RaumbodenRect.Bottom;

        FPoint = new Point(SpielfeldRect.Width / 2, SpielfeldRect.Height);
        SPoint = new Point(FPoint.X, RaumbodenRect.Bottom);
        COL1 = SurroundColor[2];
        COL2 = SurroundColor[3];
        Diffuse_Reflexion(ref COL1, 0.5f);
        Diffuse_Reflexion(ref COL2, Raumfaktor);
        if (FPoint != SPoint)
        {
            using LinearGradientBrush LinearGradientBrush_Unten = new(FPoint, SPoint, COL1, COL2);
            HintergrundGrafik.FillPolygon(LinearGradientBrush_Unten, Points);
        }

        // Floor pattern: a 120 px horizontal gradient from x 20 to 140, fixed rather than tied to
        // the floor's position, repeated across the floor. TileFlipXY mirrors every repeat, so
        // neighbouring tiles meet in the same colour.
        Point P1 = new(20, 110), P2 = new(140, 110);
        // The blend stops at 0, 0.4, 0.6 and 1 carry the four palette colours in order; a
        // ColorBlend needs as many positions as colours, starting at 0 and ending at 1.
        float[] Pos = new float[4] { 0f, 0.4f, GRAFIKFAKTOR, 1f };
        // Clone copies the Color values, so dimming by reference changes only this array and the
        // palette stays at full brightness for the next redraw.
        Color[] ColorLinear = (Color[])SurroundColor.Clone();
        Diffuse_Reflexion(ref ColorLinear[0], Raumfaktor);
        Diffuse_Reflexion(ref ColorLinear[1], Raumfaktor);
        Diffuse_Reflexion(ref ColorLinear[2], Raumfaktor);
        Diffuse_Reflexion(ref ColorLinear[3], Raumfaktor);
        ColorBlend ColorBlend = new()
        {
            Colors = ColorLinear,
            Positions = Pos
        };
        using (LinearGradientBrush LinearGradientBrush = new(P1, P2, ColorLinear[0], ColorLinear[1]))
        {
            // The interpolation colours replace the two end colours given to the constructor.
            LinearGradientBrush.InterpolationColors = ColorBlend;
            LinearGradientBrush.WrapMode = WrapMode.TileFlipXY;
            HintergrundGrafik.FillRectangle(LinearGradientBrush, RaumbodenRect);
        }
    }

    /// <summary>
    /// Farbmuster
    /// </summary>
    /// <param name="RaumbodenRect"></param>
    /// <param name="SpielfeldRect"></param>
    /// <param name="Raumfaktor"></param>
    /// <param name="Farbwechsel"></param>
    private void PathGradientmuster(Rectangle SpielfeldRect, Rectangle RaumbodenRect,
                                    float Raumfaktor, bool Farbwechsel)
    {
        try
        {
            // Five random colours are drawn: the four palette entries and the centre colour used
            // by the side walls and the floor.
            if (Farbwechsel)
            {
                SurroundColor[0] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
                SurroundColor[1] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
                SurroundColor[2] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
                SurroundColor[3] = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
                Zentralfarbe = Color.FromArgb(BGlobals.rand.Next(256), BGlobals.rand.Next(256), BGlobals.rand.Next(256));
            }

            // Unten
            Plg_Points[0].X = 0;
            // Plg_Points is a field reused for every shape, and each block sets all four corners
            // before use.
            Plg_Points[0].Y = SpielfeldRect.Height;
            Plg_Points[1].X = RaumbodenRect.Left;
            Plg_Points[1].Y = RaumbodenRect.Bottom;
            Plg_Points[2].X = RaumbodenRect.Right;
            Plg_Points[2].Y = RaumbodenRect.Bottom;
            Plg_Points[3].X = SpielfeldRect.Width;
            Plg_Points[3].Y = SpielfeldRect.Height;

            // The slanted edges have zero width when the floor touches the field's side, as with
            // Raumfaktor.Z of 0; such a collapsed wall is skipped.
            if (Plg_Points[0].X != Plg_Points[1].X && Plg_Points[2].X != Plg_Points[3].X)
            {
                using PathGradientBrush PinselUnten = new(Plg_Points, WrapMode.Clamp);
                // Only entries 1 to 3 are dimmed. Entry 0 sits at blend position 0, which for a
                // path gradient is the polygon's boundary, so the rim keeps the full first palette
                // colour while the interior darkens towards position 1 at the centre.
                Color[] ColorsUnten = (Color[])SurroundColor.Clone();
                Diffuse_Reflexion(ref ColorsUnten[1], Raumfaktor);
                Diffuse_Reflexion(ref ColorsUnten[2], Raumfaktor);
                Diffuse_Reflexion(ref ColorsUnten[3], Raumfaktor);
                ColorBlend ColorBlend = new()
                {
                    Colors = ColorsUnten
                };
                float[] Pos = new float[4] { 0f, 0.3f, GRAFIKFAKTOR, 1f };
                ColorBlend.Positions = Pos;
                PinselUnten.InterpolationColors = ColorBlend;
                HintergrundGrafik.FillPolygon(PinselUnten, Plg_Points);
            }

            // Oben
            Plg_Points[0].X = SpielfeldRect.Width; Plg_Points[0].Y = 0;
            Plg_Points[1].X = RaumbodenRect.Right; Plg_Points[1].Y = RaumbodenRect.Top;
            Plg_Points[2].X = RaumbodenRect.Left; Plg_Points[2].Y = RaumbodenRect.Top;
            Plg_Points[3].X = 0; Plg_Points[3].Y = 0;

            // The top wall is checked on Y because its slanted edges run from y 0 down to the
            // floor's top.
            if (Plg_Points[0].Y != Plg_Points[1].Y && Plg_Points[2].Y != Plg_Points[3].Y)
            {
                using PathGradientBrush PinselOben = new(Plg_Points, WrapMode.TileFlipXY);
                Color ColorOben = SurroundColor[0];
                Diffuse_Reflexion(ref ColorOben, Raumfaktor);
                // The centre colour is palette entry 0 dimmed by depth; the four surround colours
                // are assigned one per path point, undimmed.
                PinselOben.CenterColor = ColorOben;
                Color[] ColorsOben = (Color[])SurroundColor.Clone();
                PinselOben.SurroundColors = ColorsOben;
                // Triangular blend with focus 0.4 and scale 0.6: the centre colour peaks at 60 %
                // strength, 0.4 of the way from the boundary to the centre.
                PinselOben.SetBlendTriangularShape(0.4f, GRAFIKFAKTOR);
                HintergrundGrafik.FillPolygon(PinselOben, Plg_Points);
            }

            // Left wall: field left edge to floor left edge, top to bottom.
            Plg_Points[0].X = 0; Plg_Points[0].Y = 0;       // Links
            Plg_Points[1].X = RaumbodenRect.Left; Plg_Points[1].Y = RaumbodenRect.Top;
            Plg_Points[2].X = RaumbodenRect.Left; Plg_Points[2].Y = RaumbodenRect.Bottom;
            Plg_Points[3].X = 0; Plg_Points[3].Y = SpielfeldRect.Height;

            if (Plg_Points[0].X != Plg_Points[1].X && Plg_Points[2].X != Plg_Points[3].X)
            {
                using PathGradientBrush PinselLinks = new(Plg_Points, WrapMode.Clamp);
                // Both side walls use the separate centre colour Zentralfarbe dimmed by depth,
                // instead of a palette entry.
                Color ColorMitte = Zentralfarbe;
                Diffuse_Reflexion(ref ColorMitte, Raumfaktor);
                PinselLinks.CenterColor = ColorMitte;
                Color[] ColorsLinks = (Color[])SurroundColor.Clone();
                PinselLinks.SurroundColors = ColorsLinks;
                // Focus and scale of 0.5 put the peak halfway in, with half of the centre colour
                // mixed in there.
                PinselLinks.SetBlendTriangularShape(0.5f, 0.5f);
                HintergrundGrafik.FillPolygon(PinselLinks, Plg_Points);
            }

            // Right wall mirrors the left one on the floor's right edge.
            Plg_Points[0].X = SpielfeldRect.Width; Plg_Points[0].Y = 0;         // Rechts
            Plg_Points[1].X = RaumbodenRect.Right; Plg_Points[1].Y = RaumbodenRect.Top;
            Plg_Points[2].X = RaumbodenRect.Right; Plg_Points[2].Y = RaumbodenRect.Bottom;
            Plg_Points[3].X = SpielfeldRect.Width; Plg_Points[3].Y = SpielfeldRect.Height;

            if (Plg_Points[0].X != Plg_Points[1].X && Plg_Points[2].X != Plg_Points[3].X)
            {
                using PathGradientBrush PinselRechts = new(Plg_Points, WrapMode.Clamp);
                Color ColorMitte = Zentralfarbe;
                Diffuse_Reflexion(ref ColorMitte, Raumfaktor);
                PinselRechts.CenterColor = ColorMitte;
                Color[] ColorsRechts = (Color[])SurroundColor.Clone();
                PinselRechts.SurroundColors = ColorsRechts;
                PinselRechts.SetBlendTriangularShape(0.5f, 0.5f);
                HintergrundGrafik.FillPolygon(PinselRechts, Plg_Points);
            }

            Plg_Points[0].X = RaumbodenRect.Left; Plg_Points[0].Y = RaumbodenRect.Top;      // Innenboden
            Plg_Points[1].X = RaumbodenRect.Right; Plg_Points[1].Y = RaumbodenRect.Top;
            Plg_Points[2].X = RaumbodenRect.Right; Plg_Points[2].Y = RaumbodenRect.Bottom;
            Plg_Points[3].X = RaumbodenRect.Left; Plg_Points[3].Y = RaumbodenRect.Bottom;

            // The floor is drawn without a size check and last, over the inner edges of the walls.
            using (PathGradientBrush PinselBoden = new(Plg_Points, WrapMode.Clamp))
            {
                Color ColorMitte = Zentralfarbe;
                Diffuse_Reflexion(ref ColorMitte, Raumfaktor);
                PinselBoden.CenterColor = ColorMitte;
                // The centre point is given in the same bitmap coordinates as the path points, so
                // it is the middle of the floor rectangle.
                PinselBoden.CenterPoint = new Point(RaumbodenRect.Left + RaumbodenRect.Width / 2, RaumbodenRect.Top + RaumbodenRect.Height / 2);
                Color[] ColorsBoden = (Color[])SurroundColor.Clone();
                PinselBoden.SurroundColors = ColorsBoden;
                PinselBoden.SetBlendTriangularShape(0.5f, 0.5f);
                HintergrundGrafik.FillPolygon(PinselBoden, Plg_Points);
            }
        }
        catch (Exception ex)
        {
            // Errors are logged with the flag true, unlike the false used in Raumgrafik. The
            // exception does not reach Hintergrund, so the outlines are still drawn and the bitmap
            // is still composited.
            BPrj.Ausnahmeprotokollierung(ex, true);
        }
    }

    /// <summary>
    /// Color change Diffuse Reflexion
    /// </summary>
    /// <param name="Farbwert"></param>
    /// <param name="Raumfaktor"></param>
    public void Diffuse_Reflexion(ref Color Farbwert, float Raumfaktor)
    {
        // Darkens a colour by dividing each channel by 1 + 0.1 k + 0.03 k², where k is the given
        // factor times 100 / Umgebungslichtwert. With light 100 and k = 1 the divisor is 1.13, so
        // 255 becomes 225.
        int FR = Farbwert.R;
        int FG = Farbwert.G;
        int FB = Farbwert.B;

        // Zero ambient light would divide by zero, so a huge factor is used instead, which turns
        // every channel into 0, i.e. black.
        if (AGlobals.Umgebungslichtwert != 0)
        {
            Raumfaktor *= (100f / AGlobals.Umgebungslichtwert);
        }
        else
        {
            Raumfaktor = 1000000f;
        }

        float A1 = 1f;
        float A2 = 0.1f;
        float A3 = 0.03f;
        float Reflexionsvermoegen = A1 + (A2 * Raumfaktor) + (A3 * Raumfaktor * Raumfaktor);

        // For negative factors the quadratic dips below 1, down to about 0.917 near k = -1.67.
        // That would push a channel above 255 and make FromArgb throw, so clamping to 1 keeps
        // every result at or below the input.
        if (Reflexionsvermoegen < 1f)
        {
            Reflexionsvermoegen = 1f;
        }

        // Integer truncation: at light 100, k = 0.5 gives a divisor of 1.0575, and 200 / 1.0575
        // truncates to 189.
        FR = (int)(FR / Reflexionsvermoegen);
        FG = (int)(FG / Reflexionsvermoegen);
        FB = (int)(FB / Reflexionsvermoegen);

        // The three-argument FromArgb sets alpha to 255, so any transparency in the input colour
        // is dropped.
        Farbwert = Color.FromArgb(FR, FG, FB);
    }

    #endregion
}
