/*
 * Builds and runs the query behind a VAT purchase register report. It first reads company header
 * data, then A95 or A94 prepares the base query in s1, and the view can be swapped for its zovat
 * variant. Next it injects a sort key and the user filter, optionally passes the full text to the
 * rejvat database function, runs the query and hides grid columns.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.RejVatZ
{
    public partial class REJVATZAKUPOLD : ReportBase
    {
        public void A90()
        {
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery();
            TFirma=ReadSelect();

            if (rozr)
            {
                A95();
                if (zovat)
                {
                    // The detailed branch matches the _r view name, so the suffix ends up after
                    // the new name.
                    s1=Replace(s1, "from rejvatz.v_rejvat_s_anal_r", "from rejvatz.v_rejvat_s_anal_zovat_r");
                }
            }
            else
            {
                A94();
                if (zovat)
                {
                    s1=Replace(s1, "from rejvatz.v_rejvat_s_anal", "from rejvatz.v_rejvat_s_anal_zovat");
                }
            }

            // Adding 100000 gives fixed-width text, for example _ndowo 42 becomes 100042.
            srt="rpad(sdowo,5,' ')||rok_kal::text||lpad(mc_kal::text,2,'0')::varchar||((_ndowo+100000)::varchar) as sort";
            if (sort_kontr)
            {
                // The zero-padded 15-character NIP prefix groups rows by contractor ahead of the
                // document key.
                srt="lpad(nip,15,'0')||rpad(sdowo,5,' ')||rok_kal::text||lpad(mc_kal::text,2,'0')::varchar||((_ndowo+100000)::varchar) as sort";
                kumul1=15;
                kumul2=0;
            }
            s1=Replace(s1,"srt",srt);
            s2=" WHERE true ";
            s3=" order by sort ";
            if (WarSelekt!="")
            {
                // The filter is inserted before true, so its conditions are joined with AND.
                s2=Replace(s2,"WHERE","WHERE "+WarSelekt+" AND ");
            }
            if (grid)
            {
                sgrid="select rejvat(:_sel::text,:aw::text)";
                SqlSetCommand(sgrid);
                SqlAddParameter("_sel", s1+s2+s3);
                SqlAddParameter("aw", arej_vat);
                SqlOpenDml();
                ShowM("Dane zostały wygenerowane do tabeli", "Komunikat", 0, 0);
            }

            SqlSetCommand(s1+s2+s3);
            SqlOpenQuery();
            if (!n_v)
            {
                ColumnHide("p",15);
            }
            ColumnHide("p",16);
            if (!rozr)
            {
                ColumnHide("p",17);
            }
            ColumnHide("p",11);
            // An empty wsk defaults to 1.
            wsk=(IsEmpty(wsk))?1:wsk;
        }
    }
}
