/*
 * Decides whether the current order position may be deleted. It sets the flag kasowanie, then
 * looks up the position id in two linking tables. For two firm identifiers it also checks the
 * parent order's register and status. Any hit shows a message and sets result to false, and the
 * two link checks also return at once.
 */
using System;
using QualaTro.Algor.M1;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.AvZamowienia
{
	public partial class OR02SPEC: AlgorBase
	{
		public  void A11()  {
				kasowanie =  true;  // wartość logiczna
//  nie można skasować rekordu jeżeli już jest powiązany z dokumentem

                Rpoz = (Object[])this.ReadField("id");
                Rpoz_g = (Object[])this.ReadField("id");
				// T[0] holds the position id used by both existence queries, and T[1] holds the
				// parent order id used by the status query.
				T = (Object[])ReadField("id", "id_mg_zam_obce");
			    SqlSetCommand(  
                                "SELECT exists (select 1 "
                    			        +"from mg_velsavik_pozycje where id_mg_zam_obce_poz = :id_zam"
                                         +")",0);

				SqlAddParameterT<long>("id_zam" , T[0]);
				SqlOpenQuery(0);
				// The EXISTS query returns one boolean row, so N[0] is true when at least one
				// linking row exists.
				N = (Object[])ReadSelect();
				// N[0] = true znaczy ze jest juz powiazany velsavik_pozycje
				if (N[0]) {
    				ShowM("Nie można kasować rekordu. Pozycja już jest realizowana "
                	             ,"Komunikat",0,2); //Abort
    				result = false;
    				return;
				}

             // Same pattern against the supplier-order position table, and reusing slot 0 replaces
             // the previous command.
             SqlSetCommand(  
                                "SELECT exists (select 1 "
                                    +"from mg_zam_wlasne_poz where id_mg_zam_obce_poz = :id_zam"
                                     +")",0);

				SqlAddParameterT<long>("id_zam" , T[0]);
				SqlOpenQuery(0);
				N = (Object[])ReadSelect();
				if (N[0]) {
    				ShowM("Nie można kasować rekordu. Pozycja już jest wysłana do zamówień do dostawcy "
                	             ,"Komunikat",0,2); //Abort
    				result = false;
    				return;
				}

            /*Wyciaganie danych zamowienia z systemu zewnetrznego*/

			if( idfirm == "WELBELOR" || idfirm == "DEM"){
	            s3 =
	                "\r\n"
	                +  "                        select r.rejestr, \r\n"
	                +  "                               z.icolor2,\r\n"   
	                +  "                               p.opis\r\n"   
	                +  "                        from mg_zam_obce z\r\n"
	                +  "                        join mg_zam_rejestry r on r.id = z.id_mg_zam_rejestry\r\n"  
	                +  "                        left join firma_slownik_poz p on p.parametr = z.icolor2::text and p.id_firma_slownik = (SELECT id FROM firma_slownik fs WHERE fs.kods = 'ZAMSTATUS')\r\n"  
	                +  "                        where z.id = :id_zam_obce\r\n"
	                +  "                      ";
	            SqlSetCommand(s3);
				SqlAddParameterT<long>("id_zam_obce" , T[1]);
				SqlOpenQuery(0);
				GR = (Object[])ReadSelect();
				// Deletion is blocked only for register PRO with a non-empty status equal to 5 or
				// 16; this branch sets result without returning.
				if (GR[0] == "PRO" && !IsEmpty(GR[1]) && (GR[1] == 5 || GR[1] == 16))
				{
                    this.ShowM("Nie można kasować rekordu. Zamówienie ma status '" + ToString(GR[2]) + "'", "Komunikat", 0, 2);

					result = false;
				}


			}
		}

		
	}
}
