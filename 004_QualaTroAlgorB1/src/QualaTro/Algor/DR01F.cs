/*
 * Event handlers for the DR01F form. They read the version and year from its toolstrip and use the
 * per-version flags in pr_deklaracja to hide tabs and grid columns. They fill the object combo
 * from sl_obiekt, block edits on locked records and block deletion while specification rows
 * remain. When an object is picked, its account and sub fields are copied into the record. A00
 * does the work of A13 and A44 together, and A44 needs Wersja_RK to be set first.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor
{
	namespace B1.AvBudzetowanie 
	{
		public class DR01F : AlgorBase
		{
			public void A00 ()
			{
				#region A00 -> 
				/*
					Opis bloku: Inicjalizacja formularza
				*/

				my_modul = "P";
				// Wersja_RK holds the version first, then the year, then 0. Only index 0, the
				// version, is read later, as the query parameter and for _wersja.
				Wersja_RK = Tabl(GetToolStripValue("DR01F", "DR01F_wersja"), GetToolStripValue("DR01F", "DR01F_rok"), 0);
				subGrid = true;
				RunAlgor("COMBOSUB", 0);
				// Each column is true when its show_ flag is false or null, so these values act as
				// hide flags. The column order fixes the indexes used below: 0–5 and 8 go to tabs,
				// 6 goes to the konto column and 7 goes to the object column.
				wer = @" SELECT
                              not coalesce(show_robocizna,false),
                              not coalesce(show_materialy,false),
            	             not coalesce(show_sprzet,false),
                              not coalesce(show_podwykonawstwo,false),
            		        not coalesce(show_koszty,false),
                              not coalesce(show_sprzedaz,false),
            		        not coalesce(show_konto,false),
            		        not coalesce(show_obiekt,false),
            			   not coalesce(show_kosztyo,false)
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja";
				SqlSetCommand(wer);
				// The parameter is passed as Int16, so the version value must fit a 16-bit
				// integer.
				SqlAddParameterT<Int16>("_wersja",Wersja_RK[0]);
				SqlOpenQuery(0);
				Tabs = ReadSelect(0);
				HideTabs("DR01BSR",Tabs[0]);
				HideTabs("DR01BSM",Tabs[1]);
				HideTabs("DR01BSS",Tabs[2]);
				HideTabs("DR01BSP",Tabs[3]);
				HideTabs("DR01PRIROLIO",Tabs[4]);
				HideTabs("DR01ZALVITRO",Tabs[5]);
				HideTabs("DR01BSO",Tabs[8]);
				HideColumn("konto",Tabs[6]);
				HideColumn("id_sl_obiekt",Tabs[7]);
				RefreshCounters("DR01F");
				_wersja = Wersja_RK[0];
				RunAlgor("MIHIDE",0);
				// wer held SQL text until now and is reused here for the version value.
				rr = GetToolStripValue("DR01F", "DR01F_rok");
				wer = GetToolStripValue("DR01F", "DR01F_wersja");
				// Doubling single quotes keeps a quote inside the year or version from ending the
				// SQL literal. Padding pozycja to four characters makes the sort numeric, so 2 and
				// 10 become 0002 and 0010, but only for positions of up to four digits.
				sel_obie = "select id as v,pozycja||' - '||coalesce(nazwa,'') as k from sl_obiekt where rok='" + Convert.ToString(rr).Replace("'", "''") + "' and wersja='" + Convert.ToString(wer).Replace("'", "''") + "' order by rok,wersja,lpad(pozycja::text,4,'0')";
				GridSetComboSelect("id_sl_obiekt", sel_obie);
				GridSetColClass ("id_sl_obiekt", "ComboBox");
				#endregion A00
			}
			
			public void A05 ()
			{
				#region A05 -> COMBOSUB(3) -> 
				// Runs COMBOSUB in mode 3, the same call A06 makes once the lock check passes.
				RunAlgor("COMBOSUB",3);
				#endregion A05
			}
			
			public void A03 ()
			{
				#region A03 -> 
				/*
					Opis bloku: Przypisz wartości do etykiet wg. ustawień w tabeli PR_DEKLARACJA
				*/
                            
				DynamicLabelSelect("obl_rp");
				DynamicLabelSelect("obl_rw");
				DynamicLabelSelect("obl_mp");
				DynamicLabelSelect("obl_mw");
				DynamicLabelSelect("obl_sp");
				DynamicLabelSelect("obl_sw");
				DynamicLabelSelect("obl_pp");
				DynamicLabelSelect("obl_pw");
				DynamicLabelSelect("obl_kp");
				DynamicLabelSelect("obl_kw");
				DynamicLabelSelect("obl_op");
				DynamicLabelSelect("obl_ow");
				DynamicLabelSelect("obl_lp");
				DynamicLabelSelect("obl_lw");
				DynamicLabelSelect("obl2p");
				DynamicLabelSelect("obl2w");
				DynamicLabelSelect("obl_spdp");
				DynamicLabelSelect("obl_spdw");
				DynamicLabelSelect("oblsallp");
				DynamicLabelSelect("oblsallw");
				DynamicLabelSelect("wyn_pa");
				DynamicLabelSelect("wyn_wa");
				DynamicLabelSelect("wyn_ps");
				DynamicLabelSelect("wyn_ws");
				#endregion A03
			}
			
			public void A06 ()
			{
				#region A06 -> 
				/*
					Opis bloku: Czy rekord zablokowany ?
				*/

				NDOWO = ReadField2("numer_m");
				// A numer_m of zero counts as a locked record. Setting result to false and
				// returning skips BLOKOBIEKT and the COMBOSUB refresh.
				if (NDOWO[0] == 0)
				{
					ShowM("Rekord zablokowany", "Komunikat", 0, 2);
					result = false;
					return;
				}
				RunAlgor("BLOKOBIEKT",1);
				RunAlgor("COMBOSUB",3);
				#endregion A06
			}
			
			public void A09 ()
			{
				#region A09 -> 
				RunAlgor("BLOKOBIEKT",1);
				TS = ReadField("id_sl_obiekt");
				// Runs only when an object is selected. Otherwise the account and sub fields keep
				// their current values.
				if (!IsEmpty(TS[0]))
				{			
					s1 = @"
            		        SELECT konto,sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8
            		        FROM sl_obiekt
            		        WHERE id = :ido
            	        ";
					SqlSetCommand(s1);
					SqlAddParameter("ido",TS[0]);
					SqlOpenQuery(0);
					OB = ReadSelect(0);
					// The select's column order maps OB[0] to konto and OB[1]–OB[8] to sub1–sub8,
					// so both lists must change together.
					SaveField("konto",OB[0],"sub1",OB[1],"sub2",OB[2],"sub3",OB[3],"sub4",OB[4],"sub5",OB[5],"sub6",OB[6],"sub7",OB[7],"sub8",OB[8]);
				}
				#endregion A09
			}
			
			/// <summary>
			/// Empty handler with no effect.
			/// </summary>
			public void A88 ()
			{
				#region A88 -> 
				#endregion A88
			}
			
			public void A11 ()
			{
				#region A11 -> 
				OB = ReadField("id");
				// exists always returns exactly one boolean row, so EX[0] is always defined.
				SqlSetCommand("select  exists (select 1 from ks_meldunki_spec where id_ks_meldunki=:id)");
				SqlAddParameter("id",OB[0]);
				SqlOpenQuery(0);
				EX = ReadSelect(0);
				// Deletion is refused while any ks_meldunki_spec row still points at this record's
				// id.
				if (EX[0])
				{
					ShowM("Przed skasowaniem meldunku wykasuj najpierw wszystkie pozycje ze specyfikacji tego meldunku", "Komunikat", 0, 2);
					result = false;
					return;
				}
				#endregion A11
			}
			
			public void A13 ()
			{
				#region A13 -> 
				/*
					Opis bloku: Inicjalizacja formularza
				*/

				my_modul = "P";
				// Does the same setup as A00 but leaves out the pr_deklaracja tab and column
				// hiding.
				Wersja_RK = Tabl(GetToolStripValue("DR01F", "DR01F_wersja"), GetToolStripValue("DR01F", "DR01F_rok"), 0);
				subGrid = true;
				RunAlgor("COMBOSUB", 0);
				_wersja = Wersja_RK[0];
				RunAlgor("MIHIDE",0);
				rr = GetToolStripValue("DR01F", "DR01F_rok");
				wer = GetToolStripValue("DR01F", "DR01F_wersja");
				sel_obie = "select id as v,pozycja||' - '||coalesce(nazwa,'') as k from sl_obiekt where rok='" + Convert.ToString(rr).Replace("'", "''") + "' and wersja='" + Convert.ToString(wer).Replace("'", "''") + "' order by rok,wersja,lpad(pozycja::text,4,'0')";
				GridSetComboSelect("id_sl_obiekt", sel_obie);
				GridSetColClass ("id_sl_obiekt", "ComboBox");
				#endregion A13
			}
			
			/// <summary>
			/// Does the tab and column hiding part of A00 alone. It relies on Wersja_RK already
			/// being filled by A00 or A13.
			/// </summary>
			public void A44 ()
			{
				#region A44 -> 
				/*
					Opis bloku: Inicjalizacja formularza
				*/

				wer = @" SELECT
                              not coalesce(show_robocizna,false),
                              not coalesce(show_materialy,false),
            			    not coalesce(show_sprzet,false),
                              not coalesce(show_podwykonawstwo,false),
            			    not coalesce(show_koszty,false),
                              not coalesce(show_sprzedaz,false),
            			    not coalesce(show_konto,false),
            			    not coalesce(show_obiekt,false),
            			    not coalesce(show_kosztyo,false)
            
                       FROM pr_deklaracja
                       WHERE wersja=:_wersja
            		";
				SqlSetCommand(wer);
				SqlAddParameterT<Int16>("_wersja",Wersja_RK[0]);
				SqlOpenQuery(0);
				Tabs = ReadSelect(0);
				HideTabs("DR01BSR",Tabs[0]);
				HideTabs("DR01BSM",Tabs[1]);
				HideTabs("DR01BSS",Tabs[2]);
				HideTabs("DR01BSP",Tabs[3]);
				HideTabs("DR01PRIROLIO",Tabs[4]);
				HideTabs("DR01ZALVITRO",Tabs[5]);
				// Index 8 belongs to this tab, while indexes 6 and 7 hide columns below, in the
				// order of the select columns.
				HideTabs("DR01BSO",Tabs[8]);
				HideColumn("konto",Tabs[6]);
				HideColumn("id_sl_obiekt",Tabs[7]);
				RefreshCounters("DR01F");
				_wersja = Wersja_RK[0];
				RunAlgor("MIHIDE",0);
				#endregion A44
			}
		}
	}
}
