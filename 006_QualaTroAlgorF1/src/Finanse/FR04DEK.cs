

/*
 * Runs one database function per selected grid record for a period taken from the CBROKMCF1 combo.
 * A00 reads the period and the kind from the combos and asks two database functions for the r and
 * m values. If RMArchiw reports that r and m are archived, it only shows a message. Otherwise,
 * after the user confirms, it makes one call per selected id and then refreshes the FR04 grid.
 */
namespace QualaTro.Algor.F1.Finanse
{
    public class FR04DEK : AlgorBase
    {

        public void A00()
        {
            il = RecCount();
            // Nothing happens when RecCount returns zero or less.
            if ( il > 0 )
            {
                string gr =  GridSelRow() ;
                // Characters 0–3 and 5–6 of the combo text become r_kal and m_kal, and every later
                // query uses this pair.
                r_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 0, 4));
                m_kal = ToInt(Substring(ReadCombo("CBROKMCF1"), 5, 2));
                rodz_faktur = ReadCombo("CBRODZODS") ;
                SqlSetCommand(@" SELECT modulf1.rmkal_rm_r(:r_kal::smallint, :m_kal::smallint, 'F1'::character varying) ");
                SqlAddParameter("r_kal",r_kal);
                SqlAddParameter("m_kal",m_kal);
                SqlOpenQuery();
                r = ToInt(ReadSelect()[0]);

                SqlSetCommand(@" SELECT modulf1.rmkal_rm_m(:r_kal::smallint, :m_kal::smallint, 'F1'::character varying) ");
                SqlAddParameter("r_kal",r_kal);
                SqlAddParameter("m_kal",m_kal);
                SqlOpenQuery();
                m = ToInt(ReadSelect()[0]);
                // RMArchiw gets r and m as returned by the database functions, not the raw combo
                // values.
                TN = RMArchiw ( "F1", r, m ) ;
                if(TN)
                {
                    ShowM("W miesiącu archiwalnym nie można księgować","Komunikat",0,2);
                }
                else
                {
                    T = ReadField("id") ;
                    // With no selection, the first value of the id field is used, so exactly one
                    // record is processed.
                    if(IsEmpty(gr))
                        gr = ToString(T[0]);
                    // Only "S" picks the first prompt. Any other value picks the second and is
                    // still passed unchanged as rodz_faktur.
                    if(rodz_faktur == "S") a1 = "Noty od sald \n Czy chcesz wykonać księgowanie zaznaczonych not do miesiąca " + MiesiacRok(m_kal,r_kal) + " ?";
                    else a1 = "Noty od zapłat\n Czy chcesz wykonać księgowanie zaznaczonych not do miesiąca " + MiesiacRok(m_kal,r_kal) + " ?";
                    k = ShowM ( a1, "Komunikat",4, 1 ) ;
                    // Processing starts only when ShowM returns 6.
                    if(k == 6)
                    {
                        ProgressStart();
                        c = ",";
                        // gr is split on commas, and each piece is bound as a long id_notaods in
                        // its own call.
                        foreach(var j in SplitToTabl(gr,c))
                        {
                            // For "WPK" the _anal function runs with b_delete fixed to false.
                            // Otherwise the shorter function runs without it.
                            if(idfirm == "WPK")
                            {
                                SqlSetCommand(@" SELECT modulf1.dekretuj_ods_anal(:r_kal::smallint,:m_kal::smallint,:_k::smallint, :rodz_faktur, :id_notaods::bigint, :b_delete::boolean ) ");
                                SqlAddParameterT<bool>("b_delete", false);
                            }
                            else
                            {
                                SqlSetCommand(@" SELECT modulf1.dekretuj_ods(:r_kal::smallint,:m_kal::smallint,:_k::smallint, :rodz_faktur, :id_notaods::bigint) ");
                            }
                            SqlAddParameter("r_kal",r_kal);
                            SqlAddParameter("m_kal",m_kal);
                            SqlAddParameter("_k",ksiegi);
                            SqlAddParameter("rodz_faktur",rodz_faktur);
                            SqlAddParameterT<long>("id_notaods",j);
                            SqlOpenDml();
                        }
                        ProgressStop();
                        GridRefresh("FR04");
                        ShowM ( "Księgowanie not odsetkowych zakończone", "Finanse") ;
                    }
                }
            }
        }
    }
}
