/*
 * Defines the layout and input parameters of a report derived from ReportBase. Init gives the
 * short row keys x00–x04, p00–p02, p21 and p22 their columns through repeated Rtf calls, then sets
 * fonts, spacing and borders for most of those keys. A99 sets the instance's parameter fields and
 * registers a check box and the year/month combos. A02 writes one "OGÓŁEM" summary line with the
 * p02 style when typ is "A". The row keys link these methods: A02 hands DruP the p02 key plus
 * exactly as many values as Init defines p02 columns.
 */
using System.Drawing;
using QualaTro.Algor;
using static QualaTro.Algor.Fonts;

namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS0 : ReportBase
    {
        #region API

        #region Przetwarzanie dokumentu
            /// <summary>
            /// Writes the summary line; for any other value of typ it does nothing.
            /// </summary>
            public void A02()
            {
                // The five values after the key line up with the five p02 Rtf calls in Init, in
                // order. The 27X text column gets the label, the "##### ##0." column gets t2[5],
                // the first two-decimal column gets an empty string, and the last two get t2[7]
                // and t2[8]; t2[6] is not printed.
                if (typ == "A") DruP("p02", "OGÓŁEM", t2[5], "", t2[7], t2[8]);
            }
        #endregion Przetwarzanie dokumentu

            #region Parametry raportu

            /// <summary>
            /// WARS takes several of these fields as arguments, so every assignment must come
            /// before that call.
            /// </summary>
            public void A99()
            {
                // Empty choice list, zero drop-down style and empty mask are what the check box
                // registration below receives.
                choiceList = "";
                dropDownStyle = 0;
                maskEdit = "";
                // widocznosc, varName, fieldName and parName are not passed to WARS; as instance
                // fields they keep these values after A99 returns.
                widocznosc = 3;
                varName = "sli";

                fieldName = "indek";
                parName = "kkk";
                // maxLength 14, numLength 10 and dotLength 0 go straight into WARS as its second
                // to fourth arguments.
                maxLength = 14;
                numLength = 10;
                dotLength = 0;
                // Colours are written as three semicolon-separated numbers; both background
                // strings and gradientStyle 0 are passed to WARS.
                foreColor = "0;0;0";
                backColor1 = "230;232;222";
                backColor2 = "237;235;224";
                gradientStyle = 0;

                // Clearing these means WARS gets empty equal, lessThen and greaterThen; oper is
                // not one of its arguments.
                oper = "";
                equal = "";
                lessThen = "";
                greaterThen = "";

                // Registers a check box under the name "wart2hide" with the text "Kolumna wartości
                // z rabatem".
                WARS("CheckBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "wart2hide", "", "", 1, "Kolumna wartości z rabatem", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

                // Both combo helpers are called with true, in this order, after WARS.
                ComboRokMc(true);
                ComboRokMc2(true);
            }
            #endregion Parametry raportu

        #endregion API

        /// <summary>
        /// All Rtf calls come first, so every key later named by FormatRow, TopBorder or
        /// BottomBorder already has its columns declared.
        /// </summary>
        public override void Init()
        {
            // Named flags for the boolean Rtf argument, so each call reads as bold or normal.
            bool bold = true;
            bool normal = false;

            // Each x key gets three columns whose size tokens add up like 37 + 5 + 43 = 85, the
            // same total as 27 + 11 + 16 + 16 + 15 for p21 and p22. Only the x04 columns use
            // normal weight.
            Rtf("x00", "37X", Tahoma10, Alignment.MiddleLeft, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "5X", Tahoma10, Alignment.MiddleLeft, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x00", "43X", Tahoma10, Alignment.MiddleLeft, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "37X", Tahoma10, Alignment.MiddleCenter, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "5X", Tahoma10, Alignment.MiddleCenter, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x01", "43X", Tahoma10, Alignment.MiddleCenter, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "37X", Tahoma10, Alignment.MiddleRight, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "5X", Tahoma10, Alignment.MiddleCenter, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x02", "43X", Tahoma10, Alignment.MiddleLeft, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "37X", Tahoma10, Alignment.MiddleRight, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "5X", Tahoma10, Alignment.MiddleCenter, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x03", "43X", Tahoma10, Alignment.MiddleRight, bold, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "37X", Tahoma10, Alignment.MiddleRight, normal, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "5X", Tahoma10, Alignment.MiddleLeft, normal, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            Rtf("x04", "43X", Tahoma10, Alignment.MiddleLeft, normal, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);

            // p21 and p22 have identical definitions; 16X appears twice, so two of their five
            // columns share that size token.
            Rtf("p21", "27X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "11X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "16X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p21", "15X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "27X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "11X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "16X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p22", "15X", Arial11, Alignment.MiddleCenter, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);

            // p00, p01 and p02 share one layout: a 27X text column, one "##### ##0." column and
            // three "###### ### ##0.00" columns. Only the colour differs, red for p00 and black
            // for the others.
            Rtf("p00", "27X", Arial11, Alignment.MiddleLeft, bold, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "##### ##0.", Arial11, Alignment.MiddleRight, bold, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Red, KnownColor.Red, KnownColor.White);
            Rtf("p00", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Red, KnownColor.Red, KnownColor.White);

            Rtf("p01", "27X", Arial11, Alignment.MiddleLeft, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "##### ##0.", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p01", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);

            Rtf("p02", "27X", Arial11, Alignment.MiddleLeft, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "##### ##0.", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf("p02", "###### ### ##0.00", Arial11, Alignment.MiddleRight, bold, KnownColor.Black, KnownColor.Black, KnownColor.White);


            Rozmiar(0, 0);
            Skala(1, 93);
            // x04 is the only key given a SeparatorBeforeFirstColumn setting, and it is false.
            SeparatorBeforeFirstColumn("x04", false);

            // x01 is the only x row with both a top and a bottom border. x04 has only a bottom
            // border, x02 and x03 have none, and x00 gets no FormatRow call.
            FormatRow("x01", 4, 0, 5, 4, 2, CourierNew10, KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, CourierNew10, KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, CourierNew10, KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);

            // p00 gets no FormatRow or border call here, unlike p01, p02, p21 and p22.
            FormatRow("p01", 1, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
            FormatRow("p02", 4, 0, 0, 3, 5, CourierNew12, KnownColor.Black);
            FormatRow("p21", 2, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
            FormatRow("p22", 1, 0, 0, 2, 2, CourierNew12, KnownColor.Black);
            // p01's TopBorder passes zeros where p02, p21 and p22 pass 5 and a nonzero third
            // value.
            TopBorder("p01", 0, 0, 0, 2, KnownColor.Black);
            BottomBorder("p01", 0, 5, 1, 2, 0, KnownColor.Black);
            // p02, the row A02 writes, passes 4 as the last numeric border value where p21 and p22
            // pass 2.
            TopBorder("p02", 0, 5, 1, 4, KnownColor.Black);
            BottomBorder("p02", 0, 5, 2, 4, 0, KnownColor.Black);
            TopBorder("p21", 0, 5, 2, 2, KnownColor.Black);
            BottomBorder("p21", 0, 5, 2, 2, 0, KnownColor.Black);
            TopBorder("p22", 0, 5, 2, 2, KnownColor.Black);
            BottomBorder("p22", 0, 5, 2, 2, 0, KnownColor.Black);
        }
    }
}
