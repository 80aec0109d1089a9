/*
 * Extends the rich text box so that a range of its text can be drawn onto a Graphics and sized,
 * piece by piece. On Windows NT it switches the control to the newer rich edit window class and
 * renders through EM_FORMATRANGE. It first learns how many characters fit the layout area, then
 * searches for the smallest bottom edge that still fits them. Elsewhere it falls back to measuring
 * and drawing plain text. Both paths return the index of the first character not drawn, so the
 * caller can start the next piece there.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Eden.Src.Gui.Controls
{
    public class RichTextBoxD : RichTextBox
    {
        /// <summary>
        /// The field order of these structs must match the native RECT, CHARRANGE and FORMATRANGE
        /// layouts, because they are marshalled as they stand.
        /// </summary>
        private static class SafeNativeMethods
        {
            public const int WM_USER = 0x0400;
            public const int EM_FORMATRANGE = WM_USER + 65;

            public const int WS_EX_TRANSPARENT = 0x00000020;

            [DllImport("USER32.dll")]
            public static extern IntPtr SendMessage(
                IntPtr hWnd,
                int msg,
                IntPtr wp,
                IntPtr lp);

            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr LoadLibrary(
              string lpFileName);

            public struct CHARRANGE
            {
                public int cpMin;
                public int cpMax;
            }

            public struct FORMATRANGE
            {
                public IntPtr hdc;
                public IntPtr hdcTarget;
                public RECT rc;
                public RECT rcPage;
                public CHARRANGE chrg;
            }

            public struct RECT
            {
                public int Left;
                public int Top;
                public int Right;
                public int Bottom;
            }
        }

        /// <summary>
        /// Twips per hundredth of an inch (1440 twips per inch). EM_FORMATRANGE works in twips, so
        /// layout values are multiplied by this and results are divided by it.
        /// </summary>
        const double anInch = 14.4D;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams createParams = base.CreateParams;
                // Loading msftedit.dll makes the RICHEDIT50W class available; if it can't be
                // loaded, the base class name is kept.
                if (Environment.OSVersion.Platform == PlatformID.Win32NT && SafeNativeMethods.LoadLibrary("msftedit.dll") != IntPtr.Zero)
                {
                    createParams.ExStyle |= SafeNativeMethods.WS_EX_TRANSPARENT;
                    createParams.ClassName = "RICHEDIT50W";
                }
                return createParams;
            }
        }

        public int rtfImage(int charFrom, int charTo, Graphics gr, Rectangle layoutArea, out int h0, out int w0)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return PlainTextImage(charFrom, charTo, gr, layoutArea, out h0, out w0);
            SafeNativeMethods.RECT rectToMeasure;
            // Example: a layout bottom of 1000 hundredths of an inch becomes 14400 twips.
            rectToMeasure.Top = (int)(layoutArea.Top * anInch);
            rectToMeasure.Bottom = (int)(layoutArea.Bottom * anInch);
            rectToMeasure.Left = (int)(layoutArea.Left * anInch);
            rectToMeasure.Right = (int)(layoutArea.Right * anInch);
            IntPtr hdc = gr.GetHdc();

            SafeNativeMethods.FORMATRANGE fmtRange = new SafeNativeMethods.FORMATRANGE();
            // The caller passes an exclusive end, which matches the control's range.
            fmtRange.chrg.cpMax = charTo;
            fmtRange.chrg.cpMin = charFrom;
            fmtRange.hdc = hdc;
            fmtRange.hdcTarget = hdc;
            fmtRange.rc = rectToMeasure;
            fmtRange.rcPage = rectToMeasure;

            IntPtr res = IntPtr.Zero;
            IntPtr lres = IntPtr.Zero;
            // A nonzero wParam makes the control render the text, not only measure it.
            IntPtr wpar = new IntPtr(1);
            IntPtr lpar = IntPtr.Zero;

            // The struct is copied to unmanaged memory for the message and freed right after. The
            // result is the index of the first character that didn't fit the full rectangle.
            lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
            Marshal.StructureToPtr(fmtRange, lpar, false);
            res = SafeNativeMethods.SendMessage(this.Handle, SafeNativeMethods.EM_FORMATRANGE, wpar, lpar);
            Marshal.FreeCoTaskMem(lpar);

            int needed = res.ToInt32();

            float gf = 0.618f;
            float gf0 = 0.382f;

            // b3 is the span still searched, and b2 and b1 are its 0.618 and 0.382 parts. h0 is
            // the highest bottom found so far that fits fewer characters than needed.
            int b3 = rectToMeasure.Bottom;
            int b2 = b3; int b1 = b3;
            h0 = 0;

            for (int i = 0; i < 10; i++)
            {
                // Example with a 1000-twip bottom: the first try at 1000 fits all characters, so
                // b2 becomes 618. If the try at 618 fits fewer, h0 becomes 618 and the next try is
                // 618+236=854.
                fmtRange.rc.Bottom = h0 + b2;
                lpar = Marshal.AllocCoTaskMem(Marshal.SizeOf(fmtRange));
                Marshal.StructureToPtr(fmtRange, lpar, false);
                res = SafeNativeMethods.SendMessage(this.Handle, SafeNativeMethods.EM_FORMATRANGE, wpar, lpar);
                Marshal.FreeCoTaskMem(lpar);
                if (res.ToInt32() < needed)
                {
                    h0 = h0 + b2;
                    b3 = b1;
                }
                else
                {
                    b3 = b2;
                }
                b2 = (int)(b3 * gf);
                b1 = (int)(b3 * gf0);
                // The search ends once the step is below one hundredth of an inch, or after ten
                // tries.
                if (b2 < anInch)
                    break;
            }
            fmtRange.rc.Bottom = h0;

            // h0 starts at 0, so it is a bottom coordinate on the same origin as layoutArea, not a
            // distance from layoutArea.Top.
            h0 = (int)(h0 / anInch);

            w0 = rectToMeasure.Right;
            w0 = (int)(w0 / anInch);

            // A null lParam makes the control free its cached formatting data. The DC is released
            // only afterwards, because GetHdc holds the Graphics until ReleaseHdc.
            SafeNativeMethods.SendMessage(this.Handle, SafeNativeMethods.EM_FORMATRANGE, IntPtr.Zero, IntPtr.Zero);

            gr.ReleaseHdc(hdc);

            return needed;
        }

        /// <summary>
        /// Where the rich edit control's EM_FORMATRANGE is not had (outside Windows): draws the
        /// plain text of the range with the control's font, as much as fits layoutArea, and gives
        /// the same results (first character not drawn, height and width used).
        /// </summary>
        private int PlainTextImage(int charFrom, int charTo, Graphics gr, Rectangle layoutArea, out int h0, out int w0)
        {
            string text = Text ?? string.Empty;
            // Out-of-range indexes are clamped. Example: with 10 characters and charFrom 12, both
            // ends become 10 and nothing is drawn.
            charFrom = Math.Max(0, Math.Min(charFrom, text.Length));
            charTo = Math.Max(charFrom, Math.Min(charTo, text.Length));
            var rest = text.Substring(charFrom, charTo - charFrom);
            var size = new SizeF(layoutArea.Width, layoutArea.Height);
            var format = new StringFormat(StringFormat.GenericTypographic) { Trimming = StringTrimming.Word };
            // chars counts the characters that fit within size under word trimming, and only those
            // are drawn.
            var used = gr.MeasureString(rest, Font, size, format, out int chars, out _);
            using (var brush = new SolidBrush(ForeColor))
                gr.DrawString(rest.Substring(0, chars), Font, brush, layoutArea, format);
            h0 = (int)Math.Ceiling(used.Height);
            w0 = layoutArea.Right;
            return charFrom + chars;
        }
    }
}
