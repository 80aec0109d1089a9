/*
 * Defines the input fields and row formatting for the KARTSS report. A99 assigns a set of shared
 * fields for visibility, lengths, colors and comparison strings, then passes those values into
 * WARS calls that describe two TextBoxes and a ComboBox, and finally calls ComboRok with blank set
 * to true. Init registers five-column formats for the "p00" and "p01" keys through Rtf, applies
 * Rozmiar and Skala, and then formats and borders the "p01" rows. Each WARS call reads the field
 * values at the moment it runs, so any field changed between calls affects only the calls after
 * it.
 */
using QualaTro.Algor;
using System.Drawing;

using System.Security.Cryptography;

using System.Security;
using System.Security.Principal;


namespace QualaTro.Report.H1.HrKarty
{
    public partial class KARTSS : ReportBase
    {
        public void A99()
        {
            // 17-05-09                          
            choiceList     = "";
            dropDownStyle  = 0;
            maskEdit       = "";
            // Both TextBoxes use this visibility value of 3, while the ComboBox call passes 1 as a
            // literal instead.
            widocznosc     = 3;
            //
            varName           = "sli";
            fieldName      = "indek";
            parName        = "kkk";
            // These three lengths (14, 10, 0) are passed unchanged to all three WARS calls.
            maxLength      = 14;
            numLength      = 10;
            dotLength      = 0;
            //
            foreColor      = "0;0;0"                      ;
            // Colors are written as "R;G;B" strings, and the same two backgrounds are shared by
            // every field.
            backColor1     = "230;232;222"                ;
            backColor2     = "237;235;224"                ;
            gradientStyle  = 0                            ;
            // Empty comparison strings are passed to each call; the surname call passes a literal
            // "" in place of oper.
            oper           = ""                           ;
            equal          = ""                           ;
            lessThen       = ""                           ;
            greaterThen    = ""                           ;
            // The database column is qualified as "per.nr_prac", while the field and parameter
            // names stay unqualified.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_prac", "per.nr_prac", "nr_prac", widocznosc, "Numer ewidencyjny"                                    , foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            //
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nazwisko", "per.nazwisko", "nazwisko", widocznosc, "Nazwisko"                                            , foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            //
            WARS("ComboBox", maxLength, numLength, dotLength, "select 'N' as v, 'Nazwisko' as k union select 'E' as v, 'Numer ewidencyjny' as k", 1, maskEdit, "sort", "", "", 1, "Sort danych", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);
            // 17-09-29
            ComboRok(blank:true);
        }

        /// <summary>
        /// 15-05-14   
        /// </summary>
        public override void Init()
        {
            // The "p00" columns use red text, line and a white background.
            Rtf("p00", "10X", Fonts.Arial9, Alignment.left  , true, KnownColor.Red  , KnownColor.Red, KnownColor.White);
            Rtf("p00", "32X", Fonts.Arial9, Alignment.center, true, KnownColor.Red  , KnownColor.Red, KnownColor.White);
            Rtf("p00", "39X", Fonts.Arial9, Alignment.center, true, KnownColor.Red  , KnownColor.Red, KnownColor.White);
            // These two right-aligned "12X" columns are identical.
            Rtf("p00", "12X", Fonts.Arial9, Alignment.right , true, KnownColor.Red  , KnownColor.Red, KnownColor.White);
            Rtf("p00", "12X", Fonts.Arial9, Alignment.right , true, KnownColor.Red  , KnownColor.Red, KnownColor.White);
     
            // The first three "p01" columns repeat the "p00" widths and alignments in black.
            Rtf  ("p01", "10X" , Fonts.Arial9       , Alignment.left  , true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf  ("p01", "32X" , Fonts.Arial9       , Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf  ("p01", "39X" , Fonts.Arial9       , Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // The last two "p01" columns take the "Add.MM.yyyy" string in place of a width code,
            // with centerR alignment.
            Rtf  ("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.centerR, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            Rtf  ("p01", "Add.MM.yyyy", Fonts.Arial9, Alignment.centerR, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            //
            Rozmiar(); // domyślne parametry wydruku
            Skala(); // domyślne parametry wydruku
            //
            FormatRow("p01", 2, 0, 0, 4, 4, Fonts.CourierNew12, KnownColor.Black); // 17-09-09
            // The borders are applied to "p01" after FormatRow has been called on it.
            TopBorder   ("p01", 0, 5, 0, 4, KnownColor.Black); // 17-09-09
            BottomBorder("p01", 0, 5, 1, 4, 0, KnownColor.Black); // 17-09-09
            //
        } // Init()

    } // class KARTSS
} // namespace
