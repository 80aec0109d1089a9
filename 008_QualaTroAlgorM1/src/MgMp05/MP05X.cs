/*
 * Resets the form's state in A00 and sets fonts, colours, number formats, empty mag and ind
 * strings, and zero-filled decimal tables. It then runs A50, rebuilds TKont from mag and ind, runs
 * A60 and moves focus to the MP05X_magazyn control.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MgMp05
{
    public partial class MP05X : AlgorBase
    {
        
        private dynamic Velsavik;

        private dynamic Kmg;

        /// <summary>
        /// Four-slot decimal table, zero-filled in A00 with the same length as KPR.
        /// </summary>
        private dynamic Kpr;

        private object TSPR;

        public void A00()
        {
            dx = 0;
            font_dx = Tabl("Tahoma", 8, 0);
            c = ",";
            font1 = Tabl("Tahoma", 9, 0);
            font2 = Tabl("Tahoma", 10, 0);
            font3 = Tabl("Tahoma", 11, 0);
            font3a = Tabl("Tahoma", 12, 0);
            color = "64;0;64";
            color0 = "32;128;64";
            color1 = "0;32;128";
            color2 = "48;128;16";
            color3 = "0;0;0";
            color4 = "160;0;0";
            color5 = "32;0;180";
            color_blue = "0;0;255";
            // Three sections cover positive, negative and zero values, so -1234.5 shows as
            // "-1,234.50" and zero shows as "0.00".
            format_i = "####,###,###,##0.00;-####,###,###,##0.00;0.00";
            format_n = "####,###,###,##0.00;-####,###,###,##0.00;0.00";
            mag = "";
            ind = "";
            TKont = Tabl();
            // Tables are rebuilt on each call, so values left by an earlier run are reset to zero.
            Kpr = Tabl((decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0));
            // The 22-slot Kmg table must match the length of KMG below, and the 20-slot Velsavik table
            // must match VELSAVIK.
            Kmg = Tabl((decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0));
            Velsavik = Tabl((decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0));
            KPR = Tabl((decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0));
            KMG = Tabl((decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0));
            VELSAVIK = Tabl((decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0), (decimal)(0));
            // Twelve flags, all reset to false.
            B = Tabl((object)false, (object)false, (object)false, (object)false, (object)false, (object)false, (object)false, (object)false, (object)false, (object)false, (object)false, (object)false);
            op = 0;
            A50();
            // TKont is rebuilt only after A50, so it uses whatever mag and ind hold at that point;
            // if both are still empty, its single entry is "+/".
            TKont = Tabl((("+" + mag) + "/") + ind);
            A60();
            // Focus is set last, once every table and A60 have run.
            SetControlFocus("MP05X_magazyn");
            return;
        }
    }
}
