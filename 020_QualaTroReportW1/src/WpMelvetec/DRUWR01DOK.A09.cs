/*
 * Prints a document once as an original and then as copies, taking the record id from the
 * multi-selection or a stored variable, and puts each later copy either below a dashed line on the
 * same page or on a new page.
 */
using QualaTro.Algor;

namespace QualaTro.Report.W1.WpMelvetec
{
    public partial class DRUWR01DOK : ReportBase
    {
        #region Методы (7)

        // [ Методы ]
        #region Публичные методы (1)

        public void A09()
        {
            // Reset first; when neither source has an id, no SaveView call is made.
            VELSAVIK_id = 0;
            if (panelNameMulti == "WR01Multi")
                SaveView(":VELSAVIK_id", t_velsavik[0]);
            else if (IsVar("WR01DOK.id"))
                SaveView(":VELSAVIK_id", GetVar("WR01DOK.id"));
            PartAdd();

            raport = "DRUWR01DOK";
            RunAlgor(raport, 90);
            orgkop = "ORYGINAŁ";
            Header("DRUWR01DOK", 91);
            i_kop = TDane[17];
            // nstr is the index of the last copy, so with i_kop = 3 only passes 0 and 1 make room
            // for a following copy.
            nstr = i_kop - 1;

            for (var i = 0; i < i_kop; i++)
            {
                // The first copy starts on a fresh page only when b_start is positive.
                if ((b_start > 0) && (i == 0))
                {
                    NowaStrona();
                    PartAdd(true);
                }

                TOrder = Tabl(0);
                TKumul = Tabl(0);

                SqlSorti("t", TOrder, TKumul);
                A83();

                if (i != nstr)
                {
                    // This label holds for every later pass, so only the first pass prints as
                    // ORYGINAŁ.
                    orgkop = "KOPIA";
                    poz_y = GetPosY();

                    // A copy shares the page only when the cursor is above y 147 and TDane[27] is
                    // "O"; for example, poz_y 120 moves the line by 147 - 120 + 5 = 32.
                    if ((poz_y < 147) && (TDane[27] == "O"))
                    {
                        Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 147, 0);
                        LineMove(1, 147 - poz_y + 5);
                        pol_str = true;
                        A91();
                    }
                    else
                    {
                        pol_str = false;
                        NowaStrona();
                        PartAdd();
                    }
                }
            }
            FormatDot("p01", 4, -2);
        }
        #endregion Публичные методы

        #endregion Методы
    }
}
