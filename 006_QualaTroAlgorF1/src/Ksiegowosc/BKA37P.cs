/*
 * Copies topic records from one year to the next. With no records, it only shows a message naming
 * the toolbar year and the year after it. Otherwise it asks for confirmation and passes the
 * selected rows, or the current record's id, to the database function wpx_temat_przepisz. Any
 * non-empty text the query returns is shown.
 */
namespace QualaTro.Algor.F1.Ksiegowosc 
{
    public class BKA37P : AlgorBase 
    {
       public void A00()
        {
            r = RecCount();
            // With no records there is no row to read a year from, so the source year comes from
            // the toolbar field instead.
            if (r == 0) 
            {
                rk = ToInt(GetToolStripValue("KA37", "KA37_rokkal"));                                    
                ShowM("Brak tematów do przepisania z roku " + ToString(rk) + " na rok " + ToString(rk + 1) + ".", "Komunikat", 0, 2);
                return;
            }
            T = ReadField("id", "temat", "rokkal");
            st = GridSelRow();
            opis = "zaznaczone tematy";     
            // Without a grid selection, only the current record's id is sent, and the prompt names
            // its topic.
            if (IsEmpty(st)) {
                st = T[0];
                opis = "temat " + ToString(T[1]);
            }
            y = ShowM("Czy przepisać " + ToString(opis) + " \nz roku " + ToString(T[2]) + " na rok " + ToString(T[2] + 1) + " ?" , "Komunikat", 4, 1);                                      
            if (y == 6) {
                SqlSetCommand(" SELECT public.wpx_temat_przepisz(:_st::text )");
                SqlAddParameter("_st", st);
                SqlOpenQuery();
                KOM = ReadSelect();
                // The message is shown only when the first returned column is non-empty.
                if (KOM[0] != "") {
                    ShowM(KOM[0], "Komunikat", 0, 2);
                }    
            }
        }
    }
}
