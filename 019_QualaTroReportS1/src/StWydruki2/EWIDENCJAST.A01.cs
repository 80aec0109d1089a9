/*
 * Prints one record's section of the report from the current t1 values. It starts a new page
 * unless lg is zero, then prints header lines and lists the rows of the s12 query as document
 * lines, each followed by its labeled detail lines. Next it lists the rows of the s15 query,
 * selected by roki, mies and atypam, as cost-split lines. Both queries are keyed by t1[30]. It
 * ends by printing two p05 total lines, adding t1 amounts to the W1, W2, S1 and S2 totals under
 * "RAZEM", resetting lg to 0 and keeping t1[7] in gr.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.StWydruki2
{
    public partial class EWIDENCJAST : ReportBase
    {

        public void A01()
        {

                // lg is set to 0 at the end of this method, so a page break happens here only if
                // lg was raised after the previous record.
                if (lg > 0)
                {
                    NowaStrona();
                }

                DruY("p04", t1[3], t1[5], "", "", "", "", "");
                DruP("p11", t1[28], "", "", t1[26], "", t1[29], t1[27]);
                // The f01 line is printed only when t1[6] holds something.
                if (!IsEmpty(t1[6]))
                {
                    DruY("f01", "", t1[6]);
                }

                SqlSetCommand(s12);
                SqlAddParameter("_id", t1[30]);
                SqlOpenQuery(1);
                // a marks the first row, so the p06 column heading is printed once and only if the
                // query returns at least one row; d is the number pattern for every amount below.
                a = true;
                d = "### ### ### ##0.00";
                dynamic row;
                while (SqlRead(1, out row))
                {
                    if (a)
                    {
                        DruP("p06", "--Tytuł--", "--Numer dowodu--", "--Data dowodu--", "--Rok-mc--", "--Wartość--", "--Umorzenie--", "");
                    }

                    // The amount columns are differences, e.g. row[4] = 1500.00 and row[5] =
                    // 500.00 print as 1000.00.
                    DruP("p07",
                                row[3],
                                row[19],
                                row[1],
                                row[2],
                                Format(row[4] - row[5], d),
                                Format(row[7] - row[8], d),
                                "");

                    if (!IsEmpty(row[0]))
                    {
                        DruY("f01", "", row[0]);
                    }

                    // Each of the six p08 lines is preceded by FormatDruk with whether its own
                    // field is non-empty, so each line's format follows its own field.
                    FormatDruk("p08", !IsEmpty(row[11]));
                    DruP("p08", "", "", "Osoba:  ", row[11], "", "", "");
                    FormatDruk("p08", !IsEmpty(row[12]));
                    DruP("p08", "", "", "Miejsce:   ", row[12], "", "", "");
                    FormatDruk("p08", !IsEmpty(row[13]));
                    DruP("p08", "", "", "Dział:   ", row[13], "", "", "");
                    FormatDruk("p08", !IsEmpty(row[14]));
                    DruP("p08", "", "", "Kraj:  ", row[14], "", "", "");
                    FormatDruk("p08", !IsEmpty(row[15]));
                    DruP("p08", "", "", "Dostawca:  ", row[15], "", "", "");
                    FormatDruk("p08", !IsEmpty(row[16]));
                    DruP("p08", "", "", "Odbiorca:  ", row[16], "", "", "");

                    a = false;
                }

                LineMove(1, "p10");

                ////////////////amortyzacja
                DruP("p06", "Konta kosztów: ", "", t1[35], "", "", "", "");

                DruP("p06",
                         "-Rozdzielnik kosztów uzyskania-",
                         "",
                         "--Wartość--",
                         "--Amortyzacja rok--",
                         "--Amortyzacja nar.--",
                         "--Amortyzacja mc--",
                         "");

                SqlSetCommand(s15);
                SqlAddParameterT<short>("roki", roki);
                SqlAddParameterT<short>("mies", mies);
                SqlAddParameter("_typam", atypam);
                SqlAddParameter("_id", t1[30]);
                // Handle 3 keeps this reader apart from handle 1 used by the s12 query.
                SqlOpenQuery(3);
                dynamic rowww;
                while (SqlRead(3, out rowww))
                {
                    // The fourth column is rowww[7] minus rowww[4], e.g. 1200.00 and 900.00 give
                    // 300.00.
                    DruP("p07",
                                    rowww[12] + " " +
                                    rowww[13],
                                    "",
                                    Format(rowww[5], d),
                                    Format(rowww[7] - rowww[4], d),
                                    Format(rowww[7], d),
                                    Format(rowww[8], d),
                                    "");
                }

                DruY("p05", t1[18], "", t1[8], t1[10], t1[12], t1[16], t1[17]);
                DruY("p05", t1[25], "", t1[9], t1[11], t1[13], t1[15], t1[24]);

                // The W and S totals receive the same amounts, t1[12], t1[13], t1[16], t1[15] and
                // t1[31], t1[14].
                DTVAdd("W1", "RAZEM", t1[12], t1[13], t1[16], t1[15]);
                DTVAdd("W2", "RAZEM", t1[31], t1[14]);
                DTVAdd("S1", "RAZEM", t1[12], t1[13], t1[16], t1[15]);
                DTVAdd("S2", "RAZEM", t1[31], t1[14]);

                lg = 0;
                DruP("p10", "", "", "", "", "", "", "");
                LineMove(1, "p10");
                // gr keeps t1[7] once this record has been printed.
                gr = t1[7];

        }



    }
}
