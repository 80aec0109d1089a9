using System;
using System.Drawing.Printing;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
			public class SR01_term_p : AlgorBase
			{
public void A01()
{ //subst
	TGr = (object[])ReadField("term_p",   //@GM_MEMO "A0100"
			"dni_zwrotki", "d_zwrotki");
	//!IsEmpty(dni_zwrotki) && dni_zwrotki > 0 && !IsEmpty(d_zwrotki)
	if (!IsEmpty(TGr[1]) && TGr[1] > 0 && !IsEmpty(TGr[2])) { //if
		// The due date is the delivery date plus the return days, for example a delivery date of
		// 10 March with 14 days gives 24 March before the blocked-day shift.
		dynamic termin = TGr[2].AddDays(TGr[1]);   //subst
		SqlSetCommand("select public.termin_czarny(:d::date)", 0);   //sql
		SqlAddParameterT<DateTime>("d", termin);    //par
		SqlOpenQuery(0, null);  //sql
		R = (object[])ReadSelect(0);
		// The database function may move the date, so the shifted value, not the sum, is saved.
		termin = R[0];   //subst
		SaveField("term_p", termin);  //save
		return;
	} //if
	//!IsEmpty(dni_zwrotki) && dni_zwrotki > 0
	if (!IsEmpty(TGr[1]) && TGr[1] > 0) { //if
		// With return days set but no delivery date, the due date cannot be derived and is
		// cleared.
		SaveField("term_p", NULL); //save
	} //if
} //method A01

public void A02()
{ //subst
	DN = (object[])ReadField("d_dowodu",   //@GM_MEMO "A0200"
			"term_p", "dni_zwrotki",
		          "d_zwrotki");
	//!IsEmpty(term_p) && !IsEmpty(dni_zwrotki) && IsEmpty(d_zwrotki)
	if (!IsEmpty(DN[1]) && !IsEmpty(DN[2]) && IsEmpty(DN[3])) { //if
		ShowM("Uwaga!!! Brak daty dostarczenia",
		      "Komunikat", 0, 3); //ShowM
		// Clearing the due date and setting result to false keeps a due date without a delivery
		// date from being saved.
		SaveField("term_p", NULL); //save
		result = false;
	} //if
	//!IsEmpty(term_p) && term_p < d_dowodu
	if (!IsEmpty(DN[1]) && DN[1] < DN[0]) { //if
		ShowM("Uwaga!!! 'Termin płatności' wcześniejszy od 'Daty wystawienia'.",
		      "Komunikat", 0, 3); //ShowM
	} //if
} //method A02

public void A03()
{ //subst
	TGr = (object[])ReadField("d_dowodu", "term_p",   //@GM_MEMO "A0300"
			"d_sprzedazy", "d_vat",
			"dni_zwrotki", "d_zwrotki");
	//!IsEmpty(dni_zwrotki) && dni_zwrotki > 0 && !IsEmpty(d_zwrotki)
	if (!IsEmpty(TGr[4]) && TGr[4] > 0 && !IsEmpty(TGr[5])) { //if
		dynamic termin = TGr[5].AddDays(TGr[4]);   //subst
		SqlSetCommand("select public.termin_czarny(:d::date)", 0);   //sql
		SqlAddParameterT<DateTime>("d", termin);    //par
		SqlOpenQuery(0, null);  //sql
		R = (object[])ReadSelect(0);
		termin = R[0];   //subst
		SaveField("term_p", termin);  //save
	} //if
	else { //endif
		//!IsEmpty(dni_zwrotki) && dni_zwrotki > 0
		if (!IsEmpty(TGr[4]) && TGr[4] > 0) { //if
			SaveField("term_p", NULL); //save
		} //if
	} //else
	// The second and third selected columns are read as TD[2] and TD[3], so the "2" checks test
	// d_sprzedazy and d_vat settings of the register; coalesce turns a null setting into an empty
	// string so the comparison never meets null.
	SqlSetCommand(" SELECT d_dowodu, d_termin, coalesce(d_sprzedazy,''), coalesce(d_vat,'') FROM mg_rejestry WHERE id = :SR01.id_mg_rejestry ", 0);
		SqlOpenQuery(0, null); //sql
		TD = (object[])ReadSelect(0); //@GM_MEMO A02
		//?TD[3] == "2"
		if (TD[2] == "2") { //if
			// Copies the due date read at the start of this handler, which is the value before
			// this handler saved a new one.
			SaveField("d_sprzedazy", TGr[1]);  //save
		} //if
		//?TD[4] == "2"
		if (TD[3] == "2") { //if
			SaveField("d_vat", TGr[1]);  //save
		} //if
} //method A03

public void A06()
{ //subst
	DN1 = (object[])ReadField("d_dowodu", "id_mg_rejestry",   //@GM_MEMO "A0100"
	"d_sprzedazy");
	
	SqlSetCommand(" Select coalesce(data_licz,0) FROM mg_rejestry WHERE id=:_id",0);   //@GM_MEMO SQL2
		SqlAddParameter("_id",DN1[1]);    //par
		SqlOpenQuery(0,null);  //sql
		DN2 = (object[])ReadSelect(0);  //@GM_MEMO A01
		data = DN2[0];   //subst

	//data == 1
	if (data == 1) {  //if
		result_date = DN1[0];    //subst
	} //if
	else { //endif
		//data == 3
		if (data == 3) {  //if
			result_date = DN1[2];    //subst
		} //if
	} //else
} //method A06


			}
			}
