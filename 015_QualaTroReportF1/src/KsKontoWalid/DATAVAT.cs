/*
 * Builds a two-column report from the rows that the database function modulf1.kontrola_dat_vat
 * returns for a chosen year and month. A00 drives a run: it passes step numbers 90 and 91 to the
 * base-class runner and header routine, then sorts the result set named "t". A90 opens the query,
 * and A91 sets the report flags and title and prints the column header. A01 prints one body row
 * from the first two columns of t. A99 declares the filter field and the year and month selector,
 * and Init defines the cell layouts for the row styles used by DruP.
 */
using System.Linq;
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsKontoWalid
{
    public class DATAVAT : ReportBase
    {
        #region Algor

        #region A90
        public void A90()
        {
            // The column definition list after the alias x names and types the four returned
            // columns: sd, ndowo, rok and mc.
            SqlSetCommand(@" 	select * from modulf1.kontrola_dat_vat(:r,:m) x(sd character varying,ndowo integer ,rok int2,mc int2) ");
            // Parameters :r and :m come from rokKala and mcKala, the same year and month that A91
            // shows in the subtitle.
            SqlAddParameter("r", this.rokKala);
            SqlAddParameter("m", this.mcKala);
            SqlOpenQuery();

        }
        #endregion
        #region A91
        public void A91()
        {
            raport_strona         = true;
            raport_move           = true;
            raport_nazwa          = "Weryfikacja daty VAT";
            raport_selekcja       = true;

            raport_nazwa_rm1      = MiesiacRok(this.mcKala, this.rokKala);
            raport_nazwa_rm2      = "";

            RunAlgor("NAGLOWEK0");
            // The header row uses style p01, whose two cells hold the labels for the two printed
            // columns.
            DruP("p01", "SD", "Ndowo");
        }
        #endregion
        #region A00
        public void A00()
        {
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // Column 0 of the table is both the sort key and the accumulation key.
            TOrder = Tabl(0); TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }
        #endregion
        #region A01
        public void A01()
        {
            // Each row prints the first two values of t in style p02, so they line up under the
            // two p01 header cells.
            DruP("p02", t[0], t[1]);
        }
        #endregion
        #region A99
        public void A99()
        {
            choiceList		  = ""; dropDownStyle	  = 0; maskEdit = ""; widocznosc = 3;
            varName           = "kon";
            fieldName         = "aa.konto";
            parName           = "kkk"; 
            maxLength         = 100;
            numLength         = 10;
            dotLength         = 0;
            foreColor = "0;0;0"; backColor1 = "230;232;222"; backColor2 = "237;235;224"; gradientStyle = 0;
            oper = ""; equal = ""; lessThen = ""; greaterThen = "";

            // Adds a text filter on sd labelled "Symbol dowodu", using the values assigned just
            // above as its arguments.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "sd", "sd", "sd", 1, "Symbol dowodu", foreColor, backColor1, backColor2, gradientStyle, oper, equal, lessThen, greaterThen);

            ComboRokMc(true);
        }
        #endregion

        #endregion

        #region Init
        public override void Init()
        {
            Rtf("p00", "11X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "14X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p01", "8X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "11X", Fonts.Arial9, Alignment.Center, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p02", "8X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "11X", Fonts.Arial9, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            MarginesInit(3, 5, 5, 2);
            Skala(100, 100);
            // The header style p01 and the body style p02 share the same row format and differ
            // only in the third argument of their border calls, which is 2 for p01 and 0 for p02.
            this.FormatRow("p01", 4, 0, 3, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.FormatRow("p02", 4, 0, 3, 4, 4, Fonts.CourierNew12, KnownColor.Black);
            this.TopBorder("p01", 0, 2, 2, 4, KnownColor.Black);
            this.BottomBorder("p01", 0, 2, 2, 4, 0, KnownColor.Black);
            this.TopBorder("p02", 0, 2, 0, 4, KnownColor.Black);
            this.BottomBorder("p02", 0, 2, 0, 4, 0, KnownColor.Black);
        }
        #endregion

    }
}
