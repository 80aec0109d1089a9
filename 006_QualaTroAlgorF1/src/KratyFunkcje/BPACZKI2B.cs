/*
 * Adds a package through the database function kraty.paczki_exe, sending the master id, the
 * current PACZKI2POZ id, the PACZKI2 rows, a quantity and the toolbar package number. A returned
 * message stops the method; otherwise the toolbar fields are cleared and the grids are refreshed.
 */
namespace QualaTro.Algor.F1.KratyFunkcje
{
    using System;
    using System.Windows.Forms;

    public class BPACZKI2B : AlgorBase
    {
        public void A00()
        {
            T = (Object[])ReadFieldMaster("id");
            T1 = (Object[])ReadFieldPanel(@"PACZKI2POZ", "id");
            T2 = (Object[])ReadFieldPanel(@"PACZKI2", "id");
            st = GridSelRow("PACZKI2");
            nameT = Tabl();
            numerp = GetToolStripValue(@"PACZKI2", @"PACZKI2_numerp");
            il = GetToolStripValue(@"PACZKI2", @"PACZKI2_ilosc1");
            // With no selected rows, the current PACZKI2 row is used with the typed quantity; a
            // selection sends quantity "0".
            if (IsEmpty(st))
            {
                st = ToString(T2[0]);
                _ilosc = il;
            }
            else
                _ilosc = @"0";
            SqlSetCommand(" SELECT kraty.paczki_exe('add_paczka'::text,:_id_zlec::bigint,:_id_paczki::bigint,:_idy::text,:_ilosc::text, :_numerp::text)");
            SqlAddParameterT<long>("_id_zlec", T[0]);
            SqlAddParameterT<long>("_id_paczki", T1[0]);
            SqlAddParameterT<string>("_idy", st);
            SqlAddParameterT<string>("_ilosc", _ilosc);
            SqlAddParameterT<string>("_numerp", numerp);
            SqlOpenQuery();
            KOM = (Object[])ReadSelect(0);
            if (IsSelect)
            {
                // A non-empty first column is shown as a message, and the toolbar values are kept.
                if (KOM[0] != @"")
                {
                    ShowM(KOM[0], @"Komunikat", 0, 2);
                    return;
                }
            }

            SetToolStripValue(@"PACZKI2_ilosc1", @"");
            SetToolStripValue(@"PACZKI2", @"PACZKI2_numerp", @"");
            // st may hold the substituted current row id, so this also runs when nothing was
            // selected.
            if ((!(IsEmpty(st))))
            {
                // Element z Grida nie jest w PACZKI2_ZLEC - stworzenie grida bez elementu 
                SqlSetCommand(@" SELECT comma_concat(f.id::text) FROM (SELECT unnest(string_to_array(:st,','))::bigint as id) f left join kraty.paczki2_zlec z on z.id=f.id WHERE z.id is null ");
                SqlAddParameterT<string>("st", st);
                SqlOpenQuery();
                IDY = (Object[])ReadSelect(0);
                // If every id is still in kraty.paczki2_zlec, the table is empty and no row is
                // deleted.
                nameT = (!IsEmpty(IDY[0])) ? SplitToTabl(IDY[0], @",") : Tabl();
                c = @",";
                TI = SplitToTabl(st, c);
                foreach (var i in TI)
                    GridRefresh(@"PACZKI2", ToInt(i));

                GridDeleteRek(@"PACZKI2", nameT);
            }

            GridRefresh(@"PACZKI2POZ");
            GridRefresh(@"PACZKI2SPEC");
        }
    }
}
