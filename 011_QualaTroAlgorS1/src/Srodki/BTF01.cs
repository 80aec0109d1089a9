/*
 * Runs the monthly depreciation calculation for fixed assets for the calendar period in
 * rokKal/mcKal, and refuses archived months. After the user confirms, it gets a query text from
 * the database function select_string and runs it to list asset records. It then calls
 * st.st_obl_mc once per record inside one transaction, with user triggers on three tables switched
 * off. Table statistics are refreshed before and after that transaction, and moduly_noty is called
 * last for the same period.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
namespace QualaTro.Algor.S1.Srodki
{
	/// <summary>
	/// Obliczanie amortyzacji
	/// </summary> 
	public class BTF01 : AlgorBase 
	{	
		public void A00()
		{			
			this.TN = this.RMKalArchiw("S1",this.rokKal,this.mcKal);			
			// The calculation goes ahead only when RMKalArchiw reports the period as not archived;
			// otherwise the else branch shows a message and exits.
			if (!this.TN)
			{
				this.k = this.ShowM("Czy wykonać obliczenie amortyzacji na " + this.MiesiacRok(this.mcKal,this.rokKal),"Środki Trwałe",4,1);
				// Any answer other than 6 leaves the method without touching the database.
				if (this.k == 6)
				{
					this.s1 = @"
            						select
            							distinct on (e.nrinw,e.id) e.id,e.nrinw
            						from st_stewi e
            						left join  st_stam s on e.id=s.id_st_stewi
            						left join
            							( select id_st_stam,id_st_zrodla,
            								coalesce(sum(coalesce(wzw_da,0)-coalesce(wzm_da,0)),0) as war,
            								coalesce(sum(coalesce(uzw,0)-coalesce(uzm,0)+coalesce(rata,0)),0) as um
            							  from st_stam_k
            							  where mc<=:_mc
            					  		  group by id_st_stam,id_st_zrodla
            							) as sm0 on sm0.id_st_stam=s.id
            						where (rok=:_rok and coalesce(war,0)<>coalesce(um,0) and coalesce(war,0)<>0.01) or
            							 (exists (select id from st_stdow_arch
            									where (extract(year from d_dowodu),extract(month from d_dowodu) )>=(:_rok_kal,:_mc_kal)
            				      				and id_st_stewi=e.id
            								    )
            						      )
            							and where_oddzial(e.oddzial::text,oddzial()::text)
            
            						order by e.nrinw
            
            						";
					// The row query is built on the server: select_string gets the key 'BTF01' and
					// the four period values as text, and the first returned column (SEL[0]) is
					// then run on cursor 1.
					this.SqlSetCommand("select public.select_string('BTF01'::text,array[:_rok_kal::text,:_mc_kal::text,:_rok::text,:_mc::text]::text[])",0);
					this.SqlAddParameter<short>("_rok_kal", this.rokKal);
					this.SqlAddParameter<short>("_mc_kal", this.mcKal);
					this.SqlAddParameter<short>("_rok", this.rok);
					this.SqlAddParameter<short>("_mc", this.mc);
					this.SqlOpenQuery();
					this.SEL = this.ReadSelect();
					this.SqlSetCommand(this.SEL[0]);
					this.SqlOpenQuery(1);
					this.SSS = this.ReadSelect(1);					
					this.lp = 0;
					// VACUUM cannot run inside a PostgreSQL transaction block, so these statements
					// come before SqlBegin and the later ones come after SqlCommit.
					this.SqlSetCommand(" VACUUM ANALYZE public.st_stdow ");
					this.SqlOpenDml();
					this.SqlSetCommand(" VACUUM ANALYZE public.st_stdow_poz ");
					this.SqlOpenDml();
					this.SqlBegin();
					// DISABLE TRIGGER USER turns off only user-defined triggers, so internally
					// generated constraint triggers such as foreign-key checks stay active. The
					// triggers are re-enabled before the commit, inside the same transaction.
					this.SqlSetCommand(" ALTeR TABLE st_stewi disable trigger USER ");
					this.SqlOpenDml();
					this.SqlSetCommand(" ALTeR TABLE st_stdow disable trigger USER ");
					this.SqlOpenDml();
					this.SqlSetCommand(" ALTeR TABLE st_stdow_poz disable trigger USER ");
					this.SqlOpenDml();					
					this.CurRecordZero(1);
					dynamic rekord;
					while (this.SqlRead(1, out rekord))
					{
						// rekord[0] is passed as the int8 asset id. A non-empty text result is
						// shown to the user but does not stop the loop.
						this.SqlSetCommand(" select st.st_obl_mc(:stewi::int8,:_rok_kal ::int2, :_mc_kal ::int2)");
						this.SqlAddParameterT<long>("stewi", rekord[0]);
						this.SqlAddParameter<short>("_rok_kal", this.rokKal);
						this.SqlAddParameter<short>("_mc_kal", this.mcKal);
						this.SqlOpenQuery(2);
						this.SSS = this.ReadSelect(2);						
						if (!this.IsEmpty(this.SSS[0]))
						{
							this.ShowM(this.SSS[0],"Komunikat",0,3);
						}
						this.lp  = this.lp + 1;
						// Progress is refreshed on every 50th record, for example after records 50
						// and 100, with rekord[1] passed to SetCursor.
						this.mm = this.lp%50;
						if (this.mm == 0)
						{
							this.SetCursor(2,"Obliczanie - proszę czekać",rekord[1],2);
						}
					}
					this.SqlSetCommand(" ALTeR TABLE st_stewi enable trigger USER ");
					this.SqlOpenDml();
					this.SqlSetCommand(" ALTeR TABLE st_stdow enable trigger USER ");
					this.SqlOpenDml();
					this.SqlSetCommand(" ALTeR TABLE st_stdow_poz enable trigger USER ");
					this.SqlOpenDml();					
					this.SqlCommit();
					this.SqlSetCommand(" VACUUM ANALYZE public.st_stam ");
					this.SqlOpenDml();
					this.SqlSetCommand(" VACUUM ANALYZE public.st_stam_m ");
					this.SqlOpenDml();
					this.SqlSetCommand(" VACUUM ANALYZE public.st_stam_k ");
					this.SqlOpenDml();
					this.SetCursor();					
					this.ShowM("Obliczenie zakończone");					
					// Runs after the commit, so it works on the committed depreciation results.
					this.SqlSetCommand(@"  select iksys.moduly_noty('AS1'::text, :_rok_kal::int2, :_ksiegi::int2, :_mc_kal::int2);");
					this.SqlAddParameter<short>("_rok_kal", this.rokKal);
					this.SqlAddParameter<short>("_mc_kal", this.mcKal);
					this.SqlAddParameter("_ksiegi", this.ksiegi);
					this.SqlOpenDml();
					return;
				}
			}
			else
			{
				this.ShowM("W miesiącach archiwalnych nie można liczyć amortyzacji","Komunikat",0,2);
				return;
			}
		}
	}
}
