/*
 * Calls the invoice step A09 once, or once per selected invoice when panel SR01 has grid rows
 * selected. For a selection, it reads the matching sales rows in invoice-number order, copies each
 * into t_fak, clears DTV entries, then calls A09.
 */
using System.Runtime.CompilerServices;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
    public partial class GFAKTURASQL : ReportBase
    {
        public void A00()
        {
            panelNameMulti = "";
            n_s_old = 0;
            panelName = PanelName();
            // Only panel SR01 takes the multi-invoice path.
            if ((panelName == "SR01"))
            {
                s_fak = " select id,zlepr,id_kontr_perso,id_mg_rejestry from mg_sprzedaz where 1=1 order by nr_faktury ";
                st = GridSelRow();
                if (!IsEmpty(st))
                {
                    panelNameMulti = "SR01Multi";
                    // Replacing the 1=1 placeholder keeps the order by clause and limits the query
                    // to the selected ids in st.
                    s_fak = Replace(s_fak, "1=1", " id in (" + st + ")");
                    SqlSetCommand(s_fak);
                    SqlOpenQuery(25);
                    // b_start counts the invoices already printed: it is 0 for the first.
                    b_start = 0;
                    object row;
                    while (SqlRead(25, out row))
                    {
                        t_fak = TablCopy(row);
                        // Clearing these entries before each A09 call stops values from the
                        // previous invoice carrying over.
                        DTVRemove("WTYM_A");
                        DTVRemove("NADRUK");
                        DTVRemove("NAGLFUNa*");
                        DTVRemove("NAGLPARa*");
                        DTVRemove("F");
                        DTVRemove("K");
                        DTVRemove("Q");
                        DTVRemove("POZ");
                        DTVRemove("VAT");
                        DTVRemove("FK");
                        DTVRemove("POZ");
                        DTVRemove("WTYM_B*");
                        DTVRemove("VAT_J");
                        DTVRemove("FAK");
                        DTVRemove("FAK_J");
                        DTVRemove("TPLAT");
                        DTVRemove("PVAT");
                        A09();
                        this.b_start = b_start + 1;
                    }
                }
                else
                {
                    A09();
                }
            }
            else
            {
                A09();
            }
        }
    }
}
