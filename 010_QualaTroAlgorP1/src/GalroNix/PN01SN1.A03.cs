/*
 * Draws one record's values onto a page. It first saves the record's id as a view value, then
 * reads a second set of fields and, only when the first of these is not null, draws them in a grid
 * of columns at x 200, 275 and 350, with rows 30 units apart from y 57. The two minute fields are
 * each drawn twice: once divided into hours, and once as leftover minutes.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
{
    public partial class PN01SN1 : AlgorBase
    {
        public void A03()
        {
            TT = (object[])ReadField(new[] { "id" });
            SaveView(":HR11N1_id", TT[0]);
            maska1 = "############0;-############0;0";
            T1 = (object[])ReadField2(new[] { "kod_f", "kod_z", "proc_f", "proc_z", "dnik_f", "dnik_z", "il_dni_kal", "dnir_f", "dnir_z", "il_dni_rob", "minr_f", "minr_z", "il_godz_rob", "il_min_rob" });
            // When the first field is null nothing is drawn, but the id has already been saved.
            if (!IsNull(T1[0]))
            {
                DrawString(Format(T1[0], maska1), "font1", color, 200, 57, 1);
                DrawString(Format(T1[1], maska1), "font1", color, 275, 57, 1);
                DrawString(Format(T1[2], maska1), "font1", color, 200, 87, 1);
                DrawString(Format(T1[3], maska1), "font1", color, 275, 87, 1);
                DrawString(Format(T1[4], maska1), "font1", color, 200, 117, 1);
                DrawString(Format(T1[5], maska1), "font1", color, 275, 117, 1);
                DrawString(Format(T1[6], maska1), "font1", color, 350, 117, 1);
                DrawString(Format(T1[7], maska1), "font1", color, 200, 147, 1);
                DrawString(Format(T1[8], maska1), "font1", color, 275, 147, 1);
                DrawString(Format(T1[9], maska1), "font1", color, 350, 147, 1);
                grftemp = T1[10] / 60;
                // Podloga is used for non-negative totals and Sufit for negative ones. For
                // example, 150 gives 2.5 before rounding.
                grf = (!(T1[10] < 0.0)) ? Podloga(grftemp) : Sufit(grftemp);
                grztemp = T1[11] / 60;
                grz = (!(T1[11] < 0.0)) ? Podloga(grztemp) : Sufit(grztemp);
                DrawString(Format(grf, maska1), "font1", color, 200, 177, 1);
                DrawString(Format(grz, maska1), "font1", color, 275, 177, 1);
                DrawString(Format(T1[12], maska1), "font1", color, 350, 177, 1);
                mrftemp = T1[10] / 60;
                mrf = T1[10] - 60 * ((!(T1[10] < 0.0)) ? Podloga(mrftemp) : Sufit(mrftemp));
                mrztemp = T1[11] / 60;
                mrz = T1[11] - 60 * ((!(T1[11] < 0.0)) ? Podloga(mrztemp) : Sufit(mrztemp));
                DrawString(Format(mrf, maska1), "font1", color, 200, 207, 1);
                DrawString(Format(mrz, maska1), "font1", color, 275, 207, 1);
                DrawString(Format(T1[13], maska1), "font1", color, 350, 207, 1);
            };
        }
	}
}
