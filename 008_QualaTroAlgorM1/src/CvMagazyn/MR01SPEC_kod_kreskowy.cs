/*
 * Turns a scanned barcode into a document line through the database function mg.mg_kpr_sklep. A03
 * calls the three-argument form and stores the returned id in id_mg_kpr. A04 also passes the
 * operation type, then fills the row from one of two sources. For a service it reads the mg_slin
 * dictionary and looks up a price. For goods it reads the v_kpr view and saves the row. A45 reads
 * TGr as an earlier read, such as A03 or A04, left it; when the code is not empty it saves the row
 * and opens a new one.
 */
using System;
using System.Windows.Forms;


namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01SPEC_kod_kreskowy : AlgorBase
    {
        public new void A03()
        {
            // 0 - kod
            TGr = ReadField2("kod_kreskowy", "id_mg_kpr", "id_mg_velsavik");
            // Only the first result column is used; whatever it returns, empty included, is
            // written to id_mg_kpr.
            SqlSetCommand(" SELECT mg.mg_kpr_sklep(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT) ", 0);
            SqlAddParameter(TGr[0], "kk");
            SqlAddParameter(TGr[1], "id_kpr");
            SqlAddParameter(TGr[2], "id_velsavik");
            SqlOpenQuery();
            TInd = ReadSelect();
            SaveField("id_mg_kpr", TInd[0]);

        }
        public new void A04()
        {
            // pobieranie kodu kreskowego i magazyn
            // parametry:
            // 0 - kod
            // 1 - id_kpr
            // 2 - id_dowod
            // 3 - typ operacji
            // 4 - id przelicznika
            TGr = ReadField2("kod_kreskowy", "id_mg_kpr", "id_mg_velsavik", "opera", "id_mg_przeliczniki");
            TGMr = ReadField2("id_mg_magazyny", "id_mg_dowody", "data");

            // This overload adds opera, and the returned id is read against a different table
            // depending on that value.
            SqlSetCommand(" SELECT mg.mg_kpr_sklep(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT,:opera::VARCHAR) ", 0);
            SqlAddParameter(TGr[0], "kk");
            SqlAddParameter(TGr[1], "id_kpr");
            SqlAddParameter(TGr[2], "id_velsavik");
            SqlAddParameter(TGr[3], "opera");
            SqlOpenQuery();
            TInd = ReadSelect();
            // An empty result saves nothing, but the counters are still refreshed at the end.
            if (!IsEmpty(TInd[0]))
            {
                // With opera "1" the returned id is treated as an mg_slin id; any other value
                // treats it as a v_kpr id.
                if (TGr[3] == "1")
                {
                    // towar usługowy - wybranie danych o usluzce ze slownika
                    SaveField("id_mg_slin", TInd[0]);
                    SqlSetCommand(" SELECT id, nazwa, id_mg_jmiar, id_sl_vat, pkwiu from mg_slin where id = :_id");
                    SqlAddParameter(TInd[0], "_id");
                    SqlOpenQuery();
                    TSl = ReadSelect();
                    //lewa kolumna
                    SaveField("id_mg_slin", TSl[0], "nazwa2", TSl[1], "id_mg_jmiar", TSl[2],
                        "id_sl_vat", TSl[3], "pkwiu", TSl[4]);

                    PanelSetCurrentCell("nazwa2");
                    // pobieranie ceny
                    SqlSetCommand(" SELECT id_mg_jmiar FROM mg_przeliczniki WHERE id = :id_p ");
                    SqlAddParameterT<long>(TGr[4], "id_p");
                    SqlOpenQuery();
                    TJmP = ReadSelect();
                    // If no converter row exists, TJmP is rebuilt with Tabl(0) so that TJmP[0] can
                    // still be passed as jmp.
                    if (!IsSelect)
                        TJmP = Tabl(0);

                    // The price list comes from the mg_dowody_combo row for the current warehouse
                    // and document pair.
                    s1 = "" +
                    @"								SELECT coalesce(dc.id_mg_cennik,0)
									FROM mg_dowody_combo dc
									WHERE id_mg_magazyny=:idd_m AND id_mg_dowody=:idd_d
								  "
                    ;
                    SqlSetCommand(s1);
                    SqlAddParameter(TGMr[0], "idd_m");
                    SqlAddParameter(TGMr[1], "idd_d");
                    SqlOpenQuery();
                    TIdCennik = ReadSelect();
                    // Only prices on or before the document date count, and the newest d_od wins.
                    // The coalesce on both unit ids lets a null unit on either side match 0.
                    s1 = "" +
                    @"								SELECT coalesce(cena,0.00)
									FROM mg_ceny a
									JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
									AND  d_od <= :data AND c.id = :id_c AND coalesce(a.id_mg_jmiar,0) = coalesce (:jmp,0)
									ORDER BY d_od DESC
									LIMIT 1
								  "
                       ;
                    SqlSetCommand(s1);
                    SqlAddParameterT<long>(TSl[0], "slin");
                    SqlAddParameterT<DateTime>(TGMr[2], "data");
                    SqlAddParameter(TIdCennik[0], "id_c");
                    SqlAddParameterT<long>(TJmP[0], "jmp");
                    SqlOpenQuery();
                    TCena = ReadSelect();
                    // A price of zero or no matching row leaves cena0 as it was.
                    if (IsSelect)
                        if (TCena[0] > 0)
                            SaveField("cena0", TCena[0]);

                }
                else
                {
                    // towar materialny - wybranie danych o towarze ze slownika
                    //lewa kolumna
                    s1 = "" +
                    @"			SELECT v.nazwa, v.id_mg_jmiar, sl.id_sl_vat, v.pkwiu, v.cena0, v.nr_seryjny, v.d_waznosci, v.cena3
			FROM v_kpr v
			left join mg_slin sl on sl.id=v.id_mg_slin
			WHERE v.id = :id_k
		  "
                      ;
                    SqlSetCommand(s1);
                    SqlAddParameter(TInd[0], "id_k");
                    SqlOpenQuery();
                    TKpr = ReadSelect();
                    // Quantity starts at 1.00, and the eight view columns are copied in query
                    // order.
                    SaveField("id_mg_kpr", TInd[0], "ilosc", 1.00, "nazwa2", TKpr[0], "id_mg_jmiar", TKpr[1],
                        "id_sl_vat", TKpr[2], "pkwiu", TKpr[3], "cena0", TKpr[4], "nr_seryjny", TKpr[5],
                        "d_waznosci", TKpr[6], "cena3", TKpr[7]);
                    PanelSetCurrentCell("ilosc");
                    PanelSave();
                }
            }
            RefreshCounters("MR01SPEC");
        }
        public new void A45()
        {
            // kontrolka nowego wiersza zawierajacego kod
            if (Length(TGr[0]) > 0)
            {
                // zapis wiersza dokumentu i otwarcie kolejnego
                PanelSetCurrentCell("id_mg_kpr");
                // The current row is saved before the new one is added. Counters then refresh and
                // focus returns to kod_kreskowy, ready for the next scan.
                PanelSave();
                PanelAdd();
                RefreshCounters("MR01SPEC");
                PanelSetCurrentCell("kod_kreskowy");
            }
        }
    }
}
