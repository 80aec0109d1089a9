/*
 * Event handlers for a form row holding sign-up, resignation and change dates, contribution rates
 * and a disposition. A05 copies six fields from the row before position PosCP(0). A09 validates
 * the dates against the disposition and sets the reduced-contribution flag. A11 guards deletion.
 * A10 and A12 refresh the related grids. Failures show a message and set result to false.
 */
#pragma warning disable 1591

namespace QualaTro.Algor.P1.AvKadry
{

public class HR30B1A : AlgorBase
{
 public void A05()
  {
   iRec = PosCP(0);
   // Runs only when PosCP(0) is above zero, so row iRec - 1 is at least 0. For example, iRec 3
   // reads row 2.
   if (iRec > 0)
    {
     T = ReadCP(0, iRec - 1, "d_podpis", "skl_prac_podst","skl_prac_dodat"
                  ,"skl_firm_podst","skl_firm_dodat","obnizenie_skladki");

     SaveField("d_podpis", T[0],"skl_prac_podst", T[1]
              ,"skl_prac_dodat", T[2],"skl_firm_podst", T[3]
              ,"skl_firm_dodat", T[4] ,"obnizenie_skladki", T[5]);

    };
  }

 public void A09() 
       {
        T = (object[])ReadField("d_zmiany", "d_podpis","d_wypis","skl_prac_podst","obnizenie_skladki","dyspozycje");
	     if (IsEmpty(T[1]) && IsEmpty(T[2]))
	      {
	       ShowM("Uzupełnij datę zapisu lub datę rezygnacji");
	       result = false;
	      } // if

	     if( !IsEmpty(T[1]) && T[0] < T[1])
	      {
	       ShowM("Data zmiany nie może być mniejsza niż data Zapisu do PPK");
	       result = false;
	      } // if

          // Disposition 2 and a resignation date must come together. A date with disposition 1, or
          // disposition 2 with no date, fails. A null disposition counts as 0.
          if ( (!IsEmpty(T[2]) && Coalesce(T[5], 0) != 2) || (IsEmpty(T[2]) && Coalesce(T[5], 0) == 2))
	      {
	       ShowM("Przy rezygnacji musi być wypełniona data rezygnacji i Dyspozycja ='Rezygnacja' ");
	       result = false;
	      } // if

          if (!IsEmpty(T[2]))
              {
               if (T[0] != T[2])
                {
	             ShowM("Data zmiany powinna być równa  dacie Rezygnacji z PPK");
	             result = false;
	            }; // if
              };

            // Runs even when the checks above failed. A basic employee rate of 1.5 sets the flag,
            // and 2 or more clears it.
            if (T[3] < 2)
                {
                 SaveField("obnizenie_skladki", true);
                }
            else
                {
                 SaveField("obnizenie_skladki", NULL);
                 };

        ID = (object[])ReadField("id");
        // Compares the stored d_zmiany, not the edited one, with today. A past date only warns and
        // leaves result unchanged.
        SqlSetCommand(" SELECT d_zmiany<now()::date from ka_ppk where id=:id " ,0);
        SqlAddParameterT<long>("id" , ID[0] );
        SqlOpenQuery(0);
        KOM = (object[])ReadSelect(0);
        if(KOM!=null && KOM[0] )
           {
            ShowM("UWAGA !!! Zmiana archiwalnego rekordu może mieć wpływ na naliczanie składek "); 
            };
 
 	 }

 public void A10()
   {
    ID = (object[])ReadFieldMaster("id");
    GridRefreshMyForm("HR30B", ID[0]);
    GridRefresh("HR30B");
    GridRefreshMyForm("HR30B1B");
    GridRefreshMyForm("HR30B1C");
   } // A10

 public void A11()
   {
    ID = (object[])ReadField("id");
    SqlSetCommand(" SELECT d_zmiany<now()::date, coalesce(wysylka_zgloszenia,false ) from ka_ppk where id=:id " ,0);
    SqlAddParameterT<long>("id" , ID[0] );
    SqlOpenQuery(0);
    KOM = (object[])ReadSelect(0);
    if(KOM!=null && KOM[0] )
	  {
	   ShowM("UWAGA !!! Kasowanie archiwalnego rekordu może mieć wpływ na naliczanie składek ");
	   // Deletion is refused only for a past-dated row whose sent flag is true. Coalesce turns a
	   // null flag into false.
	   if( KOM[1] )
	    {
	     ShowM("UWAGA !!! Kasowanie archiwalnego rekordu może mieć wpływ na naliczanie składek. \n Przed skasowaniem trzeba zmienić parametr Wysłane ");
	     result = false;
	      } // if
	     } // if  
   } // A11

   
 public void A12()
    {
     // Unlike A10, this does not call GridRefresh on HR30B.
     ID = (object[])ReadFieldMaster("id");
     GridRefreshMyForm("HR30B", ID[0]);
     GridRefreshMyForm("HR30B1B");
     GridRefreshMyForm("HR30B1C");
    
           } // A12


}// HR30B1A

}// namespace QualaTro.Algor.P1.AvKadry

#pragma warning restore 1591
