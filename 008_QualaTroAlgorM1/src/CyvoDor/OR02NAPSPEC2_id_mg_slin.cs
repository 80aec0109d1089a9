/*
 * Fills the fields of the current record from the selected item. It copies the name, unit and VAT
 * id from mg_slin, takes the latest purchase price (grossed up when the register is marked "B")
 * and picks a margin for that price. It also reads the converter's unit and the supplier price
 * from the header's price list. Each ReadSelect reads the result of the SqlOpenQuery just before
 * it, and IsSelect tells whether that query returned a row.
 */
using System;
using System.Data.Odbc; //OdbcType
using System.Runtime.InteropServices; //DLLImport
using System.Windows.Forms; //MessageBox
using QualaTro.Algor.M1; //AlgorBase
using System.Linq;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02NAPSPEC2_id_mg_slin : AlgorBase
    {
        public void A03()
        {
            TGr = ReadField2("id_mg_slin", "id_mg_przeliczniki", "id_mg_zam_obce");
            // Item lookups run only when the first field read holds an id; the converter and
            // price-list queries below run either way.
            if (TGr[0] > 0)
            {
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat FROM mg_slin WHERE id = :idd ");
                SqlAddParameter("idd", TGr[0]);
                SqlOpenQuery();
                TNaz = ReadSelect();

                SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]);

                // The register id read here decides below whether prices are net or gross.
                iRec = PosCP(1);
                NZR = ReadCP(1, iRec, "id_na_zlec_rejestry");

                SqlSetCommand(@" select rej.netto_brutto from na_zlec_rejestry zlec join mg_rejestry rej on rej.id=zlec.id_mg_rejestry where zlec.id=:id_na_zlec_rejestry");
                SqlAddParameter("id_na_zlec_rejestry", NZR[0]);
                SqlOpenQuery();
                TNB = ReadSelect();

                // The latest cena0 with opera '1' is used; with "B" it is grossed up by the VAT
                // rate to 4 places, so 10.00 at 23% gives 12.3000.
                if (TNB[0] == "B")
                    SqlSetCommand(@" select round(cena0*(st_vat_n+100)/100,4) as cena0 from v_kpr kpr join sl_vat vat on vat.id=kpr.id_sl_vat where kpr.id_mg_slin=:id_p and kpr.opera = '1'  order by kpr.data desc  limit 1  ");
                else
                    SqlSetCommand(@"select cena0 from v_kpr where id_mg_slin=:id_p and opera = '1' order by data desc limit 1 ");

                SqlAddParameterT<long>("id_p", TGr[0]);
                SqlOpenQuery();
                TCo = ReadSelect();

                if (IsSelect)
                {
                    SaveField("cena_obl", TCo[0]);

                    // Takes the smallest active threshold at or above the price: with thresholds
                    // 50 and 100 and a price of 60, the 100 row's margin applies.
                    SqlSetCommand(@"select pr_marzy from sl_marza where prog_marzy >= :cena_obl  and status=false order by prog_marzy limit 1");
                    SqlAddParameterT<decimal>("cena_obl", TCo[0]);
                    SqlOpenQuery();
                    TMarza = ReadSelect();

                    if (IsSelect)
                        SaveField("marza", TMarza[0]);
                }
                
            }

            SqlSetCommand(" SELECT id_mg_jmiar FROM mg_przeliczniki WHERE id = :id_p ");
            SqlAddParameterT<long>("id_p", TGr[1]);
            SqlOpenQuery();
            TJmP = ReadSelect();

            if (!IsSelect)
                TJmP = Tabl(0);

            //Cena netto dostawcy z listy cenowej

            TIdCennik = ReadFieldMaster2("id_mg_cennik", "data");

            // The newest price valid on the header's date, in the header's price list, for entries
            // with no unit; coalesce turns a null price into 0.
            s1 = @"
            		SELECT coalesce(cena,0)
            		FROM mg_ceny a
            		JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
            		AND  d_od <= :data AND c.id = :id_c AND a.id_mg_jmiar is null
            		ORDER BY d_od DESC
            		LIMIT 1
            		";

            SqlSetCommand(s1);
            SqlAddParameter("slin", TGr[0]);
            SqlAddParameterT<DateTime>("data", TIdCennik[1]);
            SqlAddParameter("id_c", TIdCennik[0]);

            SqlOpenQuery();
            TCena = ReadSelect();

            if (IsSelect)
            {
                // A price of 0 leaves cena1 unchanged.
                if (TCena[0] > 0)
                {
                    SaveField("cena1", TCena[0]);
                }
            }

            base.RefreshCounters("OR02NAPSPEC2"); //REFRESH COUNTERS
        }
    }
}
