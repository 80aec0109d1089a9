namespace QualaTro.Algor.P1.Kadry {
	public class BHR01Z : AlgorBase {
		public void A00() {
			// Nothing runs unless RecCount is positive; T[0] below is the id used by every
			// statement.
			il = RecCount();
			if (il>0) {
				T = ((object[])ReadField("id"));
	            SqlSetCommand(" SELECT prac, zlec, nr_prac, nazwisko, imie FROM ka_perso WHERE id = :_id ");
				SqlAddParameter("_id", T[0]);
				SqlOpenQuery();
				// TGrid follows the SELECT column order: index 1 is zlec, 2 to 4 are nr_prac,
				// nazwisko and imie, shown in the messages.
				TGrid = ((object[])ReadSelect());
                x = ShowM("Czy dopisać pracownika "+TGrid[2]+" "+TGrid[3]+" "+TGrid[4]+" do zleceniobiorców?","Kadry",4,1);
				// An empty zlec becomes "-", which matches neither "A" nor "P" and so leads to the
				// update branch.
				TGrid[1] = IsEmpty(TGrid[1]) ? "-" : TGrid[1];
                // Changes are made only when ShowM returns 6.
                if (x == 6) {
					if (TGrid[1] == "A"){
						ShowM("Pracownik "+TGrid[2]+" "+TGrid[3]+" "+TGrid[4]+" jest już w zleceniobiorcach Archiwum","Kadry",0,2);
					}
					else if (TGrid[1] == "P") {
						ShowM("Pracownik "+TGrid[2]+" "+TGrid[3]+" "+TGrid[4]+" jest już w zleceniobiorcach Aktywnych","Kadry",0,2);
					}
					else {
						SqlSetCommand(" UPDATE ka_perso SET zlec='P' WHERE id = :idd ");
						SqlAddParameter("idd",T[0]);
						SqlOpenDml();
	                    // zlec is set to 'P' before the database function assigns a number.
	                    SqlSetCommand(" SELECT iksys.numer_prac_nadaj(:idd::bigint) ");
						SqlAddParameter("idd",T[0]);
						SqlOpenQuery();
						OK = ((object[])ReadSelect());
						if (IsSelect) {
							ShowM("Pracownik "+TGrid[2]+" "+TGrid[3]+" "+TGrid[4]+" został dopisany do zleceniobiorców" ,"Kadry",0,0);
                            GridRefresh("HR01");
						}
						else {
							// With no row from the numbering query, zlec is set back to null and
							// the grid is not refreshed.
							SqlSetCommand(" UPDATE ka_perso SET zlec=null::text WHERE id = :idd ");
							SqlAddParameter("idd",T[0]);
							SqlOpenDml();
							ShowM("Pracownik nie został dopisany z powodu nieprawidłowej numeracji \n Skontaktuj się z serwisem" ,"Kadry",0,2);
						}
					}
				}
			}
		}
	}
}
