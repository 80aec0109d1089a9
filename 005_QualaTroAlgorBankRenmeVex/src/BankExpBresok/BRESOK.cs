/*
 * Builds a fixed-width transfer file for pending orders (status '1') of active banks whose export
 * algorithm is BRESOK, then marks those orders as sent (status '2'). A00 drives the run: it checks
 * the date, calls A80 to run the totals and detail queries, writes a header from the totals, then
 * calls SqlSorti over the open result. A01 writes one record from the current row in t, numbering
 * records through the shared numer_zlecenia counter, which A00 resets to 1. The file is saved
 * before the status update runs.
 */
using System;

namespace QualaTro.Algor.BankRenmeVex.BankExpBresok
{
    public class BRESOK : AlgorBase
    {
        /// <summary>
        /// Used with przecinek to turn a comma decimal separator in formatted amounts into a dot,
        /// so 1234,50 becomes 1234.50.
        /// </summary>
        private dynamic kropka;

        /// <summary>
        /// Running record number: A01 writes it as the record's 4-character number and raises it
        /// after each record; when it equals the pending count in TSuma[0], that record ends with
        /// one space instead of two.
        /// </summary>
        private dynamic numer_zlecenia;

        private dynamic przecinek;

        public void A901()
        {
        }

        public void A80()
        {
            // Reads the company's names, address, tax number and town into TFirma.
            base.SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik FROM iksys.v_firma_fak ", 0);
            base.SqlOpenQuery(0, null);
            base.TFirma = (object[])base.ReadSelect(0);
            // Totals over pending orders of active BRESOK-configured banks: TSuma[0] is the count
            // and TSuma[1] the amount sum, both written in the header, and TSuma[0] also marks the
            // last record.
            base.ss = "\r\n                  SELECT count(*) as ilosc, sum(prz.kwota)\r\n                  FROM ks_przelew prz\r\n                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'\r\n                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'BRESOK'\r\n               ";
            this.SqlSetCommand(base.ss);
            base.SqlOpenQuery(0, null);
            base.TSuma = (object[])base.ReadSelect(0);
            // Adding 1000000000 to nr_przelewu before casting to text keeps the text sort numeric,
            // e.g. 7 gives 1000000007, which sorts before 1000000012. Column positions are the t
            // indices A01 reads: 3 amount, 5 account, 7 description, 12 document number, 14 export
            // path, 17 counterparty account, 19 name, 22 street, 23 post office, 24 postal code,
            // 27 contractor number.
            base.s1 = "\r\n                  SELECT prz.id_sl_bank, prz.id_rach_bank, prz.nr_przelewu, prz.kwota, prz.sum_kwota,\r\n                  prz.konto, prz.status, prz.opis, prz.d_przelewu, to_char(prz.term_p,'dd-MM-yyyy'), prz.zlepr, prz.id_kontr_perso,\r\n                  prz.nr_dowodu, ex.plik, coalesce(ex.path,''), ex.algor, b.bank1||b.bank2||b.bank3 as rbank_firma,\r\n                  rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,\r\n                  coalesce(k.skrot,'') as skrot, substring(coalesce(k.nazwa1,''),1,35) as nazwa1,\r\n                  substring(coalesce(k.nazwa2,''),1,35) as nazwa2, substring(coalesce(k.nazwa3,''),1,35) as nazwa3,\r\n                  substring(coalesce(k.ulica,''),1,35) as ulica, substring(coalesce(k.poczta,''),1,28) as poczta, coalesce(k.kod,'') as kod,\r\n                  substring(coalesce(k.miejsce,''),1,35) as miejsce,\r\n                  (1000000000+nr_przelewu)::text as sort, coalesce(k.nr_kontr,'') as nr_kontr\r\n                  FROM ks_przelew prz\r\n                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'\r\n                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'BRESOK'\r\n                  JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id\r\n                  LEFT JOIN kontr k ON kp.id_kontr = k.id\r\n                  LEFT JOIN ka_perso p ON kp.id_perso = p.id\r\n                  JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id\r\n                  ORDER BY sort\r\n               ";
            this.SqlSetCommand(base.s1);
            base.SqlOpenQuery(0, null);
        }

        public void A00()
        {
            //INFO Prezentacja funkcji
            this.numer_zlecenia = 1; //wyliczenie_numeru_zlecenia_dla_przelewu
            //INFO Koniec prezentacji funkcji
            //INFO Prezentacja funkcji
            kropka = ".";
            //INFO Koniec prezentacji funkcji
            //INFO Prezentacja funkcji
            przecinek = ",";
            //INFO Koniec prezentacji funkcji
            this.ShowM("Eksport do banku: " + base.nazwa_rachunku, "Przelewy", 0);
            //INFO Prezentacja funkcji
            if (this.Length(base.data) != 10)
            {
                // data must be 10 characters because later substrings take the year from positions
                // 0-3, the month from 5-6 and the day from 8-9.
                base.ShowM("Błędna data, eksport przerwany!", "Przelewy", 0);
                return;
            }
            //INFO Koniec prezentacji funkcji
            this.A80();
            // Nothing pending (an earlier bank's run of this export sent them all): no file is written,
            // so the file already saved is not overwritten by an empty one.
            if (base.TSuma[0] == 0)
            {
                return;
            }
            base.TxtOpen();
            // Header date as day/month/two-digit year, the year taken from positions 2-3 of data.
            this.TxtWrite("            " + this.Substring(base.data, 8, 2) + "/" + this.Substring(base.data, 5, 2) + "/" + this.Substring(base.data, 2, 2));
            // Fixed code followed by the pending order count, right-aligned in 4 characters.
            this.TxtWrite("07000029" + this.PadLeft(this.ToString(base.TSuma[0]), 4, " "));
            // Total with two decimals and a dot separator, right-aligned in 19 characters.
            this.TxtWrite(this.PadLeft(this.Replace(this.ToString(base.TSuma[1], "##############.00"), przecinek, kropka), 19, " "));
            base.TxtWrite("                                    BRE                                                                                                                     ");
            base.TOrder = base.Tabl(26);
            base.TKumul = base.Tabl(10);
            this.SqlSorti("t", base.TOrder, base.TKumul);
            // Saves under the export path in column 14 of the row left in t, named yyyyMMdd from
            // data, with the bre extension.
            this.TxtSave(0, base.t[14], this.Substring(base.data, 0, 4) + this.Substring(base.data, 5, 2) + this.Substring(base.data, 8, 2), "bre", 2);
            // Pending orders of every bank configured for this export move from status 1 to 2.
            // This runs after the file is saved, so a failed save leaves the orders pending.
            base.SqlSetCommand(" UPDATE ks_przelew SET status='2' WHERE status = '1' AND (id_sl_bank = :id_bank OR id_sl_bank IN (SELECT ex.id_sl_bank FROM ks_export ex JOIN sl_bank b ON ex.id_sl_bank = b.id AND stat = true WHERE ex.algor = 'BRESOK')) ", 0);
            //INFO Prezentacja funkcji
            this.SqlAddParameterT<Int64>("id_bank", base.id_bank);
            //INFO Koniec prezentacji funkcji
            base.SqlOpenDml();
            base.ShowM("Eksport przelewów zakończony", "Przelewy", 0);
        }

        /// <summary>
        /// Writes one order record from the current row in t and stores that row's bank in id_bank,
        /// which the UPDATE in A00 then uses.
        /// </summary>
        public void A01()
        {
            //INFO Prezentacja funkcji
            base.id_bank = base.t[0];
            //INFO Koniec prezentacji funkcji
            this.TxtWrite(this.PadLeft(this.ToString(this.numer_zlecenia), 4, " "));
            base.TxtWrite("2");
            this.TxtWrite(this.Substring(base.data, 8, 2) + "/" + this.Substring(base.data, 5, 2) + "/" + this.Substring(base.data, 2, 2));
            // Amount 1234.5 becomes 1234,50 or 1234.50 and, after the replace, is left-padded with
            // 8 spaces to 15 characters.
            this.TxtWrite(this.PadLeft(this.Replace(this.ToString(base.t[3], "############.00"), przecinek, kropka), 15, " "));
            base.TxtWrite("942001001");
            base.TxtWrite("               ");
            //INFO Prezentacja funkcji
            base.TxtWrite("N");
            //INFO Koniec prezentacji funkcji
            //INFO Prezentacja funkcji
            base.TxtWrite("02");
            //INFO Koniec prezentacji funkcji
            //INFO Prezentacja funkcji
            base.TxtWrite("PLN");
            //INFO Koniec prezentacji funkcji
            //INFO Prezentacja funkcji
            base.TxtWrite("k               ");
            //INFO Koniec prezentacji funkcji
            this.TxtWrite(this.PadRight(base.t[17], 35, " "));
            // Counterparty name and street, each in a 35-character field.
            this.TxtWrite(this.PadRight(base.t[19], 35, " "));
            this.TxtWrite(this.PadRight(base.t[22], 35, " "));
            // Postal code and post office share one 35-character field.
            this.TxtWrite(this.PadRight(base.t[24] + " " + base.t[23], 35, " "));
            // Title block of four 35-character parts: document number, description, account, then
            // contractor number.
            this.TxtWrite(this.PadRight(base.t[12], 35, " ") + this.PadRight(base.t[7], 35, " ") + this.PadRight(base.t[5], 35, " ") + this.PadRight("nr kontr: " + base.t[27], 35, " "));
            // Eight characters starting at the third character of the counterparty account.
            this.TxtWrite(this.Substring(base.t[17], 2, 8));
            // Last record ends with one space, all others with two.
            if (this.numer_zlecenia == base.TSuma[0])
            {
                base.TxtWrite(" ");
            }
            else
            {
                base.TxtWrite("  ");
            }
            this.numer_zlecenia = this.numer_zlecenia + 1;
        }

        public void A02()
        {
            base.x = 1;
        }

    }
}
