/*
 * Recalculates one payroll list. It stops if the list's status is set, if T[2] is truthy, or if TN
 * is truthy. For each spec row of the list, it queries place.kod_ubez_max and then either runs the
 * algorithm once per pass or calls AB_READ_WRITE, depending on the company flag. It then shows the
 * non-empty notes gathered in PL_SHOW, stamps the list with the user and time, and refreshes the
 * PN02 grid.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Place
{
	public partial class BPN02O : AlgorBase
	{
		public void A001()
		{
			// Nothing happens when RecCount returns zero or less.
			il = RecCount();

			if (il>0){

				// T[1] is the list id used by every later query.
				T = (object[])ReadField("status","id","storno");

				_rok = ToInt( rokKal );
				_mc = ToInt( mcKal );
				
				id_listy = T[1];
				TN = RMKalArchiw("P1", _rok, _mc);
				T2 = Tabl();
				_uwagi="";

				// Clearing PL_SHOW first means the notes shown at the end come only from this run.
				DTVRemove("PL_SHOW");

				// coalesce turns a null status into false, so TS[0] can be tested directly.
				SqlSetCommand(@" SELECT coalesce(status,false),status_data FROM pl_listy WHERE id=:_id ");
				SqlAddParameter("_id",T[1]);
				SqlOpenQuery();
				TS = ReadSelect();
				if (TS[0]){
					ShowM("List zablokowanych nie można przeliczać","Płace");
					return;
				}
				if (T[2]){
					ShowM("List korygujących nie można przeliczać","Płace");
					return;
				}

				if (TN){
					ShowM("W archiwalnym miesiącu nie można przeliczać","Płace");
					return;
				}
				
				// When status_data is set, the run continues only if ShowM returns 6.
				if (!IsEmpty(TS[1])){

					z = ShowM("Czy przeliczyć całą listę płac ?","Płace",4);

					if (z!=6) return;
				}
				
				SqlSetCommand(@" SELECT pl_algorytm FROM firma ");
				SqlOpenQuery();
				TAlg = (object[])ReadSelect();

				SqlSetCommand(@" SELECT idfirm, coalesce(idoddz,'') FROM iksys.nf_cnf  order by id desc limit 1 ");
				SqlOpenQuery();
				TFirma = (object[])ReadSelect();

				// For example, idfirm 5 with an empty idoddz gives "PLOBLB5".
				alg = "PLOBLB"+TFirma[0]+TFirma[1];
				
				TPr = Tabl(0,0,0,0,0,0,0);
				
				// Columns are read by position, so TR[5] and TR[6] fall back to the spec row's rok
				// and mc when the list has none.
				s1=@"
            		SELECT s.id, s.id_pl_listy, s.id_ka_umowy,s.rok,s.mc,
            			  coalesce(l.rok_dot,s.rok) as rok_dot, coalesce(l.mc_dot,s.mc) as rok_dot,
            			  nazwisko,imie
            		FROM pl_listy_spec s  left join pl_listy l on l.id=s.id_pl_listy
            		WHERE id_pl_listy = :idd order by s.nazwisko
            	";
				
				SqlSetCommand(s1);
				SqlAddParameter("idd",id_listy);
				
				// Cursor 1 stays open while cursor 2 runs a query for each row.
				SqlOpenQuery(1);

				dynamic TR;
				while(SqlRead(1, out TR)){
				
					SqlSetCommand(" SELECT place.kod_ubez_max(:r::int2, :m::int2, :u::int8 ) ");
					SqlAddParameter("r",TR[5]);
					SqlAddParameter("m",TR[6]);
					SqlAddParameter("u",TR[2]);
					
					SqlOpenQuery(2);
					
					TLp = (object[])ReadSelect(2);
					
					lporz_max = TLp[0];
					
					if (TAlg[0]){
					
						// Zero or negative lporz_max skips the row. With 2, passes i=1 and i=2
						// run, and the split warning follows the second pass.
						for(int i=1;(i<=lporz_max && lporz_max>0);i++){
	
							TPr[0]=ToInt(ToString(TR[0]));
							TPr[1]=ToInt(ToString(TR[1]));
							TPr[2]=ToInt(ToString(TR[2]));
							TPr[3]=ToInt(ToString(TR[3]));
							TPr[4]=ToInt(ToString(TR[4]));
							TPr[6]=ToInt(ToString(i));
							
							// Each pass calls AB_READ, RunAlgor and S_WRITE in that order, with
							// the same five keys.
							AB_READ(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
							RunAlgor(alg, 0);
							S_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], TPr[6]);
	
							if (i==lporz_max && i>1){
								
								ShowM("W związku ze zmianą kodu ubezpieczenia nastąpił podział wypłaty u pracownika\n"+TR[7]
							          +" "+TR[8]+"\n Sprawdź naliczoną wypłatę !!!","Płace");
							}
						}

					}
					else{

						TPr[0]=ToInt(ToString(TR[0]));
						TPr[1]=ToInt(ToString(TR[1]));
						TPr[2]=ToInt(ToString(TR[2]));
						TPr[3]=ToInt(ToString(TR[3]));
						TPr[4]=ToInt(ToString(TR[4]));

						// lporz_max is passed straight through, even when it is zero.
						AB_READ_WRITE(TPr[3], TPr[4], TPr[2], TPr[1], lporz_max);
					}

				}
				
				
				
				
				keyT = "PL_SHOW";
				r = DTVCount( keyT, 2, "!=", "");
				
				if (r>0){
					
					// Entries are read by position from 1 to r, and only a non-empty third field
					// is appended.
					for (int i = 1;i<=r;i++){
						
						keyV = DTVReadKeyV( keyT, i);
						T1 = DTVTabl( keyT, keyV);
						
						if (!IsEmpty(T1[2])){
							_uwagi = _uwagi + "\n" + T1[2];
						}
						
					}
					
					if (!IsEmpty(_uwagi)){
						ShowM(_uwagi, "Płace");
					}
				}
				
				// The user comes from iksys.v_users matched on current_user, and the date and time
				// come from now().
				s1=@" UPDATE pl_listy SET osoba = (select osoba from iksys.v_users where user_name = (select current_user)),
            		d_naliczenia = (SELECT now()::date), g_naliczenia = (SELECT now()::time)
            		WHERE id = :idd
            	";

				SqlSetCommand(s1);
				SqlAddParameter("idd",id_listy);
				SqlOpenDml();
				
				GridRefresh("PN02", T[1]);
				
				ShowM("Obliczanie zakończone","Płace",0,0);
			} 
		}
	}
}
