/*
 * Fills an OR02SPEC line after an item is picked, using the ids read from the line's fields. A03
 * reads name, unit, VAT and optional catalogue index and producer from mg_slin, then the latest
 * purchase price from v_kpr, a margin for that price from sl_marza, and a price from the order's
 * price list on its realization date. A01 separately puts the cursor on the warehouse field and
 * shows a message when it is empty.
 */
using QualaTro.Algor;
using System;
using System.Linq;

namespace QualaTro.Algor.M1.CyvoDor
{
    public class OR02SPEC_id_mg_slin : AlgorBase
    {
        public void A01()
        {
            T = (object[])ReadField("id_mg_magazyny");
            if (IsEmpty(T[0])) { PanelSetCurrentCell("OR02SPEC", "id_mg_magazyny"); ShowM("Uzupełnij magazyn !!!"); };
        }

        public void A03()
        {
            TGr = (object[])ReadField2("id_mg_slin", "id_mg_przeliczniki", "id_mg_zam_obce", "cena_obl");
            // Only the item lookups depend on a positive item id; the unit, price-list and
            // list-price steps below run either way.
            if (TGr[0] > 0)
            {
                // Nazwa i dane towaru
                SqlSetCommand(" SELECT nazwa, id_mg_jmiar, id_sl_vat,indek_eto,"
                    + "(select skrot from kontr k left join kontr_perso kp on kp.id_kontr=k.id  where kp.id=mg_slin.id_kontr_perso) "
                    + "FROM mg_slin WHERE id = :idd ");
                SqlAddParameter("idd", TGr[0]);
                SqlOpenQuery();
                TNaz = (object[])ReadSelect();
                SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]);
                //dodanie automatycznego dodawania indeksu i producenta, jeli jest w towarze
                if (!IsEmpty(TNaz[3]))
                {
                    // Written only when the item has a value, so an empty index leaves the field
                    // as it was.
                    SaveField("nrkatalog_1", TNaz[3]);
                }
                //(26.01.2018) dodane uzupenienie producenta
                if (!IsEmpty(TNaz[4]))
                {
                    SaveField("producent_1",  TNaz[4]);
                }

                //(4.10.2019) dodanie ceny do zamwienia (nowe pozycje)
                //pobranie rejestru dokumentu
                iRec = PosCP(1);
                // The register id comes from the parent record at the position PosCP(1) returns;
                // it picks gross or net pricing below.
                NZR = ReadCP(1, iRec, "id_mg_zam_rejestry");
                SqlSetCommand(" select rej.netto_brutto from mg_zam_rejestry zam join mg_rejestry rej on rej.id=zam.id_mg_rejestry where zam.id=:id_mg_zam_rejestry ");
                
                SqlAddParameter("id_mg_zam_rejestry", NZR[0]);
                SqlOpenQuery();
                TNB = (object[])ReadSelect();
                // On "B" the latest price is grossed up by its VAT rate, e.g. cena0 100 at 23
                // gives round(100*123/100,4) = 123.0000; either query takes only the newest opera
                // '1' row by date.
                if(TNB[0] == "B")
                {
                    //jeli cena brutto to przed zapisem przekalkulowanie ceny na netto + vat
                    SqlSetCommand(" select round(cena0*(st_vat_n+100)/100,4) as cena0 from v_kpr kpr join sl_vat vat on vat.id=kpr.id_sl_vat where kpr.id_mg_slin=:id_p and kpr.opera = '1'  order by kpr.data desc  limit 1  ");
                } 
                else
                {
                    //jeli cena netto to pozostawiamy bez zmian cen0
                    SqlSetCommand("select cena0 from v_kpr where id_mg_slin=:id_p and opera = '1' order by data desc limit 1 ");
                }
                SqlAddParameterT<long>("id_p", TGr[0]);
                SqlOpenQuery();
                TCo = (object[])ReadSelect();
                if (IsSelect)
                {
                    //zapisanie do pola z faktury
                    SaveField("cena_obl", TCo[0]);
                    //sprawdzenie ustawionych przedziaw marzy
                    SqlSetCommand("select pr_marzy from sl_marza where prog_marzy >= :cena_obl and status=false order by prog_marzy limit 1");
                    // Takes the lowest active threshold at or above the price: with thresholds 50
                    // and 200, a price of 120 gets the margin of 200; a price of 250 finds none
                    // and marza is not written.
                    SqlAddParameterT<decimal>("cena_obl", TCo[0]);
                    SqlOpenQuery();
                    TMarza = (object[])ReadSelect();
                    if (IsSelect)
                    {
                        SaveField("marza", TMarza[0]);
                    }
                    
                }

            }
            //Jednostka
            SqlSetCommand(" SELECT id_mg_jmiar FROM mg_przeliczniki WHERE id = :id_p ");
            SqlAddParameterT<long>("id_p", TGr[1]);
            SqlOpenQuery();
            TJmP = (object[])ReadSelect();
            if (!IsSelect) TJmP = Tabl(0);

            //Cennik      
            SqlSetCommand(" SELECT coalesce(id_mg_cennik,0), d_realizacji FROM  mg_zam_obce WHERE id = :idd ");
            SqlAddParameter("idd", TGr[2]);
            SqlOpenQuery();
            TIdCennik = (object[])ReadSelect();
            s1 = @"
            		SELECT coalesce(cena,0)
            		FROM mg_ceny a
            		JOIN mg_cennik c ON a.id_mg_cennik = c.id AND a.id_mg_slin = :slin
            		AND  d_od <= :data AND c.id = :id_c AND a.id_mg_jmiar is null
            		ORDER BY d_od DESC
            		LIMIT 1
            		";
            // The newest price starting on or before that date, from rows with no unit set.
            SqlSetCommand(s1);
            SqlAddParameter("slin", TGr[0]);
            SqlAddParameterT<DateTime>("data", TIdCennik[1]);            
            SqlAddParameter("id_c", TIdCennik[0]);

            SqlOpenQuery();
            TCena = (object[])ReadSelect();
            if (IsSelect) //V.1.93
            {
                // A zero price from coalesce is not written, so cena1 keeps its value.
                if (TCena[0] > 0) { SaveField("cena1" , TCena[0]); };
            };
            RefreshCounters("OR02SPEC");
        }
    }
}
