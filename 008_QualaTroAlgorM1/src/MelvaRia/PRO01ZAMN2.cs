/*
 * Checks a database permission for the PRO00 record, then runs algorithm PRO01ZAMN2 and sets
 * kosztorys from its id_table field, or from the PRO01 panel id after a validation query.
 */
using QualaTro.Algor;

using System.Windows.Forms;



namespace QualaTro.Algor.M1.MelvaRia
{
	public partial class PRO01ZAMN2 : AlgorBase
	{
 		public void A04()  
            {
            


		TP = ReadFieldPanel("PRO00","id");

        SqlSetCommand(" SELECT produkcja.uprawnienia('Z'::text,:_id::text) ");
        SqlAddParameterT<string>("_id",TP[0]);
         SqlOpenQuery();
         S= ReadSelect();

         // A false first column ends A04 before any later panel is read or algorithm run.
         if(!S[0])
          {
         ShowM("Projekt zamknięty",
				  "Komunikat",0,Buttons.OK);
			result =false;
            return;
            }




         
            
            T = ReadFieldPanel("PRO01ZAMN1","id");
		    idprojekt = T[0];

             RunAlgor("PRO01ZAMN2",40);
             T = ReadField("id_kontr_perso","name_table","id_table","material_1","obrobka_1");

		    TK = ReadFieldPanel("PRO01","id"); 
            // T[2] is id_table, the third name passed to ReadField.
            if (IsEmpty(T[2]))
            {
            SqlSetCommand(" SELECT produkcja.dodaj_zam_validuj(:_id::bigint) ");
            SqlAddParameterT<long>("_id",TK[0]);
            SqlOpenQuery();
            KOM= ReadSelect(); 
            // An empty message means no objection; kosztorys still gets TK[0] when result becomes
            // false.
            if ( KOM[0] != "")
            {
            ShowM(KOM[0],
				  "Komunikat",0,Buttons.OK);
			 result =false;
             }
         
             kosztorys = TK[0];

             return;
            }

         
		    kosztorys = T[2];

 		}

       }
    }
