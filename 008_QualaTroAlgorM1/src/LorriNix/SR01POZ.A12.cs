/*
 * Recomputes state after an SR01POZ row is removed. When TKor[0] is not "K", it drops the current
 * Rpoz row from the local views, re-sums positions into documents and documents into invoices, and
 * reloads those tables; otherwise A42 runs. A41, and A40 when positions remain, follow. Limit
 * warnings, renumbering and a grid refresh come next, then a one-time decree cancellation.
 */
using System.Windows.Forms;
using System.Data.OleDb;
using QualaTro.Algor.M1;
using QualaTro.Algor.M1.LorriNix;
using System.Security.Cryptography.X509Certificates;



namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01POZ: AlgorBase
    {
        public void A12()
        {
            SaveView(":VelsavikMagUpdate", true);
            if(TKor[0] != "K")
            {
                DTVRemove("Rpoz", ToString(Rpoz[0]));
                // The order matters: positions roll into Rdow first, then Rdow into Rfak, so the
                // invoice totals reflect the removed row.
                DTVSum   ("Rpoz", "Rdow", "my_dowod");
                DTVSum   ("Rdow", "Rfak", "faktura");
                iRec =  PosCP(0);
                if(iRec > -1)
                {
                    Rpoz = ReadField("id");
                    Tpoz = DTVTabl("Rpoz", ToString(Rpoz[0]));
                }
                else
                    Tpoz = DTVTabl("Rpoz", "-1");
                Tdow = DTVTabl("Rdow", "my_dowod");
                Tfak = DTVTabl("Rfak", "faktura");
            }
            else
                A42();
            A41(); 
            if(TablCount(Tpoz) > 0)
                A40();
            
            if(is_fakt_limit)
            {
                if((kw_fakt_limit < Tfak[8]))
                {
                    // The excess is Tfak[8] minus the limit, e.g. 1200 against 1000 reports 200.
                    ShowM("Przekroczony limit dla kontrahenta o " + ToString(Tfak[8] - kw_fakt_limit) + " zł.", "Limit kontrahenta", 0, 2);
                    druk_limit = 1;
                }
                // The overdue message appears only when druk_limit is still 0.
                if(kw_fakt_limit_przeter < 0 && druk_limit == 0)
                    ShowM("Przekroczony limit faktur przeterminowanych dla kontrahenta o " + ToString(0 - kw_fakt_limit_przeter) + " zł.", "Limit kontrahenta", 0, 2);
                
            }

            T = ReadField("id_mg_velsavik"); 
            // B stays an empty table unless id_mg_velsavik holds a value.
            B = Tabl(false);
            if(!IsEmpty(T[0]))
            {
                SqlSetCommand("select Lporz_renum('id_mg_velsavik'::text, :_id_mg_velsavik) ", 0);
                SqlAddParameter("_id_mg_velsavik", T[0]);
                SqlOpenQuery(0);
                B = ReadSelect(0);
            }

            GridRefresh( "SR01POZ"); 

            // Setting delete_dekret to true below means this cancellation runs only once.
            if(delete_dekret == false)
            {
                TS = ReadFieldPanel("SR01", "id");
                SqlSetCommand("SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint)", 0);
                SqlAddParameter("id_s", TS[0]);
                SqlOpenDml();
                GridRefreshMyForm("SR01", TS[0]);
                GridRefreshMyForm("SR01DEK");
                delete_dekret = true;

            }
            
        }
    }
  
}
