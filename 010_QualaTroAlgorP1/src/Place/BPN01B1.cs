/*
 * Sets the status flag on payroll lists picked in the grid, together with their spec rows, and
 * refreshes each row in the grid panel. It stops before any update in archived months. Lists of
 * kind P are first checked for an employee with a non-'0' place.kurch_bparch result; such a list
 * stays unchanged, except for idfirm ODG or WPK, which only get a warning.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
	public class BPN01B1 : AlgorBase
	{
		public void A00()
		{
			il = RecCount();

			if (il > 0)
			{
				T1 = ReadField("id", "rodzaj_wypl"); 
				r = ToInt(rokKal);
				m = ToInt(mcKal);
				TN = RMKalArchiw("P1",r,m);

				if (TN) {
					ShowM("W archiwalnych miesiącach nie można blokować list płac ", "Blokowanie list płac", 0, 2);
					return ;
				}
				
				st = GridSelRow();
				
				// With no grid selection, only the first value read by ReadField is used.
				if(IsEmpty(st))
					st=T1[0];
				
				// st is spliced into IN (...), so it must be a comma-separated id list; lists
				// whose status is already true are not returned.
				SqlSetCommand("select id, rodzaj_wypl from pl_listy where id in ("+st+") and status=false order by nr_listy");
				SqlOpenQuery(1);
				
				dynamic row;
				while (SqlRead(1, out row)) {
					B = Tabl(0);
					string kind = System.Convert.ToString(row[1]);
					if (kind=="P" || kind=="p") {

						// LIMIT 1 means only the first matching employee is named in the message.
						s1 = @" select nazwisko||' '||imie 
                                from pl_listy_spec s
            					left join pl_listy l on l.id=s.id_pl_listy
            				    where l.is_angaz and id_pl_listy=:idd and place.kurch_bparch(id_ka_umowy,s.rok,s.mc)<>'0' limit 1
            					";
						SqlSetCommand(s1);
						SqlAddParameter("idd", row[0]);
						SqlOpenQuery(2);
						B = ReadSelect(2);
						
				  		// No matching employee, so the list is updated straight away.
				  		if (!IsSelect) {
							pn = PanelName();
							SqlSetCommand(" UPDATE pl_listy SET status=true WHERE id = :idd; UPDATE pl_listy_spec SET status_spec=true WHERE id_pl_listy = :idd and (select rodzaj_wypl='P' from pl_listy where id=:idd); ", 0);
							SqlAddParameter("idd", row[0]);
							SqlOpenDml();
							GridRefresh(pn,row[0]);
							continue ;
						}

						if((idfirm=="ODG" || idfirm=="WPK")) {
							ShowM("Występują nienaliczone nieobecności u pracownika "+B[0]+" \n Przelicz listę płac", "Blokowanie list płac", 0, 2);
							pn = PanelName();
							SqlSetCommand(" UPDATE pl_listy SET status=true WHERE id = :idd; UPDATE pl_listy_spec SET status_spec=true WHERE id_pl_listy = :idd; ", 0);
							SqlAddParameter("idd", row[0]);
							SqlOpenDml();
							GridRefresh(pn,row[0]);
							continue ;
						}

						// Here the list keeps status false and the loop goes on.
						ShowM("Blokowanie niemożliwe \n Występują nienaliczone nieobecności u pracownika " + B[0] + " \n Przelicz listę płac", "Blokowanie list płac", 0, 2);
					} else {
						// Kinds other than P are updated without the employee check.
						pn = PanelName();
						SqlSetCommand(" UPDATE pl_listy SET status=true WHERE id = :idd; UPDATE pl_listy_spec SET status_spec=true WHERE id_pl_listy = :idd; ", 0);
						SqlAddParameter("idd", row[0]);
						SqlOpenDml();
						GridRefresh(pn,row[0]);
					}
				}
			}
		}
	}
}
