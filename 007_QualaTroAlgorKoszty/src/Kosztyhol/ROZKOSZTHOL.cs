/*
 * Drives a cost settlement through helpers inherited from ReportBase. A00 is the entry point: it
 * converts the calendar and working year and month to integers and stops when RMArchiw flags the
 * working period. Otherwise it keeps id_users_mc in aaa, sets the document date and runs A01
 * through RunAlgor. A01 and A02 share one layout and differ only in the length of their account
 * masks. A10 calls the database function koszt.zamkniecie, and A40 deletes documents by symbol
 * after asking the user for one.
 */
using System;
using System.Linq;

namespace QualaTro.Algor.Koszty.Kosztyhol
{
    public class ROZKOSZTHOL : ReportBase
    {
        /// <summary>
        /// Entry point that must run before the others, because A01, A02, A10 and A40 all pass aaa
        /// back to ZSINIT or ZSDELSD and only this method assigns it.
        /// </summary>
        public void A00()
        {
           _rok = ToInt(rokKal);
           _mc = ToInt(mcKal);
           _r = ToInt(rok);
           _m = ToInt(mc);
          
            // The period check comes before any ZSINIT call. For a month that RMArchiw reports
            // under "F1", the user sees the message and A01 is never started.
            TN = RMArchiw("F1", _r, _m);
            if (TN)
            {
                ShowM(@"W miesiącu archiwalnym nie można rozliczać kosztów", "Komunikat", 0);
                return;
            }
            
          
           aaa = id_users_mc;
           // The date is stored under "d_dowodu" before A01 runs, so every entry A01 builds
           // carries it.
           d_ksi = Data();

            ZSINIT("d_dowodu", d_ksi);
           RunAlgor("A01");
            r = ToInt(_r);
      }


       
        /// <summary>
        /// Builds the settlement with seven-character masks. It runs eight groups that pair each sw
        /// account 5501n with masks 5011, 5021 and 5051, and each 5502n with 5012, 5022 and 5052,
        /// for n from 1 to 4. After the groups it makes four ZSP transfers under a second opis
        /// text.
        /// </summary>
        public void A01()
		{
           ProgressStart();

           // ustawienie parametrów pracy w trybie pust oddziału
           ZSINIT("id_users_mc", aaa);
           ZSINIT("id_ks_oddzial", o);

           // opis i symbol dowodu
           ZSINIT("sdowo", "KOS"); 
            
           ZSINIT("opis", "Rozliczenie k-tów 550");
           // p1, p11, p12 and p13 are overwritten by every group, so each ZSWSP call sees only the
           // four values read just before it.
           p1 = ZSO("sw",@"55011","");
           p11 = ZSO("mw",@"5011...","");
           p12 = ZSO("mw",@"5021...","");
           p13 = ZSO("mw",@"5051...","");
            
           // The parentheses make p11 + p12 + p13 evaluate before being appended after the slash.
           // If those values are numeric they are added first: p1 "X" with 2, 3 and 5 gives
           // "X/10", not "X/235".
           ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

           // Each group makes three ZSN calls that differ only in the mask and the two flags. The
           // first call passes true, false, the middle one false, false and the last one false,
           // true. The third account is the group's sw account followed by 999.
           ZSN ("mw",@"5011xxx","",1,@"5011xxx550",2,@"55011999",true , false);
           ZSN ("mw",@"5021xxx","",1,@"5021xxx550",2,@"55011999",false , false);
           ZSN ("mw",@"5051xxx","",1,@"5051xxx550",2,@"55011999",false , true);

         // The next group repeats the same steps for a different sw account. Only the account
         // numbers change between groups, so adding a group means copying the ZSO, ZSWSP and ZSN
         // block as a whole.
         p1 = ZSO("sw",@"55021","");
         p11 = ZSO("mw",@"5012...","");
         p12 = ZSO("mw",@"5022...","");
         p13 = ZSO("mw",@"5052...","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xxx","",1,@"5012xxx550",2,@"55021999",true , false);
         ZSN ("mw",@"5022xxx","",1,@"5022xxx550",2,@"55021999",false , false);
         ZSN ("mw",@"5052xxx","",1,@"5052xxx550",2,@"55021999",false , true);
        
          p1 = ZSO("sw",@"55012","");
         p11 = ZSO("mw",@"5011...","");
         p12 = ZSO("mw",@"5021...","");
         p13 = ZSO("mw",@"5051...","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5011xxx","",1,@"5011xxx550",2,@"55012999",true , false);
         ZSN ("mw",@"5021xxx","",1,@"5021xxx550",2,@"55012999",false , false);
         ZSN ("mw",@"5051xxx","",1,@"5051xxx550",2,@"55012999",false , true);
             
         p1 = ZSO("sw",@"55022","");
         p11 = ZSO("mw",@"5012...","");
         p12 = ZSO("mw",@"5022...","");
         p13 = ZSO("mw",@"5052...","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xxx","",1,@"5012xxx550",2,@"55022999",true , false);
         ZSN ("mw",@"5022xxx","",1,@"5022xxx550",2,@"55022999",false , false);
         ZSN ("mw",@"5052xxx","",1,@"5052xxx550",2,@"55022999",false , true);

         p1 = ZSO("sw",@"55013","");
         p11 = ZSO("mw",@"5011...","");
         p12 = ZSO("mw",@"5021...","");
         p13 = ZSO("mw",@"5051...","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5011xxx","",1,@"5011xxx550",2,@"55013999",true , false);
         ZSN ("mw",@"5021xxx","",1,@"5021xxx550",2,@"55013999",false , false);
         ZSN ("mw",@"5051xxx","",1,@"5051xxx550",2,@"55013999",false , true);
     
         p1 = ZSO("sw",@"55023","");
         p11 = ZSO("mw",@"5012...","");
         p12 = ZSO("mw",@"5022...","");
         p13 = ZSO("mw",@"5052...","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xxx","",1,@"5012xxx550",2,@"55023999",true , false);
         ZSN ("mw",@"5022xxx","",1,@"5022xxx550",2,@"55023999",false , false);
         ZSN ("mw",@"5052xxx","",1,@"5052xxx550",2,@"55023999",false , true); 

         p1 = ZSO("sw",@"55014","");
         p11 = ZSO("mw",@"5011...","");
         p12 = ZSO("mw",@"5021...","");
         p13 = ZSO("mw",@"5051...","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5011xxx","",1,@"5011xxx550",2,@"55014999",true , false);
         ZSN ("mw",@"5021xxx","",1,@"5021xxx550",2,@"55014999",false , false);
         ZSN ("mw",@"5051xxx","",1,@"5051xxx550",2,@"55014999",false , true);
             
         p1 = ZSO("sw",@"55024","");
         p11 = ZSO("mw",@"5012...","");
         p12 = ZSO("mw",@"5022...","");
         p13 = ZSO("mw",@"5052...","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xxx","",1,@"5012xxx550",2,@"55024999",true , false);
         ZSN ("mw",@"5022xxx","",1,@"5022xxx550",2,@"55024999",false , false);
         ZSN ("mw",@"5052xxx","",1,@"5052xxx550",2,@"55024999",false , true); 
            
         // r przeniesie całej reszty kosztów
         ZSINIT("opis", "Przeniesie k-tów bezp.");
         // The expense masks 501, 502 and 505 go to 711, 712 and 715 with a 1 suffix on side 1,
         // and to the source mask plus 999 on side 2.
         ZSP(@"hw",@"501xxxx","",1,@"711xxxx1",2,@"501xxxx999");
         ZSP(@"hw",@"502xxxx","",1,@"712xxxx1",2,@"502xxxx999");
         ZSP(@"hw",@"505xxxx","",1,@"715xxxx1",2,@"505xxxx999");
         // This call swaps the side numbers of the other three (2 before 1) and keeps the same
         // seven-character mask as in A02.
         ZSP(@"hm",@"2293xxx","",2,@"2291000",1,@"2293xxx");

           ProgressStop();
         
        }

		
       /// <summary>
       /// Same steps as A01, but every expense mask and its derived accounts are one character
       /// shorter (5011.. and 5011xx instead of 5011... and 5011xxx). Apart from the unchanged
       /// 2293xxx line, nothing differs, so a change to one method usually has to be copied to the
       /// other.
       /// </summary>
       public void A02()
		{
           ProgressStart();

           // ustawienie parametrów pracy w trybie pust oddziału
           ZSINIT("id_users_mc", aaa);
           ZSINIT("id_ks_oddzial", o);

           // opis i symbol dowodu
           ZSINIT("sdowo", "KOS"); 
            
           ZSINIT("opis", "Rozliczenie k-tów 550");
           p1 = ZSO("sw",@"55011","");
           p11 = ZSO("mw",@"5011..","");
           p12 = ZSO("mw",@"5021..","");
           p13 = ZSO("mw",@"5051..","");
            
           ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5011xx","",1,@"5011xx550",2,@"55011999",true , false);
         ZSN ("mw",@"5021xx","",1,@"5021xx550",2,@"55011999",false , false);
         ZSN ("mw",@"5051xx","",1,@"5051xx550",2,@"55011999",false , true);
            
         p1 = ZSO("sw",@"55021","");
         p11 = ZSO("mw",@"5012..","");
         p12 = ZSO("mw",@"5022..","");
         p13 = ZSO("mw",@"5052..","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xx","",1,@"5012xx550",2,@"55021999",true , false);
         ZSN ("mw",@"5022xx","",1,@"5022xx550",2,@"55021999",false , false);
         ZSN ("mw",@"5052xx","",1,@"5052xx550",2,@"55021999",false , true);
        
          p1 = ZSO("sw",@"55012","");
         p11 = ZSO("mw",@"5011..","");
         p12 = ZSO("mw",@"5021..","");
         p13 = ZSO("mw",@"5051..","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5011xx","",1,@"5011xx550",2,@"55012999",true , false);
         ZSN ("mw",@"5021xx","",1,@"5021xx550",2,@"55012999",false , false);
         ZSN ("mw",@"5051xx","",1,@"5051xx550",2,@"55012999",false , true);
             
         p1 = ZSO("sw",@"55022","");
         p11 = ZSO("mw",@"5012..","");
         p12 = ZSO("mw",@"5022..","");
         p13 = ZSO("mw",@"5052..","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xx","",1,@"5012xx550",2,@"55022999",true , false);
         ZSN ("mw",@"5022xx","",1,@"5022xx550",2,@"55022999",false , false);
         ZSN ("mw",@"5052xx","",1,@"5052xx550",2,@"55022999",false , true);

         p1 = ZSO("sw",@"55013","");
         p11 = ZSO("mw",@"5011..","");
         p12 = ZSO("mw",@"5021..","");
         p13 = ZSO("mw",@"5051..","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5011xx","",1,@"5011xx550",2,@"55013999",true , false);
         ZSN ("mw",@"5021xx","",1,@"5021xx550",2,@"55013999",false , false);
         ZSN ("mw",@"5051xx","",1,@"5051xx550",2,@"55013999",false , true);
     
         p1 = ZSO("sw",@"55023","");
         p11 = ZSO("mw",@"5012..","");
         p12 = ZSO("mw",@"5022..","");
         p13 = ZSO("mw",@"5052..","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xx","",1,@"5012xx550",2,@"55023999",true , false);
         ZSN ("mw",@"5022xx","",1,@"5022xx550",2,@"55023999",false , false);
         ZSN ("mw",@"5052xx","",1,@"5052xx550",2,@"55023999",false , true); 

         p1 = ZSO("sw",@"55014","");
         p11 = ZSO("mw",@"5011..","");
         p12 = ZSO("mw",@"5021..","");
         p13 = ZSO("mw",@"5051..","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5011xx","",1,@"5011xx550",2,@"55014999",true , false);
         ZSN ("mw",@"5021xx","",1,@"5021xx550",2,@"55014999",false , false);
         ZSN ("mw",@"5051xx","",1,@"5051xx550",2,@"55014999",false , true);
             
         p1 = ZSO("sw",@"55024","");
         p11 = ZSO("mw",@"5012..","");
         p12 = ZSO("mw",@"5022..","");
         p13 = ZSO("mw",@"5052..","");
            
         ZSWSP( "id_konta_kredyt" , (p1 + "/" + (p11 + p12  + p13  )));

         ZSN ("mw",@"5012xx","",1,@"5012xx550",2,@"55024999",true , false);
         ZSN ("mw",@"5022xx","",1,@"5022xx550",2,@"55024999",false , false);
         ZSN ("mw",@"5052xx","",1,@"5052xx550",2,@"55024999",false , true); 
            
         // r przeniesie całej reszty kosztów
         ZSINIT("opis", "Przeniesie k-tów bezp.");
         // The target masks lose a character as well: 711xxx1 here against 711xxxx1 in A01.
         ZSP(@"hw",@"501xxx","",1,@"711xxx1",2,@"501xxx999");
         ZSP(@"hw",@"502xxx","",1,@"712xxx1",2,@"502xxx999");
         ZSP(@"hw",@"505xxx","",1,@"715xxx1",2,@"505xxx999");
         ZSP(@"hm",@"2293xxx","",2,@"2291000",1,@"2293xxx");
            
           ProgressStop();
            
        }
              
         /// <summary>
         /// Sets the same user, branch and document-symbol values as A01, then runs a single SQL
         /// statement instead of building entries.
         /// </summary>
         public void A10()
		{
           ProgressStart();

           // ustawienie parametrów pracy w trybie pust oddziału
           ZSINIT("id_users_mc", aaa);
           ZSINIT("id_ks_oddzial", o);
           ZSINIT("sdowo", "KOS"); 
            
        // The :rok and :ksiegi placeholders are written into the command text and are bound
        // outside this method. The first argument is always an empty varchar.
        SqlSetCommand(@" SELECT koszt.zamkniecie(''::character varying,:rok::int2,:ksiegi::int2)");
        SqlOpenDml();
            ProgressStop();
        }

       
         
         

	/// <summary>
	/// Deletes documents for the user value held in aaa, either all "KOS" documents or those of one
	/// symbol the user types.
	/// </summary>
	public void A40()
		{
            ZSINIT("id_users_mc", aaa);
            ZSINIT("id_ks_oddzial", o);
            x="";
            // The box starts empty because x is reset just above. A result equal to the text
            // "Cancel" ends the method without deleting anything.
            x = MyInputBox("TextBox","Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x,"");

            if (x != "Cancel")
            {
                if (IsEmpty(x)) 
                {
                    // With an empty entry, the fixed symbol "KOS" is passed to ZSDELSD, which the
                    // message reports as deleting all cost documents.
                    ProgressStart();
                    ZSDELSD(aaa,"KOS");
                    ProgressStop();
                    sm = "Wszystkie dowody kosztowe zostały skasowane";
                    ShowM(sm, "Komunikat", 0, 0);
                }
                else if (x != "Cancel" && IsEmpty(x)==false)
                {
                    y = x.Trim();
                    // Contains is a case-sensitive substring test on the trimmed text. "KOS2" and
                    // "XKOS" pass, while "kos" or "KO S" are rejected with the message below.
                    g = y.Contains("KOS");
                    if (g)
                    {
                        ProgressStart();
                        ZSDELSD(aaa,y);
                        ProgressStop();
                        sm =  "Dowody sd= " + y + " zostały skasowane";
                        ShowM(sm, "Komunikat", 0, 0);
                    }
                    else ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0);
                }
            }
		}


	    /// <summary>
	    /// Nothing is prepared here. Each entry point sets its own values through ZSINIT when it
	    /// runs.
	    /// </summary>
	    public override void Init()
	    {

	    }
    }
}
