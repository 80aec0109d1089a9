/*
 * Looks up a product from a scanned barcode and fills a sales row. Each lookup calls
 * mg.mg_kpr_sklep with the barcode, the current product id and the document id. A03 only stores
 * the found product and moves focus to quantity. A04 fills the row with details and a price and
 * saves it, or opens manual product selection instead. A45 needs TGr filled by an earlier A03 or
 * A04 call.
 */
using System;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR01POZ_kod_kreskowy : AlgorBase
    {
        public void A03()
        {
            // Indexes 0 to 2 hold the barcode, the current product id and the document id, in the
            // order the query parameters use them.
            TGr=ReadField2("kod_kreskowy","id_mg_kpr","id_mg_velsavik");
			SqlSetCommand(@" SELECT mg.mg_kpr_sklep(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT) ");
            SqlAddParameter("kk",TGr[0]);
            SqlAddParameter("id_kpr",TGr[1]);
            SqlAddParameter("id_velsavik",TGr[2]);
            SqlOpenQuery();
            TInd=ReadSelect();
            // The result is saved even when it is empty; focus moves to quantity only when a
            // product was found.
            SaveField("id_mg_kpr",TInd[0]);
            if(!IsEmpty(TInd[0]))
            {
                PanelSetCurrentCell("ilosc");
            }
        }

		public void A04() {
            TId=ReadField("id_mg_velsavik");
			s1=@"
            		SELECT coalesce(s.nr_paragonu,d.nr_paragonu)
            		FROM mg_velsavik d
            		LEFT JOIN mg_sprzedaz s ON s.id = d.id_mg_sprzedaz
            		WHERE  d.id = :id_d
            	";
            SqlSetCommand(s1);
            SqlAddParameter("id_d",TId[0]);
            SqlOpenQuery();
            TP=ReadSelect();
            // A receipt number, taken from the linked sale first and the document otherwise, ends
            // the method early, so RefreshCounters is skipped too.
            if(!IsEmpty(TP[0]))
            {
                return;
            }
			TGr = ReadField2("kod_kreskowy","id_mg_kpr","id_mg_velsavik",
			"opera",
			"id_mg_przeliczniki");
			SqlSetCommand(" SELECT mg.mg_kpr_sklep(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT) ");
            SqlAddParameter("kk",TGr[0]);
            SqlAddParameter("id_kpr",TGr[1]);
            SqlAddParameter("id_velsavik",TGr[2]);
            SqlOpenQuery();
            TInd=ReadSelect();
            // The row is filled automatically only when a product matched and opera is exactly
            // "2"; any other case opens manual selection.
            if(!IsEmpty(TInd[0]) && TGr[3] == "2")
            {
			        s1=@"
			        			SELECT v.nazwa, v.id_mg_jmiar, sl.id_sl_vat, v.pkwiu, v.cena0,
			        			v.nr_seryjny, v.d_waznosci, v.cena3, v.id_mg_slin
			        			FROM v_kpr v
			        			left join mg_slin sl on sl.id=v.id_mg_slin
			        			WHERE v.id = :id_k
			        		";
			        SqlSetCommand(s1);
			        SqlAddParameter("id_k",TInd[0]);
			        SqlOpenQuery();
			        // Indexes 0 to 7 are saved into the row below; index 8 keys the price lookup.
			        TKpr=ReadSelect();

			        //jm przeliczników
			        SqlSetCommand(" SELECT id_mg_jmiar FROM mg_przeliczniki WHERE id = :id_p ");
			        SqlAddParameterT<long>("id_p", TGr[4]);
			        SqlOpenQuery();
			        // With no converter row, TJmP falls back to Tabl(0).
			        TJmP=ReadSelect(); if(!IsSelect) TJmP=Tabl(0);

            		s1=@"
            				SELECT coalesce(sprz.id_mg_cennik,0), sprz.d_sprzedazy
            				FROM mg_velsavik velsavik
            				JOIN mg_sprzedaz sprz ON velsavik.id_mg_sprzedaz = sprz.id AND velsavik.id = :idd
            			";
            		SqlSetCommand(s1);
            		SqlAddParameter("idd",TGr[2]);
            		SqlOpenQuery();
            		TIdCennik=ReadSelect();
		            // Takes the newest price dated on or before the sale date; the units are
		            // compared through coalesce, so two null units match.
		            s1=@"
		            			SELECT coalesce(cena,0)
		            			FROM mg_ceny a
		            			JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
		            			AND  d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)
		            			ORDER BY d_od DESC
		            			LIMIT 1
		            		";
		            SqlSetCommand(s1);
		            SqlAddParameterT<long>("slin",TKpr[8]);
		            SqlAddParameterT<DateTime>("data",TIdCennik[1]);
		            SqlAddParameter("id_c",TIdCennik[0]);
		            SqlAddParameterT<long>("jmp",TJmP[0]);
		            SqlOpenQuery();
		            TCena=ReadSelect();
		            if(IsSelect)
		            {
		            	// cena1 is written only for a positive price; zero or no row leaves it
		            	// unchanged.
		            	if(TCena[0]>0)
		            	{
		            		SaveField("cena1",TCena[0]);
		            	}
		            }

					SaveField("id_mg_kpr",TInd[0],"ilosc",1.0,"nazwa2",TKpr[0],
		            "id_mg_jmiar",TKpr[1],"id_sl_vat",TKpr[2],
		            "pkwiu",TKpr[3],"cena0",TKpr[4],"nr_seryjny",TKpr[5],
		            "d_waznosci",TKpr[6],"cena3",TKpr[7]);
		            PanelSave();
            }
			else
			{
				PanelSetCurrentCell("id_mg_kpr");
	            OpenKropki();
			}
            RefreshCounters("SR01POZ");
		}

        public void A45()
        {
        	// For a non-empty barcode, the row is saved, a new one added, and focus returns to the
        	// barcode cell for the next scan.
        	if(Length(TGr[0]) > 0){
			    PanelSetCurrentCell("id_mg_kpr");
			    PanelSave();
            	PanelAdd();
            	RefreshCounters("SR02");
			    PanelSetCurrentCell("kod_kreskowy");
        	}
        }
    }
}
