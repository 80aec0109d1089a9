/*
 * Imports a semicolon-separated bank statement file for bank p into temporary statement tables. It
 * first clears that bank's ks_bank_temp rows, loads the CSV into the DTV table "BB" and walks its
 * rows in order. A row is used only if its account matches the bank's account and its statement
 * number is not already booked in ks_bank for that year. SAVEGLOWKA writes a header whenever the
 * statement number changes, and SAVEPOZ writes each non-zero line under the current header. Rows
 * share state: nr_wyc, lp, TId, num_bp and num_bw carry over from one row to the next.
 */
using QualaTro.Algor;
using System;

namespace QualaTro.Algor.BankRenmeVex { namespace BankImpHome1
{
	public partial class HOME1 : AlgorBase
	{
                /// <summary>
                /// Reads CSV columns by index: 3 is the account, 5 the statement number, 6 the
                /// date, 9 the signed amount, 12 the counterparty account and 18 the description.
                /// </summary>
                public void A00()
                {
                    // Starts from an empty ks_bank_temp for bank p; rows of other banks are left
                    // alone.
                    SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ");
                    SqlAddParameter("p", p);
                    SqlOpenDml();
                    // Each CSV account is later matched by containment against this value built
                    // from TBank[1] to TBank[3].
                    nr_rach_sys = ((TBank[1] + TBank[2]) + TBank[3]);
                    // Drops any "BB" data left from an earlier load before the CSV is read into it
                    // again.
                    DTVRemove("BB");
                    sr = ";";
                    // nr_wyc holds the statement number of the previous used row. Starting at 0
                    // means the first used row opens a header, unless its own number is 0.
                    nr_wyc = 0;
                    CsvToDtv("", sr, "BB", "yy-MM-dd");
                    r = DTVCount("BB");
                    if ((r > 0))
                    {
                        // DTV rows are read with 1-based indexes, from 1 to r inclusive.
                        for (int i = 1; i <= r; i++)
                        {
                            keyV = DTVReadKeyV("BB", i);
                            tab = DTVTabl("BB", keyV);
                            // Double quotes are turned into single quotes before the account is
                            // compared.
                            nr_rach_csv = Replace(ToString(tab[3]), "\"", "\'");
                            bank_ok = false;
                            // The row matches when the CSV account appears anywhere inside
                            // nr_rach_sys, not only when the two are equal.
                            if (Contains(nr_rach_sys, nr_rach_csv))
                            {
                                bank_ok = true;
                            }
                            if (bank_ok)
                            {
                                string separator = "/";
                                // The statement number is the first segment of column 5 before
                                // "/", as a number. For example, "12/2023" gives 12.
                                nr_wyc_p = ToInt(Split(ToString(tab[5]), separator, 0));
                                SqlSetCommand(" SELECT id FROM ks_bank WHERE nr_rap = :nr AND rok = :r AND id_sl_bank = :id_b ");
                                SqlAddParameter("nr", nr_wyc_p);
                                SqlAddParameter("r", Year(ToString(tab[6])));
                                SqlAddParameter("id_b", p);
                                SqlOpenQuery(0);
                                TIs = (object[])ReadSelect(0);
                                // Only statements with no ks_bank row for this number, year and
                                // bank are imported. Rows of booked statements are skipped and
                                // leave nr_wyc unchanged.
                                if (!IsSelect)
                                {
                                    // Consecutive rows with the same statement number share one
                                    // header. For example, numbers 12,12,13 make two headers,
                                    // while 12,13,12 make three.
                                    if ((nr_wyc != nr_wyc_p))
                                    {
                                        // The new id stays in TId for the following rows, which
                                        // link to it through TPoz[1].
                                        SqlSetCommand(" SELECT nextval('ks_bank_temp_id_seq') ");
                                        SqlOpenQuery(51);
                                        TId = (object[])ReadSelect(51);
                                        // TR and TM come from the modulf1 functions rmkal_rm_r and
                                        // rmkal_rm_m for the row's year and month.
                                        SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r::int2,:m::int2, 'F1'::varchar) ");
                                        SqlAddParameter("r", Year(ToString(tab[6])));
                                        SqlAddParameter("m", Month(ToString(tab[6])));
                                        SqlOpenQuery(52);
                                        TR = (object[])ReadSelect(52);
                                        SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r::int2,:m::int2, 'F1'::varchar) ");
                                        SqlAddParameter("r", Year(ToString(tab[6])));
                                        SqlAddParameter("m", Month(ToString(tab[6])));
                                        SqlOpenQuery(52);
                                        TM = (object[])ReadSelect(52);

                                        TGlowka[0] = TId[0];
                                        TGlowka[1] = TBank[0];
                                        TGlowka[2] = nr_wyc_p;
                                        // Header amounts start at zero.
                                        TGlowka[5] = 0.0m;
                                        TGlowka[6] = 0.0m;
                                        TGlowka[7] = 1;
                                        TGlowka[8] = 1;
                                        TGlowka[9] = TM[0];
                                        TGlowka[11] = TR[0];
                                        TGlowka[12] = Year(ToString(tab[6]));
                                        TGlowka[13] = Month(ToString(tab[6]));
                                        TGlowka[17] = ksiegi;
                                        // lp numbers the lines within the current header and
                                        // restarts at 1 for each new header.
                                        lp = 1;
                                        RunAlgor("SAVEGLOWKA");
                                    }
                                    // Computed again for every row because a line's month can
                                    // differ from the month of the row that opened the header.
                                    SqlSetCommand(" SELECT modulf1.rmkal_rm_r(:r::int2,:m::int2, 'F1'::varchar) ");
                                    SqlAddParameter("r", Year(ToString(tab[6])));
                                    SqlAddParameter("m", Month(ToString(tab[6])));
                                    SqlOpenQuery(71);
                                    TR = (object[])ReadSelect(71);
                                    SqlSetCommand(" SELECT modulf1.rmkal_rm_m(:r::int2,:m::int2, 'F1'::varchar) ");
                                    SqlAddParameter("r", Year(ToString(tab[6])));
                                    SqlAddParameter("m", Month(ToString(tab[6])));
                                    SqlOpenQuery(72);
                                    TM = (object[])ReadSelect(72);

                                    TPoz[1] = TId[0];
                                    TPoz[3] = TM[0];
                                    TPoz[4] = TR[0];
                                    TPoz[5] = Day(ToString(tab[6]));
                                    TPoz[7] = lp;
                                    TPoz[8] = 1;
                                    // The sign of the amount selects TBp or TBw and its running
                                    // counter. Neither counter is reset here, so numbering
                                    // continues across headers. A zero amount sets neither, but
                                    // such a row is not saved.
                                    if ((tab[9] > 0))
                                    {
                                        TPoz[11] = TBp[0];
                                        TPoz[17] = TBp[1];
                                        TPoz[12] = (num_bp + 1);
                                        num_bp = (num_bp + 1);
                                    }
                                    else if ((tab[9] < 0))
                                    {
                                        TPoz[11] = TBw[0];
                                        TPoz[17] = TBw[1];
                                        TPoz[12] = (num_bw + 1);
                                        num_bw = (num_bw + 1);
                                    }
                                    // Quotes are converted and spaces trimmed before the length
                                    // test, so padded values are measured without their spaces.
                                    rach_kontr = Replace(ToString(tab[12]), "\"", "\'");
                                    rach_kontr = Trim(rach_kontr);
                                    dl = Length(rach_kontr);
                                    // A zero-amount line before this one is not saved, so TPoz
                                    // may still hold its counterparty: cleared for this line's own.
                                    TPoz[2] = NULL;
                                    TPoz[35] = NULL;
                                    // Only 26-character accounts are looked up. They are split
                                    // into 2, 8 and 16 characters, at offsets 0, 2 and 10.
                                    if ((dl == 26))
                                    {
                                        b1 = Substring(rach_kontr, 0, 2);
                                        b2 = Substring(rach_kontr, 2, 8);
                                        b3 = Substring(rach_kontr, 10, 16);
                                        s8 = "\r\n            \t\t\t\t\t\t\t\tSELECT kp.id, kp.kp\r\n            \t\t\t\t\t\t\t\tFROM ks_rach_bank rb\r\n            \t\t\t\t\t\t\t\tJOIN kontr_perso kp ON rb.id_kontr_perso = kp.id AND rb.bank1 = :bb1\r\n            \t\t\t\t\t\t\t\tAND rb.bank2 = :bb2 AND rb.bank3 = :bb3\r\n            \t\t\t\t\t\t";
                                        SqlSetCommand(s8);
                                        SqlAddParameter("bb1", b1);
                                        SqlAddParameter("bb2", b2);
                                        SqlAddParameter("bb3", b3);
                                        SqlOpenQuery(73);
                                        TKontr = (object[])ReadSelect(73);
                                        // If no counterparty is found, TPoz[2] and TPoz[35] stay
                                        // empty.
                                        if (IsSelect)
                                        {
                                            TPoz[2] = TKontr[0];
                                            TPoz[35] = TKontr[1];
                                        }
                                    }
                                    // The amount is stored without its sign. The direction is kept
                                    // by the TBp/TBw choice above.
                                    TPoz[13] = Math.Abs(tab[9]);
                                    TPoz[25] = Year(tab[6]);
                                    TPoz[26] = Month(tab[6]);
                                    TPoz[36] = ksiegi;
                                    opis = Replace(ToString(tab[18]), "\"", "\'");
                                    opis = Trim(opis);
                                    dl_opisu = Length(opis);
                                    // Descriptions longer than 40 characters are cut. For example,
                                    // 45 characters keep the first 40, and exactly 40 are kept
                                    // whole.
                                    if ((dl_opisu < 41))
                                    {
                                        TPoz[15] = opis;
                                    }
                                    else
                                    {
                                        opis = Substring(opis, 0, 40);
                                        TPoz[15] = opis;
                                    }
                                    // Zero-amount rows are not saved and do not advance lp, but
                                    // they still update nr_wyc below.
                                    if ((tab[9] != 0))
                                    {
                                        RunAlgor("SAVEPOZ");
                                        lp = (lp + 1);
                                    }
                                    // Remembered so that the next row with the same number reuses
                                    // the current header and TId.
                                    nr_wyc = nr_wyc_p;
                                }
                            }
                        }
                    }
                    // Frees the parsed CSV rows once every row has been handled.
                    DTVRemove("BB");
                }
	}
} }
