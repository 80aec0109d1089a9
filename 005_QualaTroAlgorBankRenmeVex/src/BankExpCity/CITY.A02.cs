/*
 * Writes one record to the text output as a sequence of lines, each tag line ("0", "1" and so on,
 * ending with "-1") followed by its value lines, taken from the t array and from the fields kwota,
 * vat, nr_fak and lp. The flag in t[28] and whether idfirm is "KRA" decide the tag values, the
 * reference text and which detail lines appear. Those fields must be filled before A02 runs. After
 * the closing "-1" it resets them, so the next record starts empty.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpCity
{
    public partial class CITY : AlgorBase
    {
        public void A02()
        {
            TxtWriteLn("0");
            if (Coalesce(t[28], false))
            {
                if (idfirm == "KRA")
                {
                    TxtWriteLn("15");
                }
                else
                {
                    TxtWriteLn("14");
                }
            }
            else
            {
                TxtWriteLn("11");
            }
            TxtWriteLn("1");
            if (idfirm == "KRA")
            {
                TxtWriteLn("REF-KM");
            }
            else
            {
                TxtWriteLn("REF-" + ToString(t[2]));
            }
            TxtWriteLn("2");
            TxtWriteLn(t[14]);
            TxtWriteLn("3");
            // With t[28] set, tag 3 still gets one value line, but it is empty instead of t[15],
            // so the number of lines stays the same.
            if (Coalesce(t[28], false))
            {
                TxtWriteLn("");
            }
            else
            {
                TxtWriteLn(t[15]);
            }
            TxtWriteLn("4");
            TxtWriteLn(t[16]);
            // Tag 5 and its empty value are written only when idfirm is not KRA, so KRA records
            // have no tag 5 at all.
            if (idfirm != "KRA")
            {
                TxtWriteLn("5");
                TxtWriteLn("");
            }
            TxtWriteLn("6");
            // Single quotes are removed and ReplaceAsci is applied with code 34, the double quote,
            // before the text is written.
            sc1 = Replace(t[18], "'", "");
            sc1 = ReplaceAsci(sc1, 34, 0);
            TxtWriteLn(sc1);
            sc1 = Replace(t[27], "'", "");
            sc1 = ReplaceAsci(sc1, 34, 0);
            // t[27] is written as two lines, the first 35 characters and then the next 35, so text
            // past 70 characters is not written.
            TxtWriteLn(Substring(sc1, 0, 35));
            TxtWriteLn(Substring(sc1, 35, 35));
            TxtWriteLn("7");
            // The pattern asks for two decimal places and at least one integer digit, so 1234.5 is
            // written as 1234.50.
            TxtWriteLn(Format(kwota, "###########0.00"));
            TxtWriteLn("8");
            TxtWriteLn(t[9]);
            TxtWriteLn("9");
            // Every branch below writes four lines after tag 9. With t[28] set, these are vat,
            // t[30], one nr_fak segment and the reference. Otherwise they are three nr_fak
            // segments and the reference when lp exceeds 1, or two segments, t[7] and the
            // reference when it does not.
            if (Coalesce(t[28], false))
            {
                TxtWriteLn(Format(vat, "###########0.00"));
                TxtWriteLn(t[30]);
                TxtWriteLn(Substring(nr_fak, 0, 35));
                if (idfirm == "KRA")
                {
                    TxtWriteLn(Substring("(((" + ToString(t[2]) + ")))", 0, 35));
                }
                else
                {
                    TxtWriteLn(Substring("Nr przelewu " + ToString(t[2]), 0, 35));
                }
            }
            else
            {
                if (lp > 1)
                {
                    TxtWriteLn(Substring(nr_fak, 0, 35));
                    TxtWriteLn(Substring(nr_fak, 35, 35));
                    TxtWriteLn(Substring(nr_fak, 70, 35));
                    if (idfirm == "KRA")
                    {
                        TxtWriteLn(Substring("(((" + ToString(t[2]) + ")))", 0, 35));
                    }
                    else
                    {
                        TxtWriteLn(Substring("Nr przelewu " + ToString(t[2]), 0, 35));
                    }
                }
                else
                {
                    TxtWriteLn(Substring(nr_fak, 0, 35));
                    TxtWriteLn(Substring(nr_fak, 35, 35));
                    TxtWriteLn(Substring(t[7], 0, 35));
                    if (idfirm == "KRA")
                    {
                        TxtWriteLn(Substring("(((" + ToString(t[2]) + ")))", 0, 35));
                    }
                    else
                    {
                        TxtWriteLn(Substring("Nr przelewu " + ToString(t[2]), 0, 35));
                    }
                }
            }
            // Tags 24 and 25, each with the value N, are added only when t[28] is set.
            if (Coalesce(t[28], false))
            {
                TxtWriteLn("24");
                TxtWriteLn("N");
                TxtWriteLn("25");
                TxtWriteLn("N");
            }
            TxtWriteLn("-1");
            // When lp exceeds 1, a message box shows kontr and the total kwota before the fields
            // are cleared.
            if (lp > 1)
            {
                ShowM("Połączono przelewy " + kontr + " na kwotę: " + kwota, "Przelewy", 0, 0);
            }
            // This reset keeps the next record from carrying over this record's count, amounts or
            // nr_fak text. Note that x is set to 1, not 0.
            lp = 0;
            kwota = 0;
            vat = 0;
            x = 1;
            nr_fak = "";
        }
    }
}
