/*
 * Handlers for a grid of warehouse document positions tied to an invoice position. A01 prepares
 * the grid: it stores the warehouse's id_mg_aslin and id in view variables, draws the footer
 * through A03, and picks visible columns from the document type's opera value. A02 recomputes
 * signed net totals for the invoice position and pushes them to ks_faz_poz and the invoice header.
 * A04 and A06 veto inserts and updates by setting result to false. A03 draws the totals footer and
 * is called again by A10.
 */
using QualaTro.Algor;
using System.Collections.Generic; using System.Linq; using System.Text;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup {
	public class ZAR01SPECMG_PZ : AlgorBase {

		//-----------------------------------------------------------------------------------------------------------------
		//  Główny GRID
		public void A01() {
			GridRefresh("ZAR01SPECMG_PZ");  //### main -> focus !!! OBLIGATORYJNE na gridach.. 

			// Element 0 is the warehouse id and element 1 the VAT rate id; A02 reads the same pair
			// and binds element 1 as id_sl_vat.
			Tid_mg_magazyny = ReadFieldMaster("id_mg_magazyny","id_sl_vat");

			Tid_mg_aslin = GetDTP("mg_magazyny", Tid_mg_magazyny[0], "id_mg_aslin");
			SaveView(":SR01VELSAVIK.id_mg_aslin", Tid_mg_aslin[0]);
			SaveView(":id_mg_magazyny", Tid_mg_magazyny[0]);

			A03();

			//Rodzaj dokumentu jest wypełniony na formie. Na gridzie jest brany z formy.

			TVelsavik = ReadFieldMaster2("id_mg_dowody");
			// This compares with 0 rather than calling IsEmpty, and returning here leaves both
			// columns as they were.
			if (TVelsavik[0]==0) {
				ShowM("Nie wybrano rodzaju dowodu magazynowego.", "Magazyn");
				return;
			}
			SqlSetCommand(" SELECT opera FROM mg_dowody WHERE id = :_id ");
			SqlAddParameter("_id", TVelsavik[0]);
			SqlOpenQuery ();
			TOp = ReadSelect();

			// Opera "2" shows id_mg_kpr and hides id_mg_slin; any other value, including no value,
			// does the opposite.
			if (TOp[0]=="2") {
				HideColumn("id_mg_slin", true);
				HideColumn("id_mg_kpr", false);
			}
			else {
				HideColumn("id_mg_slin", false);
				HideColumn("id_mg_kpr", true);
			}
		} //### end of A01
		
		//-----------------------------------------------------------------------------------------------------------------
		//  Aktualizacja dokumentu w nagłówkach
		
		
		public void A02() {
			Tid_mg_magazyny = ReadFieldMaster("id_mg_magazyny","id_sl_vat");
			dynamic[] Tfld = ReadField("id","id_ks_faz_poz","id_mg_velsavik");

			//Aktualizacja - netto w pozycjach PZ
			//okreslam czy w ogole pozycja PZ istnieje
			if(!IsEmpty(Tfld[0])) {
				// Lines with opera '2' count negatively, and each line is rounded to 2 places
				// before summing, so the total is a sum of rounded amounts. Coalesce turns an
				// empty set into 0.0.
				s1 = @"
            		SELECT coalesce(sum(Round((case when opera='2' then -1 else 1 end)*ilosc*cena0,2)),0.0),
            			   coalesce(sum(Round((case when opera='2' then -1 else 1 end)*ilosc*cena3,2)),0.0)
            			FROM mg_velsavik_pozycje
            			WHERE id_ks_faz_poz=:idd and id_sl_vat=:id_sl_vat
            		";
				SqlSetCommand(s1);
				SqlAddParameter("idd"	,Tfld[1]);
				SqlAddParameter("id_sl_vat"	,Tid_mg_magazyny[1]);
				SqlOpenQuery();	
				dynamic[] TKwoty=ReadSelect();
				//OUT: oblicz_netto_PZ_dip:
				if(TKwoty[0] != 0m) {
					SqlSetCommand(" UPDATE ks_faz_poz SET netto_pz = :kwotapz WHERE id = :idd ");
					SqlAddParameter("idd", Tfld[1]);
					SqlAddParameter("kwotapz", TKwoty[0]);
					SqlOpenDml();	//oblicz_netto_PZ_dip_ok:
				};
				if(TKwoty[1] != 0m) {
					SqlSetCommand(" UPDATE ks_faz_poz SET netto_pz3 = :kwotapz WHERE id = :idd ");
					SqlAddParameter("idd", Tfld[1]);
					// This second amount is bound like the first, so netto_pz3 receives
					// the full value.
					SqlAddParameter("kwotapz", TKwoty[1]);
					SqlOpenDml();	//oblicz_netto_PZ_dip_ok_w:
				};
				//Aktualizujemy wartosc PZ w nagłówku dokumentu faktury
				SqlSetCommand(" SELECT mg.mg_faz_pz_dodaj(:id_faz_poz,:id_velsavik,1::smallint) ");
				SqlAddParameter("id_faz_poz", Tfld[1]);
				SqlAddParameter("id_velsavik", Tfld[2]);
				SqlOpenDml();

				// Counters are refreshed first, then the ZAR01SPEC grid is refreshed with the
				// invoice position id from Tfld[1].
				RefreshCounters("ZAR01SPEC");

				GridRefresh("ZAR01SPEC",Tfld[1]);
			}
		}  //### end of A02

		//-----------------------------------------------------------------------------------------------------------------
		//  Wyliczenie dolnej linii
		
		public void A03() {
			font  = Tabl("Verdana",9,0);
		    font1 = Tabl("Verdana",11,0);
		    font2 = Tabl("Verdana",10,0);

		    color0 = "64;0;64"; //jasnofioletowy
		    color1 = "0;32;128";  //jasnoniebieski
		    color2 = "48;128;16";  //jasnozielony
		    color3 = "0;0;0";   //czarny
		    color_red = "255;0;0";  //czerwony
		    color_blue = "0;0;255"; //niebieski

		    color = color0;
		    // Both masks have three sections: positive, negative and zero.
		    maska  = "####### ### ##0.0000;-####### ### ##0.00;0.00";
		    maska2 = "####### ### ##0.00;-####### ### ##0.00;0.00";

		    DrawString("Wartość dokumentu:",			"font", color0, 700, 10);
		    DrawString("Ilość:",						"font", color0, 690, 30);
		    DrawString("Netto:",						"font", color0, 690, 45);
		    DrawString("VAT:",							"font", color0, 690, 60);
		    DrawString("Brutto:",						"font", color0, 690, 75);

		    // Zeros are drawn first so the footer still shows values when the early return below
		    // is taken.
		    DrawString(Format(0.0, maska),		"font", color, 850, 30, 1);
			DrawString(Format(0.0, maska2),	"font", color, 850, 45, 1);
		    DrawString(Format(0.0, maska2),	"font", color, 850, 60, 1);
		    DrawString(Format(0.0, maska2),	"font", color, 850, 75, 1);  //domyślnie

		    TSumy = ReadField("id_mg_velsavik"); 
		    if(IsEmpty(TSumy[0])){
		    	return; //jak rekordow na granicy, potrafi wykonac nieskoczona ilosc zapytan
		    }
		    // Quantity is rounded to 4 places, net is summed from per-line amounts rounded to 2,
		    // and VAT is rounded once on the total. The inner JOIN leaves out positions whose VAT
		    // rate id has no row in sl_vat. For example, 3 units at 10.00 with a 23 rate give net
		    // 30.00, VAT 6.90 and gross 36.90.
		    s1 = @"
            		SELECT
            			round(sum(coalesce(ilosc,0.0)),4) as ilosc ,
            			sum(round(coalesce(cena0,0.0) * coalesce(ilosc,0.0),2)) as netto,
            			round(sum(coalesce(cena0,0.0) * coalesce(ilosc,0.0) * vat.st_vat_n/100.0),2) as vat
            
            		FROM mg_velsavik_pozycje poz
            		JOIN sl_vat vat ON poz.id_sl_vat = vat.id
            		WHERE poz.id_mg_velsavik =:id_d
            	";
		    SqlSetCommand(s1);
			SqlAddParameter("id_d", TSumy[0]);
			SqlOpenQuery();

			TSum = ReadSelect();

	    	DrawString(Format(TSum[0], maska),  "font", color, 850, 30, 1);
		    DrawString(Format(TSum[1], maska2), "font", color, 850, 45, 1);
		    DrawString(Format(TSum[2], maska2), "font", color, 850, 60, 1);
		    // Gross is added here from the two already rounded values rather than computed in SQL.
		    DrawString(Format(TSum[1] + TSum[2], maska2), "font", color, 850, 75, 1);

		} //### end of A03

		//-----------------------------------------------------------------------------------------------------------------
		//  Before Grid Insert
		
		public void A04() {
			// Inserts are blocked when the master record has no warehouse document; two separate
			// messages are shown.
			TGr = ReadFieldMaster("id_mg_velsavik");
			if (IsEmpty(TGr[0])) {
				ShowM("Nie można dodać nowego rekordu.", "Faktury zakupu");
				ShowM("Brak dokumentu magazynowego dla tej pozycji!", "Faktury zakupu");
				result=false;
			}
		} //### end of A04

		//-----------------------------------------------------------------------------------------------------------------
		//  Before Grid Update
		
		public void A06() {
			DN1 = ReadField("id","id_mg_velsavik");
			SqlSetCommand(" SELECT rok_kal,mc_kal,ksiegi FROM mg_velsavik WHERE id=:_id_mg_velsavik");
			SqlAddParameter("_id_mg_velsavik", DN1[1]);
			SqlOpenQuery();
			TRok = ReadSelect();

			// Both periods are turned into integers of the form year followed by a two-digit
			// month, so month 7 becomes "07" and a null month becomes "00". The update is allowed
			// only when the period of module M1 is not after the document's period.
			SqlSetCommand(" SELECT (m.rok_kal||lpad(m.mc_kal::text,2,'0'))::int4 <= (:rok_kal||lpad(coalesce(:mc_kal,0)::text,2,'0'))::int4 FROM iksys.moduly m WHERE modul='M1' ");
			SqlAddParameterT<short>("rok_kal", TRok[0]);   //rok_mg_velsavik
			SqlAddParameterT<short>("mc_kal" , TRok[1]);   //mc_kal_mg_velsavik
			SqlOpenQuery();
			TN=ReadSelect();

			if(!TN[0]) {
				ShowM("Nie można poprawiać pozycji. Miesiąc archiwalny-Magazyn.","Komunikat");
				result=false;
			}
		} //### end of A06
		
		/// <summary>
		/// Redraws the footer totals, for example after the grid's data changes.
		/// </summary>
		public void A10() {
	        A03();
		}

	}//### end of class ZAR01SPECMG_PZ
} //### end of ns
