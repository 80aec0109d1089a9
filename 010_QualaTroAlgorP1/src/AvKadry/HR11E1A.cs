/*
 * Event handlers for an AlgorBase form. A00 paints the STATUS dictionary as a two-column colored
 * legend on a gradient. A04, A06, A09 and A11 check the current record, and on failure show a
 * message and set result to false. A04 checks the contract end date, while A06, A09 and A11
 * compare the record's year and month with the P1 module's calendar period. A05 copies the year
 * combo into the record, and A13 refreshes the grid when a period combo changes.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.P1.AvKadry
{
   public class HR11E1A : AlgorBase
   {
    // **************************************************
    public void A00 ()
    { // ReadStatusa 
      SqlSetCommand(" SELECT poz.kods as v, poz.opis as k FROM ka_slownik sl JOIN ka_slownik_poz poz ON poz.id_ka_slownik = sl.id AND sl.kods = 'STATUS' ORDER BY poz.kods");
      SqlOpenQuery(1);
      GradRectangle("240;236;220","236;220;160", 0, 0, 0, 0, 0, 0 );
      font = Tabl("Verdana",10,0);
      color = "0;0;0"; color1 = "128;48;16"; color2 = "48;128;16";
      y = 10; x = 100; z=0;
      dynamic R;
      while (SqlRead(1, out R))
      { z = z + 1;
        // Color starts black, so the first entry gets color1 and later entries alternate between
        // color1 and color2.
        color = color == color1 ? color2 : color1;
        DrawString(ToString(R[0]),"font",color, x , y);
        DrawString(ToString(R[1]),"font",color,x+40,y);
        // z cycles 1,2: entry one draws at x=100, then x moves to 320; entry two draws at 320,
        // then y drops 13 and x returns to 100, giving two entries per row.
        if (z==2) {y = y + 13;} else {y=y;}
        if (z==1)  {x=x+220;} else {x=x-220;}
        if (z==2) z=0;
        } //  A00
        }
    // **************************************************
    public void A04()
    { // Sparwdzenie statusu rekordu pracownika 
      DEND = ReadFieldMaster("d_end_umowy");
      // Any non-empty contract end date is enough to stop here.
      if (!IsEmpty(DEND[0]))
        {
              ShowM("Pracownik zwolniony - nie można  kontynuować (sprawdź datę zwolnienia) ","Komunikat",0,2); result = false;
        }}
    // **************************************************
    public void A05()
    { // Rok GRIDu
      _r = ReadCombo("CBROK");  SaveField("rok", _r);
       } // A05 
   // **************************************************
   public void A06()
   { // Vervifikacja kalendarza
     T = ReadField("rok", "mc");
     // The row comparison is lexicographic: a record of 2023/5 against a calendar of 2023/6 yields
     // true, so every month before the calendar period is rejected as archival.
     SqlSetCommand(" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
     SqlAddParameter("r", ToInt(T[0])); SqlAddParameter("m", ToInt(T[1]));
     SqlOpenQuery(); A = ReadSelect(0);
     if (A[0])
       { ShowM("Zapis archiwalny - Nie można edytować","Komunikat",0,2); result = false; return; }
   } //  A06
   // **************************************************
   public void A09()
   { // Verifikacja kalendarza
      T = ReadField("rok", "mc");
      SqlSetCommand(" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
      SqlAddParameter("r", ToInt(T[0])); SqlAddParameter("m", ToInt(T[1]));
      SqlOpenQuery(); A = ReadSelect(0);
      if (A[0])
      { ShowM("Zapis archiwalny - Nie można zapisywać","Komunikat",0,2); result = false; return; }
    // Both years are compared as strings, so the combo text must match the stored year exactly.
    r1 = ReadCombo("CBROK"); 
    TROK=ReadField("rok");
    r2=ToString(TROK[0]); 
    if (r1!=r2)
    {       ShowM("Rok zakładki (" + r1 + ") i rok z rekordu rcp (" + r2 + ") jest niezgodny","Komunikat",0,2);
				  result = false;} 
 } // A09
        // **************************************************
    public void A11()
   { // Verifikacja kalendarza
      T = ReadField("rok", "mc");
      SqlSetCommand(" SELECT (:r,:m) < (moduly.rok_kal,moduly.mc_kal) FROM iksys.moduly WHERE moduly.modul::text = 'P1'::text ");
      SqlAddParameter("r", ToInt(T[0])); SqlAddParameter("m", ToInt(T[1]));
      SqlOpenQuery(); A = ReadSelect(0);
      if (A[0])
        {ShowM("Zapis archiwalny - Nie można kasować","Komunikat",0,2); result = false; return; }
    } //  A11
    // **************************************************
        public void  A13()
        { // Odświeżanie - 
           // Both the year and month combos trigger the same grid refresh.
           if (Combo == "CBROK") { GridRefresh("HR11E1A"); }
           if (Combo == "CBMC1") { GridRefresh("HR11E1A"); }

        }
      //  ***********************************************
    }
}
