/*
 * Builds a financial result report in groups. For each item it reads two amounts by key with OO,
 * one from an hm key and one from an hw key, and adds a row to A1 holding both amounts, a zero,
 * their difference and the hw amount as a percentage of the hm amount. After each group the rows
 * are printed with template p03 and summed into Razem, which is read back into T and added into
 * the running total T1, and then a p04 line is printed. The groups run in a fixed order:
 * production, sales, overheads, operating, financial and extraordinary items, then income tax, so
 * T1 after the last group is the net result. A1 and Razem are removed after each group so the next
 * group starts from empty tables.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztymep
{
    /// <summary>
    /// Wynik finansowy
    /// </summary>
	public partial class WYNF1MEP : ReportBase
	{
        public void A11()
        {
            ColumnHide("p", 3);

            // aaa is set before the ZSINITO calls because each of them takes it as its last
            // argument.
            aaa = id_users_mc;
            this.ZSINITO(this.aaa);

            this.ZSINITO("rok_kal", this.rokKala, this.aaa);
            this.ZSINITO("mc_kal", this.mcKala, this.aaa);
            this.ZSINITO("rok", this.arok, this.aaa);
            this.ZSINITO("mc", this.amc, this.aaa);


            // T1 starts as two text cells and five zeros. Indexes 2 to 6 line up with the numeric
            // columns of each A1 row, and TablSum adds each group's Razem row into it.
            T1 = Tabl(new object[] { " ", " ", 0, 0, 0, 0, 0 });




            A90();

            Header("WYNF1MEP", 91);


            p1 = OO("hm701");
            p2 = OO("hw711");
            // Each row holds the key name, the label, the hm amount p1, the hw amount p2, a zero,
            // the difference p1 - p2, and p2 as a percentage of p1. For p1 = 200 and p2 = 150 the
            // last two values are 50 and 75.
            DTVAdd
                    ("A1"
                        , "Produkcja podstawowa\t\t\t     "
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );

            p1 = OO("hm702");
            p2 = OO("hw712");
            DTVAdd
                    ("A1"
                        , "Produkcja pomocnicza  \t\t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );


            tp = Tabl(new object[] { 1, 2, 3, 4, 5, 6 });
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T = DTVTabl("Razem", "Razem");

            // This first subtotal prints T, the group's own sum, before it is added into T1. The
            // percentage is recomputed from the summed amounts rather than by adding the row
            // percentages: rows of 200/100 and 100/80 give 180 * 100 / 300 = 60, not 50 + 80.
            DruP("p04", "Razem", T[2], T[3], T[4],
                 T[5], T[3] * 100 / T[2]);



            T1 = TablSum(T1, T);

            DTVRemove("A1");
            DTVRemove("Razem");





            p1 = OO("hm730");
            p2 = OO("hw731");
            DTVAdd
                    ("A1"
                        , "Sprzedaż towarów   \t\t\t     "
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );

            p1 = OO("hm740");
            p2 = OO("hw741");
            DTVAdd
                    ("A1"
                        , "Sprzedaż materiałów     \t\t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );

            p1 = OO("hm762");
            p2 = OO("hw76110");
            DTVAdd
                    ("A1"
                        , "Sprzedaż środków trwałych\t\t\t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );


            tp = Tabl(new object[] { 1, 2, 3, 4, 5, 6 });
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T = DTVTabl("Razem", "Razem");

            T1 = TablSum(T1, T);

            // From this group on, subtotal lines print T1, the running total over every group so
            // far, and not only this group's sum.
            DruP("p04", "Razem", T1[2], T1[3], T1[4],
                 T1[5], T1[3] * 100 / T1[2]);
            DTVRemove("A1");
            DTVRemove("Razem");


            // Cost rows leave the hm amount at zero, so the difference is negative. The percentage
            // is guarded to 0 instead of dividing by zero.
            p1 = 0;
            p2 = OO("hw71020");
            DTVAdd
                    ("A1"
                        , "Koszty zarządu           \t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p1 != 0 ? p2 * 100 / p1 : 0
                    );


            p1 = 0;
            p2 = OO("hw71010");

            DTVAdd
        ("A1"
            , "Koszty ogólnozakładowe           \t\t"
            , p1
            , p2
            , 0
            , p1 - p2
            , p1 != 0 ? p2 * 100 / p1 : 0
        );



            tp = Tabl(new object[] { 1, 2, 3, 4, 5, 6 });
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T = DTVTabl("Razem", "Razem");
            T1 = TablSum(T1, T);
            DruP("p04", "Razem", T1[2], T1[3], T1[4],
                 T1[5], T1[3] * 100 / T1[2]);
            DTVRemove("A1");
            DTVRemove("Razem");

            // Income rows leave the hw amount at zero, so the difference equals the hm amount and
            // counts positively in T1.
            p1 = OO("hm760");
            p2 = 0;
            DTVAdd
                    ("A1"
                        , "Przychody operacyjne    \t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );
            // hw76110 is subtracted from hw761 because that amount already appears as the hw
            // amount of the fixed-asset sale row. With hw761 = 500 and hw76110 = 120, the cost
            // column is 380 and the difference is -380.
            p1 = 0;
            p2 = OO("hw761");
            p3 = OO("hw76110");
            DTVAdd
                    ("A1"
                        , "Koszty operacyjne        \t"
                        , p1
                        , (p2 - p3)
                        , 0

                        , p1 - p2 + p3
                        , p1 != 0 ? (p2 - p3) * 100 / p1 : 0
                    );

            p1 = OO("hm750");
            p2 = 0;
            DTVAdd
                    ("A1"
                        , "Przychody finansowe    \t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );


            p1 = 0;
            p2 = OO("hw751");
            DTVAdd
                    ("A1"
                        , "Koszty finansowe        \t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p1 != 0 ? p2 * 100 / p1 : 0
                    );


            p1 = OO("hm770");
            p2 = 0;
            DTVAdd
                    ("A1"
                        , "Zyski nadzwyczajne    \t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p2 * 100 / p1
                    );

            p1 = 0;
            p2 = OO("hw771");
            DTVAdd
                    ("A1"
                        , "Straty nadzwyczajne        \t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p1 != 0 ? p2 * 100 / p1 : 0
                    );



            tp = Tabl(new object[] { 1, 2, 3, 4, 5, 6 });
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T = DTVTabl("Razem", "Razem");
            T1 = TablSum(T1, T);
            DruP("p04", "Razem", T1[2], T1[3], T1[4],
                 T1[5], T1[3] * 100 / T1[2]);
            DTVRemove("A1");
            DTVRemove("Razem");


            // The gross result prints T1 as it stands after the extraordinary-items group, so it
            // shows the same figures as the subtotal printed just before it.
            DruP("p04", "WYNIK FINANSOWY BRUTTO", T1[2], T1[3], T1[4],
                 T1[5], T1[3] * 100 / T1[2]);


            DTVRemove("A1");
            DTVRemove("Razem");



            p1 = 0;
            // Income tax is a cost row, so adding its group into T1 lowers the difference column
            // by the tax amount before the net result line is printed.
            p2 = OO("hw870");
            DTVAdd
                    ("A1"
                        , "Podatek dochodowy\t\t"
                        , p1
                        , p2
                        , 0
                        , p1 - p2
                        , p1 != 0 ? p2 * 100 / p1 : 0
                    );



            tp = Tabl(new object[] { 1, 2, 3, 4, 5, 6 });
            DTVDru("A1", "p03", "tp");
            DTVSum("A1", "Razem", "Razem");
            T = DTVTabl("Razem", "Razem");
            T1 = TablSum(T1, T);

            DruP("p04", "WYNIK FINANSOWY NETTO", T1[2], T1[3], T1[4],
                    T1[5], T1[3] * 100 / T1[2]);
        }





    }

}
