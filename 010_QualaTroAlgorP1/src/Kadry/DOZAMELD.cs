/*
 * Copies the currently selected address row into a new row of kind 1 for the same person. The copy
 * is made only when the source has a start date and that person has no kind-1 row with that date
 * yet. Each query's results are kept in fields, so the read, the check and the insert must run in
 * that order.
 */
namespace QualaTro.Algor.P1.Kadry
{
    public class DOZAMELD : AlgorBase
    {
        public void A00()
        {
	// When RecCount is zero or less, nothing runs and no message is shown.
	il = RecCount();
	if(il > 0)
	{

TT = ReadField("id"); 
s1 = @"
            			SELECT d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc, gmina,
            			kod_gus, powiat, wojewodztwo, telefon, komorka, email, id_ka_perso, kraj
            			FROM ka_adresy
            			WHERE id = :_id
            		"; 
SqlSetCommand(s1); 
SqlAddParameter("_id", TT[0]);
	SqlOpenQuery();
	// TGrid follows the SELECT column order, so for example TGrid[0] is d_od and TGrid[14] is
	// id_ka_perso.
	TGrid = ReadSelect();
	if(IsEmpty(TGrid[0]))
	{
		ShowM("Brak daty obowiązywania od - przepisanie nie nastąpi", "Komunikat", 0, 2);
		return;
	}//if(IsEmpty(TGrid[0]))

	// rodzaj is compared as the text '1' here but inserted as the number 1 below.
	SqlSetCommand(" SELECT id FROM ka_adresy WHERE id_ka_perso=:id_perso AND d_od=:d_od AND rodzaj='1' "); 
	SqlAddParameter("id_perso", TGrid[14]);
	SqlAddParameter("d_od", TGrid[0]);
	SqlOpenQuery();
	TCheck = ReadSelect();
	// If IsSelect reports any matching row, the insert is refused and no duplicate date is
	// created.
	if(IsSelect)
	{
		ShowM("W adresie zameldowania jest już wpis z taką datą - przepisanie nie nastąpi", "Komunikat", 0, 2);
		return;
	}//if(IsSelect)

s2 =
			@"
            				INSERT INTO ka_adresy (rodzaj,d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc,
            				            		  gmina, kod_gus, powiat, wojewodztwo, telefon, komorka, email, id_ka_perso, kraj)
            				VALUES(1,:d_od, :ulica, :nr_domu, :nr_lokalu, :kod_pocztowy, :poczta, :miejscowosc,
            						 :gmina, :kod_gus, :powiat, :wojewodztwo, :telefon, :komorka, :email, :id_ka_perso, :kraj);
            					     ";
   
            SqlSetCommand(s2);
// Parameters follow TGrid positions; d_od, nr_domu and id_ka_perso are passed without the string
// type.
SqlAddParameter("d_od", TGrid[0]);
SqlAddParameterT<string>("ulica", TGrid[1]);
SqlAddParameter("nr_domu", TGrid[2]);
SqlAddParameterT<string>("nr_lokalu", TGrid[3]);
SqlAddParameterT<string>("kod_pocztowy", TGrid[4]);
SqlAddParameterT<string>("poczta", TGrid[5]);
SqlAddParameterT<string>("miejscowosc", TGrid[6]);
SqlAddParameterT<string>("gmina", TGrid[7]);
SqlAddParameterT<string>("kod_gus", TGrid[8]);
SqlAddParameterT<string>("powiat", TGrid[9]);
SqlAddParameterT<string>("wojewodztwo", TGrid[10]);
SqlAddParameterT<string>("telefon", TGrid[11]);
SqlAddParameterT<string>("komorka", TGrid[12]);
SqlAddParameterT<string>("email", TGrid[13]);
SqlAddParameter("id_ka_perso", TGrid[14]);
SqlAddParameterT<string>("kraj", TGrid[15]);
// After the insert runs, a confirmation is shown and focus moves to panel HR01D2C.
SqlOpenDml();
ShowM("Przepisanie zakończone", "Komunikat", 0, 0);
PanelFocus("HR01D2C");

}//if(il > 0)
        }
    }//public class
}//namespace
