/*
 * Sets the mouse cursor from a numeric code and, in the longer overload, shows or hides a balloon
 * tip through DalvofenBuilder. Both overloads use the same code table: 0 to 27 select a standard
 * WinForms cursor, and any other value, negative ones included, falls back to the default cursor.
 * The four-argument form then shows the tip when text is non-empty, with an icon chosen by a
 * second code, and hides the tip otherwise. The one-argument form changes only the cursor and
 * leaves any tip as it was.
 */
using Eden.Src.Gui;
using System.Windows.Forms;

namespace Eden.Src.Utils
{
    public static class ToolTipHelper
    {
        /// <summary>
        /// title and icon are read only when text is non-empty; otherwise only the cursor code and
        /// the hide call matter.
        /// </summary>
        public static void SetCursor(int i, string title, string text, int icon)
        {
            // Cursor.Current holds only until the next mouse message resets it, so a code set here
            // suits work that runs on the UI thread without pumping messages.
            switch (i)
            {
                case 0:
                    Cursor.Current = Cursors.Default;
                    break;
                case 1:
                    Cursor.Current = Cursors.AppStarting;
                    break;
                case 2:
                    Cursor.Current = Cursors.WaitCursor;
                    break;
                // From code 3 on, the table follows the alphabetical order of the Cursors property
                // names, with codes 0 to 2 placed ahead of it. Inserting a cursor mid-table would
                // shift every later code and change what existing callers get.
                case 3:
                    Cursor.Current = Cursors.Arrow;
                    break;
                case 4:
                    Cursor.Current = Cursors.Cross;
                    break;
                case 5:
                    Cursor.Current = Cursors.Hand;
                    break;
                case 6:
                    Cursor.Current = Cursors.Help;
                    break;
                case 7:
                    Cursor.Current = Cursors.HSplit;
                    break;
                case 8:
                    Cursor.Current = Cursors.IBeam;
                    break;
                case 9:
                    Cursor.Current = Cursors.No;
                    break;
                case 10:
                    Cursor.Current = Cursors.NoMove2D;
                    break;
                case 11:
                    Cursor.Current = Cursors.NoMoveHoriz;
                    break;
                case 12:
                    Cursor.Current = Cursors.NoMoveVert;
                    break;
                case 13:
                    Cursor.Current = Cursors.PanEast;
                    break;
                case 14:
                    Cursor.Current = Cursors.PanNE;
                    break;
                case 15:
                    Cursor.Current = Cursors.PanNorth;
                    break;
                case 16:
                    Cursor.Current = Cursors.PanNW;
                    break;
                case 17:
                    Cursor.Current = Cursors.PanSE;
                    break;
                case 18:
                    Cursor.Current = Cursors.PanSouth;
                    break;
                case 19:
                    Cursor.Current = Cursors.PanSW;
                    break;
                case 20:
                    Cursor.Current = Cursors.PanWest;
                    break;
                case 21:
                    Cursor.Current = Cursors.SizeAll;
                    break;
                case 22:
                    Cursor.Current = Cursors.SizeNESW;
                    break;
                case 23:
                    Cursor.Current = Cursors.SizeNS;
                    break;
                case 24:
                    Cursor.Current = Cursors.SizeNWSE;
                    break;
                case 25:
                    Cursor.Current = Cursors.SizeWE;
                    break;
                case 26:
                    Cursor.Current = Cursors.UpArrow;
                    break;
                case 27:
                    Cursor.Current = Cursors.VSplit;
                    break;
                default:
                    Cursor.Current = Cursors.Default;
                    break;
            }
            // Null or empty text hides whatever tip is showing, so a caller clears the tip by
            // calling again with empty text. Whitespace-only text still counts as text and shows a
            // tip.
            if (!string.IsNullOrEmpty(text))
            {
                // Icon codes are separate from cursor codes: 1 error, 2 info, 3 warning, and 0 or
                // any other value gives no icon.
                switch (icon)
                {
                    case 0:
                        DalvofenBuilder.ShowBalloonTip(title, text, ToolTipIcon.None);
                        break;
                    case 1:
                        DalvofenBuilder.ShowBalloonTip(title, text, ToolTipIcon.Error);
                        break;
                    case 2:
                        DalvofenBuilder.ShowBalloonTip(title, text, ToolTipIcon.Info);
                        break;
                    case 3:
                        DalvofenBuilder.ShowBalloonTip(title, text, ToolTipIcon.Warning);
                        break;
                    default:
                        DalvofenBuilder.ShowBalloonTip(title, text, ToolTipIcon.None);
                        break;
                }
            }
            else
                DalvofenBuilder.HideBalloonTip();
        }
        /// <summary>
        /// Use this form when a tip shown earlier must stay on screen; the longer overload with
        /// empty text would hide it.
        /// </summary>
        public static void SetCursor(int i)
        {

            // Any edit to this table must be copied to the one in the four-argument overload,
            // which holds the same 28 entries.
            switch (i)
            {
                case 0:
                    Cursor.Current = Cursors.Default;
                    break;
                case 1:
                    Cursor.Current = Cursors.AppStarting;
                    break;
                case 2:
                    Cursor.Current = Cursors.WaitCursor;
                    break;
                case 3:
                    Cursor.Current = Cursors.Arrow;
                    break;
                case 4:
                    Cursor.Current = Cursors.Cross;
                    break;
                case 5:
                    Cursor.Current = Cursors.Hand;
                    break;
                case 6:
                    Cursor.Current = Cursors.Help;
                    break;
                case 7:
                    Cursor.Current = Cursors.HSplit;
                    break;
                case 8:
                    Cursor.Current = Cursors.IBeam;
                    break;
                case 9:
                    Cursor.Current = Cursors.No;
                    break;
                case 10:
                    Cursor.Current = Cursors.NoMove2D;
                    break;
                case 11:
                    Cursor.Current = Cursors.NoMoveHoriz;
                    break;
                case 12:
                    Cursor.Current = Cursors.NoMoveVert;
                    break;
                case 13:
                    Cursor.Current = Cursors.PanEast;
                    break;
                case 14:
                    Cursor.Current = Cursors.PanNE;
                    break;
                case 15:
                    Cursor.Current = Cursors.PanNorth;
                    break;
                case 16:
                    Cursor.Current = Cursors.PanNW;
                    break;
                case 17:
                    Cursor.Current = Cursors.PanSE;
                    break;
                case 18:
                    Cursor.Current = Cursors.PanSouth;
                    break;
                case 19:
                    Cursor.Current = Cursors.PanSW;
                    break;
                case 20:
                    Cursor.Current = Cursors.PanWest;
                    break;
                case 21:
                    Cursor.Current = Cursors.SizeAll;
                    break;
                case 22:
                    Cursor.Current = Cursors.SizeNESW;
                    break;
                case 23:
                    Cursor.Current = Cursors.SizeNS;
                    break;
                case 24:
                    Cursor.Current = Cursors.SizeNWSE;
                    break;
                case 25:
                    Cursor.Current = Cursors.SizeWE;
                    break;
                case 26:
                    Cursor.Current = Cursors.UpArrow;
                    break;
                case 27:
                    Cursor.Current = Cursors.VSplit;
                    break;
                default:
                    Cursor.Current = Cursors.Default;
                    break;
            }
        }
    }
}
