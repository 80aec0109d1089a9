/*
 * Issues a liquidation document for the equipment document selected in the grid. A00 reads the
 * selected row and refuses rows that are themselves liquidations (opera "3") or already flagged by
 * b_auto_lu. After the user confirms, it looks up the liquidation document type and asks for a
 * date and a document number. It then inserts a new document linked back to the source row and
 * sets the source's flag, so running A00 again on that row is refused.
 */
using System;

namespace QualaTro.Algor.W1.WpFunkcje
{
    //------------------Likwidacja------------------
    public class WPLIKWIDACJA : AlgorBase
    {

        ////** Likw. dok **
        public void A00()
        {
            // Nothing happens on an empty grid, because the row read below needs a current record.
            il = RecCount();
            if (il > 0)
            {

                // The indices used below follow this field order: 0 id, 1 register, 2 number, 3
                // quantity, 4 and 5 person and place, 6 and 7 their _mm variants, 8 opera, 9 auto
                // flag.
                TGr = ((object[])(ReadField(new string[] { "id", "id_wp_ewidencja", "numer_dok", "ilosc", "id_wp_osoby", "id_wp_miejsca", 
                 "id_wp_osoby_mm", "id_wp_miejsca_mm", "opera", "b_auto_lu" })));
                // A row whose opera is "3" is itself a liquidation document, so it cannot be
                // liquidated again.
                if (TGr[8] == "3")
                {
                    ShowM("Na dokumencie likwidacji nie można użyć tej funkcji", "Wyposażenie", 0, 2);
                }
                else if (Coalesce(TGr[9], false))
                {
                    // b_auto_lu is set by the UPDATE below, so this branch stops a second
                    // automatic liquidation of the same row.
                    ShowM("Na tym dokumencie wykonano już automatyczną likwidację", "Wyposażenie", 0, 2);
                }
                else
                {
                    k = ShowM("Czy wystawić dokument likwidacji do dokumentu nr " + ToString(TGr[2]) + " ?", "Wyposażenie", 4, 1);
                    // The process continues only when ShowM returns 6 for the confirmation prompt.
                    if (k == 6)
                    {
                        //odczyt danych nagłowka dokumentu
                        SqlSetCommand(" SELECT id FROM wp_typ_dokumentu WHERE opera = '3' LIMIT 1 ");
                        SqlOpenQuery();
                        var TD = ReadSelect();
                        // If no document type has opera '3', the else branch reports a missing
                        // liquidation type and nothing is written.
                        if (IsSelect == true)
                        {
                            //pobranie odpowidniej osoby i miejsca w zależności z sub
                            if (IsEmpty(TGr[6]))
                            {
                                // The _mm person and place take precedence whenever they are
                                // filled; the base values are only a fallback.
                                osoba = TGr[4];
                            }
                            else
                            {
                                osoba = TGr[6];
                            }
                            if (IsEmpty(TGr[7]))
                            {
                                miejsce = TGr[5];
                            }
                            else
                            {
                                miejsce = TGr[7];
                            }

                            //** Pobranie biezacej daty **
                            SqlSetCommand(" SELECT to_char(now(),'yyyy-MM-dd') ");
                            SqlOpenQuery();
                            // The server's current date, formatted yyyy-MM-dd, is the default
                            // value offered in the date picker.
                            TDa = ((object[])(ReadSelect()));
                            dt = TDa[0];
                            dt = MyInputBox("DateTimePicker", "Wprowadź datę dokumentu", ToString(dt), "");
                            // Cancelling or clearing the date ends the process without writing
                            // anything.
                            if (dt == "Cancel" || IsEmpty(dt))
                            {
                                //Anulowanie
                            }
                            else
                            {
                                // numer continues within the same register; for example, if that
                                // register's highest numer is 7, the new document gets 8.
                                SqlSetCommand(" SELECT max(numer)+1 FROM wp_dokumenty WHERE id_wp_ewidencja = :id_e ");
                                SqlAddParameter("id_e", TGr[1]); SqlOpenQuery();
                                TNum = ((object[])(ReadSelect()));
                                // numer_dok is taken across all documents and is only a suggestion
                                // that the user can overwrite in the next prompt.
                                SqlSetCommand(" SELECT max(numer_dok)+1 FROM wp_dokumenty ");
                                SqlAddParameter("id_e", TGr[1]); SqlOpenQuery();
                                TNumDok = ((object[])(ReadSelect()));
                                dynamic nrr = TNumDok[0];
                                nrr = MyInputBox("Currency", "Wprowadź numer dokumentu", ToString(nrr), "");
                                if (nrr == "Cancel" || IsEmpty(nrr))
                                {
                                    //Anulowanie
                                }
                                else
                                {
                                    //** wykonanie zapisu **
                                    s1 = @"
            				INSERT INTO wp_dokumenty (id, id_wp_ewidencja, id_wp_typ_dokumentu, data, numer, numer_dok,
            				id_wp_osoby, id_wp_miejsca, opera, ilosc, ksiegi, rok, mc, rok_kal, mc_kal, id_wp_dokumenty )
            				VALUES (nextval('wp_dokumenty_id_seq'), :id_ewi, :id_typ, :dat, :nr, :nr_d, :id_os, :id_mie, '3', :il,
            				:k, :r, :m, :rk, :mk, :_id_wp_dokumenty);
            			";
                                    // The new row copies the source quantity, is forced to opera
                                    // '3', and stores the source id in id_wp_dokumenty as a
                                    // back-reference.
                                    SqlSetCommand(s1);
                                    SqlAddParameter("id_ewi", TGr[1]);
                                    SqlAddParameter("id_typ", TD[0]);
                                    SqlAddParameterT<DateTime>("dat", dt);
                                    SqlAddParameter("nr", TNum[0]);
                                    SqlAddParameterT<int>("nr_d", nrr);
                                    SqlAddParameterT<long>("id_os", osoba);
                                    SqlAddParameterT<long>("id_mie", miejsce);
                                    SqlAddParameter("il", TGr[3]);
                                    SqlAddParameter("k", ksiegi);
                                    SqlAddParameter("r", rok);
                                    SqlAddParameter("m", mc);
                                    SqlAddParameter("rk", rokKal);
                                    SqlAddParameter("mk", mcKal);
                                    SqlAddParameterT<long>(":_id_wp_dokumenty", TGr[0]);
                                    SqlOpenDml();
                                    // The flag is set only after the insert, so a cancelled prompt
                                    // leaves the source row eligible for liquidation again.
                                    SqlSetCommand(" UPDATE wp_dokumenty SET b_auto_lu = true WHERE id = :i ");
                                    SqlAddParameter("i", TGr[0]);
                                    SqlOpenDml();
                                    // The refresh makes the new document and the updated flag
                                    // visible in the grid.
                                    GridRefresh("WR01DOK");
                                }

                            }
                        }
                        else
                        {
                            ShowM("Brak zadeklarowanego dokumentu likwidacji!", "Wyposażenie", 0, 2);
                        }
                    }
                }
            }
        }

    }
    //------------------Likwidacja------------------
    
}
