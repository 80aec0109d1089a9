/*
 * Rebuilds the kraty_matb rows for the object's rok and mc from kraty_mata, kraty_mat and the
 * previous period's kraty_matb rows, once the user confirms. It runs only when the KK06B toolbar
 * period matches rok and mc and RMArchiw reports the year as not archived. Existing rows for the
 * period are deleted before the insert, so a rerun replaces them.
 */
namespace QualaTro.Algor.F1.KratyDekret {

    public class KRATYMATB : AlgorBase {
	
		public void A00 () {
            if ((ToInt(GetToolStripValue("KK06B","KK06B_rok")) != this.rok) || (ToInt(GetToolStripValue("KK06B","KK06B_mc")) != this.mc)) {
                ShowM ("Tylko dla zgodnego z makietą m-ca można uruchamiać tę funkcję !!", "Komunikat", 0, 2);
                return;
            }

            TN = RMArchiw("F1", (int)rok, mc);
            if (TN)
            {
                ShowM("Rok archiwalny - uruchomić funkcji nie można !!", "Komunikat", 0, 2);
                return;
            }

            // Only a return value of 6 continues; any other answer leaves the table unchanged.
            k = ShowM("Czy chcesz dopisać RW do tabeli ( poprzednie dopisanie jest kasowane) ?", "Tabela % zaawansowania", 4, 1);
			if (k != 6)
			{return;}

            // The previous period wraps the year: mc 1 of year R gives r_pop R-1 and m_pop 12.
            if (this.mc == 1)
			{
                r_pop = this.rok - 1;
                m_pop = 12;
			}
			else
			{
                r_pop = this.rok;
                m_pop = this.mc - 1;
			}

            // Deleting first means the insert never duplicates rows for this period; its second
            // branch reads only the r_pop/m_pop rows, which this delete does not touch.
            SqlSetCommand(@" DELETE FROM kraty_matb WHERE (rok,mc)=(:rok,:mc) ");
			SqlAddParameter <short> ("rok",this.rok);
			SqlAddParameter <short> ("mc",this.mc);
			SqlOpenDml ();


			// Both branches give one row per konto, and the outer max merges them. For example, a
			// konto with kw_pm 0 from kraty_mata and 500 carried over keeps 500. The filter keeps
			// only current-period rows with a nonzero amount, all with wsp 100.
			s = @" insert into kraty_matb ( rok, mc, konto, kw_pm, kw_bm, wsp )
                        (
                         select rok, mc, konto, max(kw_pm) as kw_pm, max(kw_bm) as kw_bm, max(wsp) as wsp
                         from (
                                select ma.rok as rok,
                                       ma.mc as mc,
                                       substring(ma.konto,1,10) as konto,
                                       max(coalesce(mat.kw_bm,0.0))-max(coalesce(mat.kw_rk,0.0)) as kw_pm,
                                       sum(case when ma.mc=:mc then ma.kw_bm else 0.0 end) as kw_bm,
                                       100.00::numeric as wsp
                                from  kraty_mata ma
                                left join kraty_mat mat on (mat.rok,mat.mc,mat.konto)=(:r_pop,:m_pop,substring(ma.konto,1,10)) and wsp<100
                                where ((ma.rok,ma.mc)=(:rok,:mc) or (ma.rok,ma.mc)=(:r_pop,:m_pop)) and ma.konto~'^501|^503'
                                group by ma.rok,ma.mc,substring(ma.konto,1,10)
            
                                union all
            
                                select :rok::smallint as rok,
                                       :mc::smallint as mc,
                                       konto,
                                       kw_pm+kw_bm-kw_rk as kw_pm,
                                       0.00::numeric as kw_bm,
                                       100.00::numeric as wsp
                                from kraty_matb mat
                                where (mat.rok,mat.mc)=(:r_pop,:m_pop) and wsp<100
                                       and true
            
                              ) x
                          where (x.rok,x.mc)=(:rok,:mc) and (kw_pm<>0 or kw_bm<>0)
                          group by rok,mc,konto
                        )
                  ";
            SqlSetCommand(s);

            SqlAddParameter("rok", rok);
            SqlAddParameter("mc", mc);
            SqlAddParameter("r_pop", r_pop);
            SqlAddParameter("m_pop", m_pop);
			SqlOpenDml ();

            // Shows the rewritten rows.
            GridRefresh("KK06B");
			ShowM ("Dopisywanie kont zakończone.", "Komunikat", 0, 0);
		}
	}
	
}
