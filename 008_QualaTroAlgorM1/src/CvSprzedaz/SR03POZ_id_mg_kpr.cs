/*
 * Fills a sale line's stock fields once a stock record is picked, but only while opera is "2". A02
 * fails the step and opens OpenKropki when opera is "2" and id_mg_kpr is empty. A03 reads opera,
 * id_mg_kpr and id_mg_velsavik and may replace a zero-stock record with another one. It then
 * copies the record's name, unit, VAT, pkwiu, cena0 and id_mg_slin into the line and looks up
 * cena1 from the document's price list.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    public class SR03POZ_id_mg_kpr : AlgorBase
    {
        public void A02()
        {
            this.TGrc = (object[])ReadField("opera", "id_mg_kpr");

            if (TGrc[0] == "2" && IsEmpty(TGrc[1]))
            {
                result = false;
                OpenKropki();
            }
        }
        public void A03()
        {
            dynamic[] D = ReadField2("opera", "id_mg_kpr", "id_mg_velsavik");

            if (D[1] != 0 && D[0] == "2")
            {
                // The stock check and replacement are skipped when insertKropki is true.
                if (insertKropki == false)
                {
                    SqlSetCommand(" SELECT stan FROM mg_kpr WHERE id=:id_kpr ");
                    SqlAddParameter("id_kpr", D[1]);

                    SqlOpenQuery();
                    TSt = (object[])ReadSelect();

                    // A record with stan 0 is replaced by the oldest record, ordered by data and
                    // then id, that has positive stan for the same indek and id_mg_magazyny.
                    if (TSt[0] == 0)
                    {
                        s3 = @"
            					SELECT id FROM v_kpr WHERE stan > 0 AND
            					(indek,id_mg_magazyny) = (SELECT indek,id_mg_magazyny FROM v_kpr WHERE id =:id_kpr )
            					ORDER BY data, id LIMIT 1
            				";
                        SqlSetCommand(s3);
                        SqlAddParameter("id_kpr", D[1]);

                        SqlOpenQuery();
                        TNKpr = (object[])ReadSelect();

                        if (IsSelect)
                        {
                            // D[1] is updated so that the detail query below reads the replacement
                            // record.
                            D[1] = TNKpr[0];
                            SaveField("id_mg_kpr", TNKpr[0]);
                        }
                        else
                        {
                            // When no record has stock, the message is shown and the code still
                            // goes on with the original id.
                            ShowM("Podany indeks ma zerowy stan!", "Magazyn", 0, 3);
                            PanelSetCurrentCell("SR03POZ", "id_mg_kpr");
                        }
                    }
                }

                s1 = @"
            			SELECT v.nazwa, v.id_mg_jmiar, sl.id_sl_vat, v.pkwiu, v.cena0, v.nr_seryjny, v.d_waznosci, v.cena3, id_mg_slin
            			FROM v_kpr v
            			left join mg_slin sl on sl.id=v.id_mg_slin
            			WHERE v.id = :id_k
            		";
                SqlSetCommand(s1);
                SqlAddParameter("id_k", D[1]);

                SqlOpenQuery();
                TKpr = (object[])ReadSelect();

                // TKpr[8] is the id_mg_slin column, which the price lookup below also uses.
                SaveField("nazwa2", TKpr[0]
                        , "id_mg_jmiar", TKpr[1]
                        , "id_sl_vat", TKpr[2]
                        , "pkwiu", TKpr[3]
                        , "cena0", TKpr[4]
                        , "id_mg_slin", TKpr[8]);

                // Takes the newest price with d_od on or before the document date, from the price
                // list of the document's register, for this id_mg_slin.
                s1 = @"
            		SELECT ceny.cena
            		FROM mg_velsavik velsavik
            		JOIN mg_rejestry rej ON velsavik.id_mg_rejestry = rej.id AND velsavik.id = :id_d
            		JOIN mg_ceny ceny ON rej.id_mg_cennik = ceny.id_mg_cennik AND ceny.d_od <= velsavik.data
            		AND ceny.id_mg_slin = :id_slin
            		ORDER BY ceny.d_od DESC
            		LIMIT 1
            
            	;";
                SqlSetCommand(s1);
                SqlAddParameter("id_d", D[2]);
                SqlAddParameter("id_slin", TKpr[8]);

                SqlOpenQuery();
                TCena = (object[])ReadSelect();

                // When no price matches, cena1 is left unchanged.
                if (IsSelect)
                {
                    SaveField("cena1", TCena[0]);
                }
            }
            else
            {
                // Any opera other than "2", or a zero record id, makes the step fail.
                result = false;
                OpenKropki();
            }
        } //Metoda A03_Definicja
    }
}
