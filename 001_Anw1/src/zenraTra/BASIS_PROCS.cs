/*
 * Keeps two scroll-bar models held in BASIS_GLOBALS, VSProps and HSProps, matched to how a
 * bitmap's size compares with the panel's drawing area, and turns scroll events into new offsets.
 * Rollbalkenverw sets visibility and ranges, and VertRollbalken and HorzRollbalken clamp each move
 * into the range it last set, then invalidate the panel so it repaints. All state is shared
 * through the BASIS_GLOBALS object given to the constructor.
 */
using System;
using System.Windows.Forms;

namespace zenraTra
{
    [CLSCompliant(true)]
    public class BASIS_PROCS
    {
        private readonly BASISPROJEKT BPrj;
        private readonly BASIS_GLOBALS BGlobals;
        /// <summary>
        /// BPrj is read from the globals once here, so BGlobals.BPrj must already be set; a later
        /// replacement of it is not seen by this instance.
        /// </summary>
        public BASIS_PROCS(BASIS_GLOBALS BasisGlobals)
        {
            BGlobals = BasisGlobals;
            BPrj = BGlobals.BPrj;
        }
        public void Rollbalkenverw()
        {
            // When called off the UI thread, the call is queued on the panel's thread with
            // BeginInvoke and returns at once, so the layout is applied later, not before this
            // call returns.
            if (BGlobals.FormPanel.InvokeRequired)
            {
                RollbalkenverwDelegate RollbalkenverwDel = new(Rollbalkenverw);
                BGlobals.FormPanel.BeginInvoke(RollbalkenverwDel);
                return;
            }

            try
            {
                // The vertical bar is hidden when the bitmap fits in height, or when Image_Anzeige
                // is set while Originalgroesse is not; its value is reset to Minimum so no old
                // offset stays in effect.
                if ((BGlobals.BasisBitmap.Height <= BGlobals.GDIPlusClientSize.Height) || (BPrj.Image_Anzeige && !BGlobals.Originalgroesse))
                {
                    BGlobals.FormPanel.VerticalScroll.Visible = false;
                    BGlobals.VSProps.Visible = false;
                    BGlobals.VSProps.Value = BGlobals.VSProps.Minimum;
                }
                else
                {
                    BGlobals.FormPanel.VerticalScroll.Visible = true;
                    BGlobals.VSProps.Visible = true;
                    BGlobals.VSProps.Minimum = 0;
                    // In this branch the bitmap is taller than the client area, so the difference
                    // is positive: a 1000 pixel bitmap in a 600 pixel area gives Maximum 400.
                    BGlobals.VSProps.Maximum = Math.Min(BGlobals.BasisBitmap.Height - BGlobals.GDIPlusClientSize.Height, BGlobals.BasisBitmap.Height);
                    BGlobals.VSProps.SmallChange = 1;
                    // The handlers below do not use LargeChange; page steps move by half the
                    // client size instead.
                    BGlobals.VSProps.LargeChange = 10;
                    BGlobals.VSProps.Enabled = true;
                }
                if ((BGlobals.BasisBitmap.Width <= BGlobals.GDIPlusClientSize.Width) || (BPrj.Image_Anzeige && !BGlobals.Originalgroesse))
                {
                    BGlobals.FormPanel.HorizontalScroll.Visible = false;
                    BGlobals.HSProps.Visible = false;
                    BGlobals.HSProps.Value = BGlobals.HSProps.Minimum;
                }
                else
                {
                    BGlobals.FormPanel.HorizontalScroll.Visible = true;
                    BGlobals.HSProps.Visible = true;
                    BGlobals.HSProps.Minimum = 0;
                    BGlobals.HSProps.Maximum = Math.Min(BGlobals.BasisBitmap.Width - BGlobals.GDIPlusClientSize.Width, BGlobals.BasisBitmap.Width);
                    BGlobals.HSProps.SmallChange = 1;
                    BGlobals.HSProps.LargeChange = 10;
                    BGlobals.HSProps.Enabled = true;
                }
            }
            catch (Exception Ex)
            {
                // Any failure is logged with a message box rather than passed to the caller.
                BPrj.Ausnahmeprotokollierung(Ex, Messagebox: true);
            }
        }
        public void VertRollbalken(ScrollEventArgs sea)
        {
            int currval = BGlobals.VSProps.Value;
            int newval = currval;
            switch (sea.Type)
            {
                // Any event type not listed, such as EndScroll, leaves the value unchanged and
                // skips the repaint.
                default:
                    return;
                case ScrollEventType.SmallDecrement:
                    newval -= BGlobals.VSProps.SmallChange;
                    break;
                case ScrollEventType.SmallIncrement:
                    newval += BGlobals.VSProps.SmallChange;
                    break;
                case ScrollEventType.LargeDecrement:
                    // A page step moves half the visible height: with a 600 pixel client area the
                    // offset drops by 300.
                    newval -= BGlobals.GDIPlusClientSize.Height / 2;
                    break;
                case ScrollEventType.LargeIncrement:
                    newval += BGlobals.GDIPlusClientSize.Height / 2;
                    break;
                case ScrollEventType.ThumbPosition:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.ThumbTrack:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.First:
                    newval = BGlobals.VSProps.Minimum;
                    break;
                case ScrollEventType.Last:
                    newval = BGlobals.VSProps.Maximum;
                    break;
            }
            // Clamping keeps the offset in range: value 100 minus a 300 pixel page step gives
            // -200, which becomes Minimum 0.
            if (newval < BGlobals.VSProps.Minimum)
            {
                newval = BGlobals.VSProps.Minimum;
            }
            if (newval > BGlobals.VSProps.Maximum)
            {
                newval = BGlobals.VSProps.Maximum;
            }
            // The panel is invalidated only when the offset really changed, so repeated events at
            // a limit cause no repaint.
            if (newval != currval)
            {
                BGlobals.VSProps.Value = newval;
                BGlobals.FormPanel.Invalidate();
            }
        }
        /// <summary>
        /// Same steps as VertRollbalken, but using HSProps and the client width.
        /// </summary>
        public void HorzRollbalken(ScrollEventArgs sea)
        {
            int currval = BGlobals.HSProps.Value;
            int newval = currval;
            switch (sea.Type)
            {
                default:
                    return;
                case ScrollEventType.SmallDecrement:
                    newval -= BGlobals.HSProps.SmallChange;
                    break;
                case ScrollEventType.SmallIncrement:
                    newval += BGlobals.HSProps.SmallChange;
                    break;
                case ScrollEventType.LargeDecrement:
                    // With an 800 pixel wide client area a page step moves 400.
                    newval -= BGlobals.GDIPlusClientSize.Width / 2;
                    break;
                case ScrollEventType.LargeIncrement:
                    newval += BGlobals.GDIPlusClientSize.Width / 2;
                    break;
                case ScrollEventType.ThumbPosition:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.ThumbTrack:
                    newval = sea.NewValue;
                    break;
                case ScrollEventType.First:
                    newval = BGlobals.HSProps.Minimum;
                    break;
                case ScrollEventType.Last:
                    newval = BGlobals.HSProps.Maximum;
                    break;
            }
            // Same clamping into the range that Rollbalkenverw set for the horizontal bar.
            if (newval < BGlobals.HSProps.Minimum)
            {
                newval = BGlobals.HSProps.Minimum;
            }
            if (newval > BGlobals.HSProps.Maximum)
            {
                newval = BGlobals.HSProps.Maximum;
            }
            if (newval != currval)
            {
                BGlobals.HSProps.Value = newval;
                BGlobals.FormPanel.Invalidate();
            }
        }
        /// <summary>
        /// Lets Rollbalkenverw pass itself to BeginInvoke when it has to move onto the UI thread.
        /// </summary>
        private delegate void RollbalkenverwDelegate();
    }
}
