/*
 * Adds inventory differences for the current group once checks pass. It looks up the group's
 * posted flag and posting date in na_grupy_inw, and stops with a message if the differences are
 * already posted, the date is missing, or that date's month is archived. After confirmation it
 * calls narz.na_inw_dopisanie and reports its result code.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.N1.NaInwentaryzacja {
public class NARZINWD : AlgorBase {
	public void A00() {
	il=RecCount();
	if(il>0) {
		 TGr=ReadField("id","rok","grupa");
		// rok_kal and mc_kal are the calendar year and month of the posting date, which the
		// archive check uses instead of the group's rok.
		SqlSetCommand("SELECT roznice_dopisano, d_dopisania, extract(year from d_dopisania)::int2 as rok_kal, extract(month from d_dopisania)::int2 as mc_kal FROM na_grupy_inw WHERE rok=:_rok AND grupa=:_grupa", 0); 
		SqlAddParameter("_rok", TGr[1]);
		SqlAddParameter("_grupa", TGr[2]);
		SqlOpenQuery(0, null); 
		 DOPISANO=ReadSelect(0);
		if(DOPISANO[0]) {
			ShowM("Dopisanie różnic anulowane \n Skreśl najpierw dopisane różnice inwentaryzacyjne dla grupy "+ToString(TGr[2]),"Narzędziownia",0,2);
		} else if(IsEmpty(DOPISANO[1])) {
			ShowM("Dopisanie różnic anulowane \n Uzupełnij datę dopisania różnic dla grupy "+ToString(TGr[2])+" \n w punkcie 'Deklaracja grup arkuszy' ","Narzędziownia",0,2);
		} else {
			TN=RMArchiw("N1",DOPISANO[2],DOPISANO[3]);
			if(TN) {
				ShowM("Rok miesiąc archiwalny w module NARZĘDZIOWNIA. \n\nDopisanie różnic inwentaryzacyjnych niemożliwe!","Narzędziownia",0,2);
					return;
			}
			
			 k=ShowM("Czy dopisać różnice inwentaryzacyjne dla grupy "+TGr[2],"Narzędziownia",4,1);
			// Only a reply of 6 runs the posting; any other answer ends without a message.
			if(k==6) { 
				SqlSetCommand(" SELECT narz.na_inw_dopisanie(:NI04.id::bigint) ",0);
				SqlOpenQuery(0, null); 
				TW=ReadSelect(0);
				// Codes 0 to 3 each get their own message; any other value shows the generic
				// error.
				if(TW[0]==0) { 
					ShowM("Dopisanie różnic inwentaryzacyjnych dla grupy "+ToString(TGr[2])+" zakończone","Narzędziownia",0,0);
				} else if(TW[0]==1) {
					ShowM("Brak deklaracji dokumentów różnic inwentaryzacyjnych 'RI+' i 'RI-' w 'Deklaracja dowodów' w 'Administracja' w module Narzędziownia","Narzędziownia",0,2);
				} else if(TW[0]==2){
					ShowM("Brak różnic inwentaryzacyjnych - dopisanie nie nastąpi","Narzędziownia",0,0);
				} else if(TW[0]==3){
					ShowM("W deklaracji grup brak daty dopisania różnic inwentaryzacyjnych","Narzędziownia",0,2);
				} else {
					ShowM("Wystąpiły błędy","Narzędziownia",0,2);
				}
				GridRefresh("NI04");
			} 
		}
	}
}
}
}
