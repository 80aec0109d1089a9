/*
 * Adds an MM+ equipment document for the grid row the user has selected, once the user confirms.
 * A00 passes the row's id to the database function wyp.pmplus and shows any message it returns.
 * A01OLD builds the document in C# instead: it checks the row, looks up the document type,
 * reserves ids from sequences, works out the next numbers and inserts into wp_dokumenty, first
 * adding a wp_ewidencja record when a new register and inventory number are given. Both methods
 * keep their intermediate values in fields inherited from AlgorBase, such as k and TGr, and both
 * end by refreshing the WR01DOK grid.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Algor.W1.WpFunkcje
{
    public class WPMMPLUS:AlgorBase
    {
        /// <summary>
        /// Hands all checks and inserts to the database function, so this method only confirms,
        /// calls and reports.
        /// </summary>
        public void A00()
        {
            k = ShowM("Czy dopisać dokument MM+?", "Wyposażenie", 4, 1);
            // Nothing happens unless ShowM returns 6 for the confirmation prompt.
            if (k == 6)
            {
                TGr = ReadField("id");
                // With no id in the current row, the method stops without calling the database or
                // showing a message.
                if (!IsEmpty(TGr[0]))
                {
                    // The id is cast to bigint in SQL and also bound as long, so a non-numeric id
                    // fails at binding.
                    SqlSetCommand(" SELECT wyp.pmplus(:id :: bigint ) ");
                    SqlAddParameterT<long>("id", TGr[0]);
                    SqlOpenQuery();
                    KOM = ReadSelect();
                    // An empty result is treated as nothing to report, and the grid is then not
                    // refreshed either.
                    if (!IsEmpty(KOM[0]))
                    {
                        ShowM(KOM[0], "Wyposażenie", 0, 2);
                        GridRefresh("WR01DOK");
                    }
                }
            }
        }

        /// <summary>
        /// Builds the MM+ document row by row in C#, using the fields read from the current MM-
        /// row.
        /// </summary>
        public void A01OLD()
        {
            k = ShowM("Czy dopisać dokument MM+?", "Wyposażenie", 4, 1);
            if (k == 6)
            {
                // TGr indexes follow this order: 4 and 5 are the MM target person and place, 6 is
                // the operation code, 7 is the source record, 8 is the quantity, and 9 and 10 are
                // the new register and inventory number.
                TGr = ReadField("id", "data", "id_wp_osoby", "id_wp_miejsca", "id_wp_osoby_mm", "id_wp_miejsca_mm", "opera", "id_wp_ewidencja", "ilosc", "id_wp_rejestry_nowy", "nr_inw_nowy", "numer_dok");
                // At least one MM target, either a person or a place, must be filled, because the
                // new document records these as its own person and place.
                if (IsEmpty(TGr[4]) && IsEmpty(TGr[5]))
                {
                    ShowM("Brak wypełnionego użytkownika lub miejsca dla MM!", "Wyposażenie", 0, 2);
                    return;
                }
                // Only rows whose operation code is "4" can receive an MM+.
                if (TGr[6] != "4")
                {
                    ShowM("Dokument MM+ można dodać tylko dla MM-!", "Wyposażenie", 0, 2);
                    return;
                }
                //pobranie id dokumentu
                SqlSetCommand(" SELECT id FROM wp_typ_dokumentu WHERE opera = '5' LIMIT 1 ");
                SqlOpenQuery();
                object[] TempLookupResult = ReadSelect();
                // IsSelect is false when the query for a document type with opera '5' returns no
                // row, and that type id is needed for every insert below.
                if (!IsSelect)
                {
                    ShowM("Brak zadeklarowanego dokumentu MM+!", "Wyposażenie", 0, 2);
                    return;
                }
                // A new inventory record is created only when both the new register and the new
                // inventory number are set; otherwise the existing record TGr[7] is reused.
                if (!IsEmpty(TGr[9]) && !IsEmpty(TGr[10]))
                {
                    // Name, unit, prices, VAT, account, barcode, serial number and useful life are
                    // copied from the master row.
                    TMas = ReadFieldMaster("nazwa", "id_wp_jmiar", "cena", "id_sl_vat", "cena_brutto", "id_ks_faz", "kod_kreskowy", "nr_seryjny", "okres_uzytk");
                    // The id is reserved first so that the document insert below can point at the
                    // new record.
                    SqlSetCommand("SELECT nextval('wp_ewidencja_id_seq')");
                    SqlOpenQuery();
                    object[] TempLookupResult1 = ReadSelect();
                    sg = @"
            				INSERT INTO wp_ewidencja (id, id_wp_rejestry, nr_inw, nazwa, id_wp_jmiar, ilosc, data, cena, id_sl_vat, cena_brutto,
            				id_ks_faz, kod_kreskowy, nr_seryjny, okres_uzytk, rok, mc, rok_kal, mc_kal, ksiegi)
            				VALUES (:idd, :id_rej, :nrinw, :naz, :idjmiar, :il, :dat, :cen, :idvat, :cen_b,
            				:idfaz, :kod_k, :nr_ser, :okres, :r, :m, :rk, :mk, :ks)
            			";
                    SqlSetCommand(sg);
                    SqlAddParameter("idd", TempLookupResult1[0]);
                    SqlAddParameter("id_rej", TGr[9]);
                    SqlAddParameter("nrinw", TGr[10]);
                    SqlAddParameter("naz", TMas[0]);
                    SqlAddParameterT<long>("idjmiar", TMas[1]);
                    SqlAddParameter("il", TGr[8]);
                    SqlAddParameter("dat", TGr[1]);
                    SqlAddParameterT<decimal>("cen", TMas[2]);
                    SqlAddParameterT<long>("idvat", TMas[3]);
                    SqlAddParameterT<decimal>("cen_b", TMas[4]);
                    SqlAddParameterT<long>("idfaz", TMas[5]);
                    SqlAddParameterT<string>("kod_k", TMas[6]);
                    SqlAddParameterT<string>("nr_ser", TMas[7]);
                    SqlAddParameterT<int>("okres", TMas[8]);
                    SqlAddParameter("r", rok);
                    SqlAddParameter("m", mc);
                    SqlAddParameter("rk", rokKal);
                    SqlAddParameter("mk", mcKal);
                    SqlAddParameter(":ks", ksiegi);
                    SqlOpenDml();
                    // The document id comes from its own sequence, separate from the wp_ewidencja
                    // one.
                    SqlSetCommand(" SELECT nextval('wp_dokumenty_id_seq') ");
                    SqlOpenQuery();
                    TId = ReadSelect();
                    // numer continues the sequence of the source record TGr[7]. It has no
                    // coalesce, so a record with no documents yields null.
                    SqlSetCommand(" SELECT max(numer)+1 FROM wp_dokumenty WHERE id_wp_ewidencja = :id_e ");
                    SqlAddParameter("id_e", TGr[7]);
                    SqlOpenQuery();
                    TNum = ReadSelect();
                    // numer_dok counts MM+ documents within the year rok. For example, if the
                    // highest is 12 the next is 13, and with none yet it is 1.
                    SqlSetCommand(" SELECT coalesce(max(numer_dok),0)+1 FROM wp_dokumenty WHERE id_wp_typ_dokumentu=(select id from wp_typ_dokumentu  where typ='MM+') AND rok=:r");
                    SqlAddParameter("r", rok);
                    SqlOpenQuery();
                    TNumDok = ReadSelect();
                    s1 = @"
            				INSERT INTO wp_dokumenty (id, id_wp_ewidencja, id_wp_typ_dokumentu, data, numer, numer_dok,
            				id_wp_osoby, id_wp_miejsca, opera, ilosc, rok, mc, rok_kal, mc_kal, ksiegi )
            				VALUES (:idd, :id_ewi, :id_typ, :dat, :nr, :nr_d, :id_os, :id_mie, '5', :il, :r, :m, :rk, :mk, :ks);
            			";
                    SqlSetCommand(s1);
                    SqlAddParameter("idd", TId[0]);
                    SqlAddParameter("id_ewi", TempLookupResult1[0]);
                    // The type id from the opera '5' lookup is stored, while numer_dok above
                    // selects the type by typ = 'MM+'.
                    SqlAddParameter("id_typ", TempLookupResult[0]);
                    SqlAddParameterT<DateTime>("dat", TGr[1]);
                    SqlAddParameter("nr", TNum[0]);
                    SqlAddParameter("nr_d", TNumDok[0]);
                    SqlAddParameterT<long>("id_os", TGr[4]);
                    SqlAddParameterT<long>("id_mie", TGr[5]);
                    SqlAddParameter("il", TGr[8]);
                    SqlAddParameter("r", rok);
                    SqlAddParameter("m", mc);
                    SqlAddParameter("rk", rokKal);
                    SqlAddParameter("mk", mcKal);
                    SqlAddParameter(":ks", ksiegi);
                    SqlOpenDml();
                }
                else
                {
                    // This branch repeats the numbering of the first branch, but links the
                    // document to the existing record TGr[7].
                    SqlSetCommand(" SELECT nextval('wp_dokumenty_id_seq') ");
                    SqlOpenQuery();
                    TId = ReadSelect();
                    SqlSetCommand(" SELECT max(numer)+1 FROM wp_dokumenty WHERE id_wp_ewidencja = :id_e ");
                    SqlAddParameter("id_e", TGr[7]);
                    SqlOpenQuery();
                    TNum = ReadSelect();
                    SqlSetCommand(" SELECT coalesce(max(numer_dok),0)+1 FROM wp_dokumenty WHERE id_wp_typ_dokumentu=(select id from wp_typ_dokumentu  where typ='MM+') AND rok=:r");
                    SqlAddParameter("r", rok);
                    SqlOpenQuery();
                    TNumDok = ReadSelect();
                    s1 = @"
            				INSERT INTO wp_dokumenty (id, id_wp_ewidencja, id_wp_typ_dokumentu, data, numer, numer_dok,
            				id_wp_osoby, id_wp_miejsca, opera, ilosc,rok, mc, rok_kal, mc_kal, ksiegi  )
            				VALUES (:idd, :id_ewi, :id_typ, :dat, :nr, :nr_d, :id_os, :id_mie, '5', :il,:r, :m, :rk, :mk, :ks);
            			";
                    SqlSetCommand(s1);
                    SqlAddParameter("idd", TId[0]);
                    SqlAddParameter("id_ewi", TGr[7]);
                    SqlAddParameter("id_typ", TempLookupResult[0]);
                    SqlAddParameterT<DateTime>("dat", TGr[1]);
                    SqlAddParameter("nr", TNum[0]);
                    SqlAddParameter("nr_d", TNumDok[0]);
                    SqlAddParameterT<long>("id_os", TGr[4]);
                    SqlAddParameterT<long>("id_mie", TGr[5]);
                    SqlAddParameter("il", TGr[8]);
                    SqlAddParameter("r", rok);
                    SqlAddParameter("m", mc);
                    SqlAddParameter("rk", rokKal);
                    SqlAddParameter("mk", mcKal);
                    SqlAddParameter(":ks", ksiegi);
                    SqlOpenDml();
                }
                // The confirmation and refresh run after either branch; no failure path of the
                // inserts is checked here.
                ShowM("Dokument został utworzony", "Wyposażenie", 0);
                GridRefresh("WR01DOK");
            }
        }
    }
}
