/*
 * Loads payment-term rows for an invoice into a table and flags when there are several, and builds
 * report output by running the same A80, A96 and sort sequence once or twice depending on the
 * client's kind. poza_vat and znak are shared fields set before those calls.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgFakturaSql
{
    public partial class GFAKTURASQL : ReportBase
    {
        public void A26()
        {
            kw_z = 1000.00;
            kw_w = 0M;
            // The column list fixes the shape and types of the rows the function returns.
            s_termp = @"
              select * from mg.mg_faktura_termp(:FAKT_id::bigint, :kw_z::numeric, :kw_w::numeric )
                        x( id bigint,term_p date, spzap_1 character varying, spzap_2 character varying,
                           symbz character varying, kwota  numeric, bank_opis   text, bank_adres   text, rach_bank   text,
                           symbw character varying, kwotaw numeric, bank_opis_w text, bank_adres_w text, rach_bank_w text
                         )
                      ";

            SqlSetCommand(s_termp);
            SqlAddParameter("FAKT_id", FAKT_id);
            SqlAddParameter("kw_z", kw_z);
            SqlAddParameter("kw_w", kw_w);

            // Result set number 26 links the open query to the load into TPLAT.
            SqlOpenQuery(26, null);
            DTVSqlLoad(26, "TPLAT", 4);

            bTermp = false;
            // With zero or one row bTermp stays false.
            if(DTVCount("TPLAT")>1)
            {
                bTermp = true;
            }

            Show("aa", bTermp);
        }

        public void A27()
        {
        }

        public void A10()
        {
            LineMove(1, "p12");
            poza_vat = true;
            znak = 1;

            if (TKlient["rodzaj"] != "K")
            {
                A80();
                A96();
                SqlSorti("t", TOrder, TKumul, 31);
            }
            else
            {
                // For kind "K" the sequence runs twice: first with znak -1 and label "Było", then
                // with znak 1 and "Winno być", separated by LineMove(1, 3).
                znak = -1;
                nap_selekt = "Było";
                var_selekt = false;
                A80();
                A96();
                SqlSorti("t", TOrder, TKumul, 31);
                LineMove(1, 3);
                znak = 1;
                nap_selekt = "Winno być";
                var_selekt = true;
                A80();
                A96();
                SqlSorti("t", TOrder, TKumul, 31);
            }

            A40();
            // poza_vat is true only while the branches and A40 run.
            poza_vat = false;
        }
    }
}
