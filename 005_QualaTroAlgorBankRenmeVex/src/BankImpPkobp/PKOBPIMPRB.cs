/*
 * Loads a comma-separated bank file into the "BB" row set and, for each row whose column 7 value
 * is 28 characters long, splits it into three parts. It looks that account up in ks_rach_bank and
 * inserts it when no row matches. The insert count is kept in i_dopisanych, which is reset to zero
 * at the start of each run.
 */
using System;

namespace QualaTro.Algor.BankRenmeVex.BankImpPkobp
{
public class PKOBPIMPRB : AlgorBase
{
    public void A00()
    {
        this.SqlSetCommand("SELECT idfirm FROM iksys.v_firma ", 0);
        this.SqlOpenQuery(1, null);
        this.TFirma = (object[]) this.ReadSelect(1);
        this.i_dopisanych = 0;
        this.rach_bank_sys = this.TBank[1] + this.TBank[2] + this.TBank[3];
        //
        //  NRB nasze
        //
        this.sr = ",";
        // Fifteen type codes, one per column, used when CsvToDtvTyp parses the file.
        this.T = this.Tabl(new object[] {"c", "c", "I", "c", "c", "c", "c", "c", "c", "c", "c", "C", "c", "c", "c"});
        //
        //  Przygotowujemy plik wejsciowy
        //
        this.CsvToDtvTyp("", this.sr, "BB", "yyyyMMdd", 4, false, "T");
        //
        //  Pobieramy liczbe wierszy w dtv
        //
        this.r = this.DTVCount("BB");
        //
        //  petla po wierszach
        //
        if (this.r > 0)
        {
            // Rows are walked from the last index down to 1, each key being fetched by its
            // position j.
            for (var j = this.r; j >= 1; j--)
            {
                this.keyV = this.DTVReadKeyV("BB", j);
                this.tab = this.DTVTabl("BB", this.keyV);
                //
                //  Rachunek wspólny z pliku
                //
                this.rach_kontr = this.Replace(this.tab[7], "\"", "'");
                //
                //  Sprawdzamy czy bank
                //
                this.p = this.Length(this.rach_kontr);
                // Values of any other length are skipped without a lookup or insert.
                if (this.p == 28)
                {
                    // Offsets 2, 4 and 12 with lengths 2, 8 and 16 cover offsets 2 through 27 of
                    // the 28-character value without gaps.
                    this.b1 = this.Substring(this.rach_kontr, 2, 2);
                    this.b2 = this.Substring(this.rach_kontr, 4, 8);
                    this.b3 = this.Substring(this.rach_kontr, 12, 16);
                    this.SqlSetCommand(
                        " SELECT id, bank3 FROM ks_rach_bank where bank1 = :b_1 AND bank2 = :b_2 AND bank3 = :b_3 ",
                        0);
                    this.SqlAddParameter("b_1", this.b1);
                    this.SqlAddParameter("b_2", this.b2);
                    this.SqlAddParameter("b_3", this.b3);
                    this.SqlOpenQuery(18, null);
                    this.TKn = (object[]) this.ReadSelect(18);
                    // IsSelect false means the lookup returned no row, so the account is added and
                    // counted.
                    if (!this.IsSelect)
                    {
                        this.i_dopisanych += 1;
                        this.s1 = @"
            
            							INSERT INTO ks_rach_bank (skrot,bank1,bank2,bank3)
            							VALUES (substring(:_skr for 60),:b_1,:b_2,:b_3)
            						";
                        this.SqlSetCommand(this.s1);
                        this.SqlAddParameter("b_1", this.b1);
                        this.SqlAddParameter("b_2", this.b2);
                        this.SqlAddParameter("b_3", this.b3);
                        // The short name comes from column 9 after ReplaceAsci is applied for
                        // character codes 47 and 124, and the SQL then cuts it to 60 characters.
                        this.skrot = this.ReplaceAsci(this.tab[9], 47, 0);
                        this.skrot = this.ReplaceAsci(this.skrot, 124, 0);
                        this.SqlAddParameterT<string>("_skr", this.skrot);
                        this.SqlOpenDml();
                    }
                }
            }
        }
    }
}
}
