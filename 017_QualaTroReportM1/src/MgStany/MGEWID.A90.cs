/*
 * Completes the query text in s1 after MYSTANY2's step 90 runs: appends the sort order, fills the
 * stany_ujemne placeholder, puts optional filters after WHERE from the report flags, then binds
 * six range parameters and opens it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStany
{
    public partial class MGEWID : ReportBase
    {
        public void A90()
        {
            RunAlgor("MYSTANY2", 90);


            s1 = s1 + " order by magazyn,indek,cena0,sort ";
            blad = false;
            if (!IsEmpty(stanyujemne)) blad = stanyujemne;

            if (blad)
            {
                s1 = Replace(s1, "stany_ujemne", " AND p_ilosc_p-r_ilosc_p+p_ilosc_b-r_ilosc_b < 0.00 ");
            }
            else
            {
                // The placeholder must still be replaced with a blank, or its word would stay in
                // the SQL.
                s1 = Replace(s1, "stany_ujemne", " ");
            }
            if (!IsEmpty(P0_dmag))
            {
                if (P0_dmag == true)
                    s1 = Replace(s1, "WHERE", "WHERE (p_ilosc_p<>r_ilosc_p or p_ilosc_b<>0.0 or r_ilosc_b<>0) AND ");
            }

            if (!IsEmpty(P0_pzrw))
            {
                if (P0_pzrw == true)
                    s1 = Replace(s1, "WHERE", "WHERE (p_ilosc_p<>r_ilosc_p or p_ilosc_b<>r_ilosc_b) AND ");
            }

            // The selection condition goes in last, so it sits right after WHERE, ahead of filters
            // added above.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");

            SqlSetCommand(s1);
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlAddParameter("b_rok", brok);
            SqlAddParameter("b_mc", bmc);
            SqlAddParameter("ksiegia", ksiegia);
            SqlAddParameter("ksiegib", ksiegib);


            SqlOpenQuery();

            return;
        }
    }


}
