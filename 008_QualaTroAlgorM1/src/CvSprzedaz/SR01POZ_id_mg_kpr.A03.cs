/*
 * Fills in a sales line after it is edited. When opera is "2" and a kpr is chosen, a newly chosen
 * zero-stock kpr may be swapped for the oldest in-stock one of the same indek and magazyn. The
 * code then copies item data from v_kpr and sets cena1 from the price list or from a markup. It
 * then applies a customer discount when id_mg_slin changes, and warns if the kpr is already used
 * on the same velsavik. Each query runs as SqlSetCommand, parameters, SqlOpenQuery, ReadSelect,
 * and IsSelect reflects the latest ReadSelect.
 */
namespace QualaTro.Algor.M1.CvSprzedaz
{
	using System;
	using System.Windows.Forms;

	using System.Data.SqlClient;
	using System.Data.SqlTypes;

	using QualaTro;
	using QualaTro.Algor;

	public partial class SR01POZ_id_mg_kpr : QualaTro.Algor.AlgorBase
	{
		#region AlgorAutoCode
		#endregion AlgorAutoCode

		#region AlgorUserCode

		public void A03()
		{

			// TLLM[0] (rodzaj) decides whether the price lookup runs, and TLLM[1] is used as the
			// mg_sprzedaz id.
			var TLLM = ReadFieldMasterMaster("rodzaj","id");

			TGr = ReadField2("opera","id_mg_kpr","id_mg_przeliczniki","id_mg_velsavik","cena1");
			TGrOld = ReadFieldOld("opera","id_mg_kpr","id_mg_przeliczniki","id_mg_velsavik","cena1");
			if (TGr[0] == "2" && TGr[1] != 0) {
				if(!insertKropki) {
					// The stock check runs only when the kpr differs from the stored value, so
					// re-saving an unchanged row keeps it.
					if (!Equals(TGr[1],TGrOld[1])) {
						SqlSetCommand(  " SELECT coalesce(stan,0.0) FROM mg_kpr where id = :idk " );
						SqlAddParameter("idk",TGr[1]);
						SqlOpenQuery();
						var TStan=ReadSelect();
						if (TStan[0] == 0){
							// Picks the earliest row by data, then id, among rows with stan > 0
							// that share indek and id_mg_magazyny with the chosen kpr.
							s3=@"
            					SELECT id 
                                FROM v_kpr 
                                WHERE stan > 0 AND (indek,id_mg_magazyny) = (SELECT indek,id_mg_magazyny FROM v_kpr WHERE id =:id_kpr )
            					ORDER BY data, id LIMIT 1
            				";
							SqlSetCommand(s3);
							SqlAddParameter("id_kpr",TGr[1]);
							SqlOpenQuery();
							TNKpr=ReadSelect();
							if (IsSelect){
								// TGr[1] is updated so every later query uses the replacement kpr.
								TGr[1]=TNKpr[0];
								SaveField("id_mg_kpr",TNKpr[0]);
							} else {
								// With no replacement the user is warned, but the code carries on
								// with the zero-stock kpr.
								ShowM("Podany indeks ma zerowy stan!","Magazyn",0,3);
								PanelSetCurrentCell("SR01POZ","id_mg_kpr");
							}
						}
					}
				}

				s1=@"
            			SELECT v.nazwa2, v.cena0, v.id_mg_jmiar, sl.id_sl_vat, v.pkwiu, v.nr_seryjny, v.d_waznosci, v.id_mg_slin, sv.st_vat_n::numeric/100,  v.cena3,v.kod_gtu
            			FROM v_kpr v
            			left join mg_slin sl on sl.id=v.id_mg_slin
            			left join sl_vat sv on sv.id=sl.id_sl_vat
            			WHERE v.id = :id_kpr
            		";
				SqlSetCommand(s1);
				SqlAddParameter("id_kpr", TGr[1]);
				SqlOpenQuery();
				TKpr=ReadSelect();
				// For rodzaj "K" the whole price-list step is skipped.
				if (TLLM[0] != "K") {
					SqlSetCommand(" SELECT id_mg_jmiar FROM mg_przeliczniki WHERE id = :id_p ");
					SqlAddParameterT<long>("id_p",TGr[2]);
					SqlOpenQuery();
					TJmP=ReadSelect();
					if (!IsSelect) {
						// A missing przelicznik becomes 0, which the query's coalesce matches
						// against rows with no jmiar.
						TJmP=Tabl(0);
					}
					SqlSetCommand(" SELECT coalesce(id_mg_cennik,0), d_sprzedazy FROM mg_sprzedaz WHERE id = :idd ");
					SqlAddParameter("idd",TLLM[1]);
					SqlOpenQuery();
					TIdCennik=ReadSelect();
					// Takes the newest price whose d_od is on or before the sale date.
					s1=@"
            				SELECT coalesce(cena,0)
            				FROM mg_ceny a
            				JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
            				AND  d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)
            				ORDER BY d_od DESC
            				LIMIT 1
            			";
					SqlSetCommand(s1);
					SqlAddParameter("slin",TKpr[7]);
					SqlAddParameterT<DateTime>("data",TIdCennik[1]);
					SqlAddParameter("id_c",TIdCennik[0]);
					SqlAddParameterT<long>("jmp",TJmP[0]);
					SqlOpenQuery();
					TCena=ReadSelect();
					if (IsSelect) {
						// A found price of zero is not saved, and the markup fallback does not run
						// either.
						if (TCena[0] > 0) {
							SaveField("cena1",TCena[0]);
						}
					} else {
						//wyliczająca się cena w cenniku 
						SqlSetCommand("  select coalesce(netto_brutto,''),round(coalesce(marza,0)/100.00::numeric,2) from mg_cennik where id=:id_c ");
						SqlAddParameter("id_c",TIdCennik[0]);
						SqlOpenQuery();
						TMarza=ReadSelect();
						if (IsSelect)
						{
							// Example: cena0 10 and marza 25 give TM 0.25. "B" with VAT 0.08 gives
							// Round(12.5*1.08,2)=13.50, and otherwise 12.50.
							if (TMarza[0] != "" && TMarza[1] != 0M)
							{
								var T=ToDecimal(TKpr[1]);
								var TM=ToDecimal(TMarza[1]);
								if (TMarza[0] == "B")
								{
									var T1=T*TM;
									new_cena1=Round((T+T1)*(1+TKpr[8]),2);
									// The computed price is saved only when cena1 is still zero,
									// so a typed price stays.
									if (TGr[4] == 0M) 
									{
										SaveField("cena1",new_cena1);
									}
								}
								else
								{
									new_cena1=Round(T+T*TM,2);
									if (TGr[4] == 0M) 
									{
										SaveField("cena1",new_cena1);
									}
								}
							}
						}
					}
				}
			
				SaveField("nazwa2",TKpr[0],"cena0",TKpr[1],"id_mg_jmiar",TKpr[2],"id_sl_vat",TKpr[3],"pkwiu",TKpr[4],"nr_seryjny",TKpr[5],"d_waznosci",TKpr[6],"id_mg_slin",TKpr[7],"kod_gtu",TKpr[10]);
				TDo=ReadFieldMaster("id_mg_magazyny");
				SqlSetCommand(" SELECT coalesce(b_kmg3,false) FROM mg_magazyny WHERE id = :_id_mag ");
				SqlAddParameter("_id_mag" ,TDo[0]);
				SqlOpenQuery();
				var by=ReadSelect();
				// When the warehouse flag b_kmg3 is true, cena3 replaces any cena1 set above.
				if (by[0]) {
					SaveField("cena1",TKpr[9]);
				}
			}

			TGr = ReadField("id_mg_slin","nazwa","opera");
			TGrOld=ReadFieldOld("id_mg_slin","nazwa","opera");
			TGL=ReadFieldMasterMaster("rodzaj","id_kontr_perso","id_mg_spzap");
			if (TGL[0] != "K" ) {
				if (!Equals(TGr[0],TGrOld[0])) {
					s2=@"
            				SELECT p_rabatu
            				FROM kontr_rabat
            				WHERE id_kontr_perso = :_id_kontr_perso and id_mg_slin=:_id_mg_slin and coalesce(id_mg_spzap=:_id_mg_spzap,true);
            			";
					
					SqlSetCommand(s2);
					SqlAddParameter("_id_kontr_perso" ,TGL[1]);
					SqlAddParameter("_id_mg_slin" ,TGr[0]);
					SqlAddParameter("_id_mg_spzap" ,TGL[2]);
					SqlOpenQuery();
					RABAT=ReadSelect();
					if (IsSelect) {
						if (!Empty(RABAT[0])) {
							SaveField("pr_rabatu",RABAT[0]);
						}
					}
				}
			}

			TKPR=ReadField("id_mg_kpr","id_mg_velsavik","id");
			
			if (!IsEmpty(TKPR[0])) {
				if (TGMr[0] != "K"){
					// Counts other rows of the same velsavik using this kpr, with id<> excluding
					// the current row.
					SqlSetCommand(" select count(*) from mg_velsavik_pozycje where id_mg_velsavik=:idd and id_mg_kpr=:idk and id<>:_id");
					SqlAddParameter("idk",TKPR[0]);
					SqlAddParameter("idd",TKPR[1]);
					SqlAddParameter("_id",TKPR[2]);
					SqlOpenQuery();
					TP=ReadSelect();
					if (TP[0] > 0) {
						// This is only a warning, and the row is still kept.
						ShowM("Asortyment z wybranej dostawy jest już użyty w bieżącej fakturze.","Sprzedaż",0,0);
					}
				}
			}

		}

		#endregion AlgorUserCode
	}
}
