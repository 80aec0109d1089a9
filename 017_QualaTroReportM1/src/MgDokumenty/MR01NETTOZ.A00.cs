/*
 * Prints one document as several copies: it reads the record id from the current panel, calls A90,
 * and stops when TKlient is empty. It then sets the page layout and header, and runs A83 once per
 * copy, putting a dashed cut line or a new page between copies.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgDokumenty
{
    public partial class MR01NETTOZ : ReportBase
    {
        public void A00()
        {
            i = 0;
            pol_str = false;
            FK = "FK";
            pn = PanelName(); // nazwa panelu
            // Panel ZR01PZ keeps the id in "id"; every other panel uses "id_mg_velsavik".
            if (pn == "ZR01PZ")
            {   TID = ReadField("id");  }
            else
            {   TID = ReadField("id_mg_velsavik");  }

            A90();
            // Returning here, before PartAdd and Header, leaves the report empty.
            if (TablCount(TKlient) == 0)
            {   return;  } // gdy nie ma takich dokumentów, to nic nie drukuj
            
            if (idfirm == "WELBELOR" && Contains(TKlient[28], "SZER"))
            {  Orientacja(1); }
            else
            {   // ukryj nieużywane kolumny
                ColumnHide("p07", "Projekt", false);
                ColumnHide("p08", "Zamówienie własne", false);
                ColumnHide("p09", "Osoba zamawiająca", false);
            }
            PartAdd();

            if (IsEmpty(TID[0]))
            {  return;  }

            A81();

            AlgDruk = 44;
            orgkop = "ORYGINAŁ";
            Header("MR01NETTOZ", 91);

            // With i_kop = 3, copies 0, 1 and 2 print and nstr = 2, so only copies 0 and 1 get a
            // separator after them.
            i_kop = TKlient[27]; // liczba kopii wydruku
            nstr = (i_kop - 1);
            for (int nr = 0;  nr < i_kop;  nr++)
            {
                i = nr;
                TOrder = Tabl(7);
                TKumul = Tabl(0);
                SqlSorti("t", TOrder, TKumul);

                A83();

                if (i != nstr)
                {
                    orgkop = "KOPIA"; // kopia
                    // narysuj linię poziomą kreskową
                    poz_y = GetPosY();
                    // The next copy shares the page only while the position is above 147 and
                    // TKlient[28] is "O". With poz_y = 100, LineMove shifts by 52.
                    if (poz_y < 147 && TKlient[28] == "O")
                    {
                        Draw("STR", "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -", "Arial", 12, 2, 0, 0, 0, 5, 145, 0);
                        LineMove(1, 147 - poz_y + 5);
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
                }
            }
            // Runs once, after all copies are printed.
            FormatDot("p03|p04", 4, -2);
        }
    }
}
