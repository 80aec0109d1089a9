using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01NETTO : ReportBase
    {

        #region Dynamic class

        /// <summary>
        /// Picks the document id from whichever screen called the report, saves it as :VELSAVIK_id, then
        /// prints the original and TKlient[27] - 1 further copies.
        /// </summary>
        public void A09()
        {

            pol_str = false;
            VELSAVIK_id = 0; // dla multi

            // parametry raportow
            if (panelNameMulti == "MR01Multi")
            {
                SaveView(":VELSAVIK_id", t_velsavik9[0]);
            }
            else if (IsVar("MR01.id") && PanelName() == "MR01")
            {
                SaveView(":VELSAVIK_id", GetVar("MR01.id"));
            }
            else if (panelName == "MR02SB1")
            {
                SaveView(":VELSAVIK_id", GetVar("MR02SB1.id_mg_velsavik"));
                // When the calling screen has no document id, :VELSAVIK_id is reset to NULL and nothing
                // is printed; the branches for OR02REZ, OR01REZ, PRO00PDOW and MR06 follow the
                // same rule.
                if (IsEmpty(GetVar("MR02SB1.id_mg_velsavik"))) // NULL
                {
                    SaveView(":VELSAVIK_id", NULL);
                    return;
                }

            }
            else if (panelName == "OR02REZ")
            {
                SaveView(":VELSAVIK_id", GetVar("OR02REZ.id_mg_velsavik"));
                if (IsEmpty(GetVar("OR02REZ.id_mg_velsavik"))) // NULL
                {
                    SaveView(":VELSAVIK_id", NULL);
                    return;
                }
            }
            else if (panelName == "OR01REZ")
            {
                SaveView(":VELSAVIK_id", GetVar("OR01REZ.id_velsavik"));
                if (IsEmpty(GetVar("OR01REZ.id_velsavik"))) // NULL
                {
                    SaveView(":VELSAVIK_id", NULL);
                    return;
                }
            }
            else if (panelName == "PRO00PDOW")
            {
                SaveView(":VELSAVIK_id", GetVar("PRO00PDOW.id"));
                if (IsEmpty(GetVar("PRO00PDOW.id"))) // NULL
                {
                    SaveView(":VELSAVIK_id", NULL);
                    return;
                }
            }
            else if (panelName == "MR06")
            {
                SaveView(":VELSAVIK_id", GetVar("MR06.id_mg_velsavik"));
                if (IsEmpty(GetVar("MR06.id_mg_velsavik"))) // NULL
                {
                    SaveView(":VELSAVIK_id", NULL);
                    return;
                }
            }

            b_opak = false; // opakujemy caly dokument

            TI = (object[])ReadView("MR01_id_mg_dowody_k");
            // A document code beginning with "OP" turns on b_opak for the whole document.
            if ((Substring(TI[0], 0, 2) == "OP"))
            {
                b_opak = true;
            }

            // Temporary tables are cleared before the loop so each run starts with no rows left
            // over from a previous print.
            A90(); // usuwanie tabel tymczasowych

            // oddzielny PDF - wymuszenie tabeli mg.towar (SZER)
            if (idfirm == "WELBELOR" && Contains(TKlient[38], "SZER"))
            {
                Orientacja(1);
            }
            else
            {
                ColumnHide("p07", "Projekt", false);
                ColumnHide("p08", "Zamówienie własne", false);
                ColumnHide("p09", "Osoba zamawiająca", false);
            }

            PartAdd();

            AlgDruk = 44;
            orgkop = "ORYGINAŁ";

            Header("MR01NETTO", 91); // naglowek
            i_kop = TKlient[27];
            // nstr is the index of the last pass; with TKlient[27] = 3, passes 0 and 1 are
            // followed by a copy and pass 2 is the last.
            nstr = i_kop - 1;

            jm = ""; // flaga jezyka (dla druku dokumentu)
            b_jm = true;

            // miejsca na druk pustych formularzy
            for (int k = 0; (k < i_kop); k++)
            {
                i = k;

                // With b_start set, the first pass begins on a new page.
                if ((b_start > 0 && i == 0))
                {
                    NowaStrona();
                    PartAdd(true);
                }

                A81(); // headery druku

                TOrder = (object[])Tabl(7); // struktura tabeli
                TKumul = (object[])Tabl(0); // kolumnu do kumulowania
                SqlSorti("t", TOrder, TKumul);

                A83(); //druk z tabel tymczasowych

                // druki drugiej i kolejnej kopii dokumentu
                if ((i != nstr))
                {
                    // Every pass after the current one is labelled as a copy, so only pass 0
                    // prints as the original.
                    orgkop = "KOPIA";

                    poz_y = GetPosY();

                    // A copy goes on the lower half only if the printout ends above 147 and
                    // TKlient[38] contains "O"; otherwise it starts a new page.
                    if ((poz_y < 147 && Contains(TKlient[38], "O")))
                    {
                        Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);

                        // Moves down by the gap to 147 plus 5, so the copy starts just below the
                        // dashed cut line drawn at 145.
                        LineMove(1, 147 - poz_y + 5); // dorysowanie do stopki
                        pol_str = true;
                        A91();
                    }
                    else
                    {
                        pol_str = false;
                        raport_dy = 0;
                        NowaStrona();
                        PartAdd();
                    }
                }// koniec warunku dla idx i

            } // koniec petli for
            FormatDot("p03|p04", 4, -2);
        } //end of method
        #endregion
    } // end of class
} // end of namespace
