/*
 * Imports sales documents from a CSV file into the accounting database after the user confirms.
 * The rows are loaded into an in-memory set named SPR and walked in order. Each run of consecutive
 * rows sharing the document number in column 5 yields one mg_sprzedaz header, built from lookups
 * of the tax-type entry, the register, a new sequence id and the counterparty by NIP. Every row
 * then adds one ks_dekret posting line tied to that header, so rows of one document must be
 * adjacent.
 */
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.F1.Sql2sqlImport
{
    public class SQL2SQLSPRZEDIMP : QualaTro.Algor.AlgorBase
    {
        /// <summary>
        /// Holds the mg_sprzedaz id drawn for the current document; it is kept across loop
        /// iterations so later rows of the same document post their ks_dekret lines under it.
        /// </summary>
        private dynamic TIdSpr;

        //=====przepisywanie danych z plików CSV do SQL=====
        public void A00()
        {

            // Only an explicit Yes continues; any other answer shows the cancel message and
            // returns before anything is loaded or written.
            k = ShowM("Czy zaimportować dowody spsrzedaży?", "Księgowość", (int)MessageBoxButtons.YesNo);
            if (k != (int)DialogResult.Yes)
            {
                ShowM("Import anulowany", "Księgowość", (int)MessageBoxButtons.OK);
                return;
            }

            // Reset so the first row starts a new header, unless its document number compares
            // equal to 0.
            nr_fak = 0;
            ProgressStart();
            // Fills the set named SPR that DTVCount, DTVReadKeyV and DTVTabl read below; DTVRemove
            // drops it at the end.
            CsvToDtv("", ",","SPR", "yyyyMMdd", 1);

            r = DTVCount("SPR");


            //==========
            if (r > 0)
            {
                // Rows are indexed from 1 up to and including the count.
                for (var wi = 1; wi <= r; wi++)
                {

                    keyV = DTVReadKeyV("SPR", wi);

                    tab = DTVTabl("SPR", keyV);


                    // A header is inserted only when the document number differs from the previous
                    // row's. Example: numbers F/1, F/1, F/2 give two mg_sprzedaz rows and three
                    // ks_dekret rows, while F/1, F/2, F/1 give three headers.
                    if (nr_fak != tab[5])
                    {
                        // The id and koszty of the first returned row become id_sl_sd and koszty
                        // of the header.
                        SqlSetCommand(@" SELECT id, koszty FROM sl_sd WHERE sd = :sd AND rok = :r AND ksiegi = :k ");
                        SqlAddParameter("sd", tab[15]);
                        SqlAddParameter("r", tab[10]);
                        SqlAddParameter("k", ksiegi);
                        SqlOpenQuery();
                        TSd = ReadSelect(0);



                        // wyznacz id z mg_rejestry

                        SqlSetCommand(" SELECT id FROM mg_rejestry WHERE rejestr = :rej ");
                        SqlAddParameter("rej", tab[3]);
                        SqlOpenQuery();
                        TRej = ReadSelect(0);

                        // The id is taken from the sequence before the insert so the same value
                        // serves as the header id and as id_mg_sprzedaz in the posting lines.
                        SqlSetCommand(@" SELECT nextval('mg_sprzedaz_id_seq') ");
                        SqlOpenQuery();
                        TIdSpr = ReadSelect(0);

                        //Wyznacz istniejącego kontrahenta

                        sk = @"
                           SELECT kp.id
                           FROM kontr_perso kp
                           LEFT JOIN kontr k ON kp.id_kontr = k.id
                           LEFT JOIN ka_perso p ON kp.id_perso = p.id
                           WHERE k.nip = :ni OR p.nip = :ni
                        ";
                        SqlSetCommand(sk);
                        SqlAddParameter("ni", tab[33]);
                        SqlOpenQuery();
                        TKP = ReadSelect(0);

                        // When the NIP lookup returns no row, TKP is replaced with Tabl() before
                        // TKP[0] is bound as id_kontr_perso.
                        if (!IsSelect) TKP = Tabl();


                        tab[32] = Replace(tab[32], "\"", "'"); // tekst z cudzysłowem wywalał import

                        // Payment method, bank and branch are resolved inside the insert by
                        // subqueries; the branch is whichever ks_oddzial row LIMIT 1 returns.
                        i1 = @"
                           INSERT INTO mg_sprzedaz (id, id_mg_rejestry, rodzaj, nr_faktury, d_sprzedazy, id_mg_spzap, id_sl_bank, netto_brutto, rok, mc,
                                                    rok_kal, mc_kal, ksiegi, id_sl_sd, ndowo, nr_dowodu, d_dowodu, term_p, d_vat, koszty, status, lporz,
                                                    id_ks_oddzial, zlepr, id_kontr_perso)
                           VALUES (:idd, :idrej, :rodz, :nrf, :dsprz, (SELECT id FROM mg_spzap WHERE spzap=:spz), (SELECT id FROM sl_bank WHERE kods=:ban),
                                   :netbrut, :r, :m, :rk, :mk, :k, :idsd, :ndow, :nrdow, :ddow, :termp, :dvat, :kosz, :stat, :lps,
                                   (SELECT id FROM ks_oddzial LIMIT 1), :zle, :idkp)
                        ";

                        SqlSetCommand(i1);
                        SqlAddParameter("idd", TIdSpr[0]);
                        SqlAddParameter("idrej", TRej[0]);
                        SqlAddParameter("rodz", tab[4]);
                        SqlAddParameter("nrf", tab[5]);
                        SqlAddParameter("dsprz", tab[6]);
                        SqlAddParameter("spz", tab[7]);
                        SqlAddParameter("ban", tab[8]);
                        SqlAddParameter("netbrut", tab[9]);
                        SqlAddParameter("r", tab[10]);
                        SqlAddParameter("m", tab[11]);
                        SqlAddParameter("rk", tab[12]);
                        SqlAddParameter("mk", tab[13]);
                        SqlAddParameter("k", ksiegi);

                        SqlAddParameter("idsd", TSd[0]);
                        SqlAddParameter("ndow", tab[16]);
                        SqlAddParameter("nrdow", tab[17]);
                        SqlAddParameter("ddow", tab[18]);
                        SqlAddParameter("termp", tab[19]);
                        SqlAddParameter("dvat", tab[20]);
                        SqlAddParameter("kosz", TSd[1]);
                        SqlAddParameter("stat", tab[21]);
                        SqlAddParameter("lps", tab[22]);
                        SqlAddParameterT<string>("zle", tab[32]);
                        SqlAddParameterT<long>("idkp", TKP[0]);

                        SqlOpenDml();

                        // Remembered only after the insert, so following rows with the same number
                        // skip straight to adding postings.
                        nr_fak = tab[5];
                    }

                    // Runs for every row, including the one that created the header; year, month
                    // and posting fields come from the current row, not from the header row.
                    i2 = @"
                        INSERT INTO ks_dekret (id_mg_sprzedaz, rok, mc, rok_kal, mc_kal, ksiegi, lporz, opera, konto, kwota, opis, id_ks_oddzial )
                        VALUES (:ids, :r, :m, :rk, :mk, :k, :lp, :op, :kon, :kw, :opi, (SELECT id FROM ks_oddzial LIMIT 1) )
                     ";

                    SqlSetCommand(i2);
                    SqlAddParameter("ids", TIdSpr[0]);
                    SqlAddParameter("r", tab[10]);
                    SqlAddParameter("m", tab[11]);
                    SqlAddParameter("rk", tab[12]);
                    SqlAddParameter("mk", tab[13]);
                    SqlAddParameter("k", ksiegi);

                    SqlAddParameter("lp", tab[27]);
                    SqlAddParameter("op", tab[28]);
                    SqlAddParameter("kon", tab[29]);
                    SqlAddParameter("kw", tab[30]);
                    SqlAddParameter("opi", tab[31]);

                    SqlOpenDml();
                }

            }

            //==========

            ProgressStop();
            // Runs even when the set had no rows, after the progress display stops.
            DTVRemove("SPR");
            ShowM("Import zakończony", "Księgowośc", (int)MessageBoxButtons.OK);

        }


    }
}
