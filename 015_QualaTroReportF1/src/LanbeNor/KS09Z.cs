/*
 * Builds a production-order sheet: a page-sized 297 by 210 image is registered as the "ZLEC"
 * layer, company details and one order row are read, and both are drawn over it with blank fields
 * to fill in by hand. A00 runs first and sets the image, then calls A90 for both queries and A91
 * for the company block, registers the header and passes the query to SqlSorti. A01 draws the
 * order data from t and counts calls in p1. Init sets the p00 and p01 column formats, margins and
 * borders.
 */
using System.Drawing;
using QualaTro.Algor;

namespace QualaTro.Report.F1.LanbeNor
{
    public class KS09Z : ReportBase
    {
        public void A90()
        {
            // A91 reads TFirma by position, so nazwa1 is [0], nazwa2 [1], miejsce [2], adres [3],
            // numer [4] and naznip [5]; reordering these columns changes what is printed.
            this.SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma1 ", 0);
            this.SqlOpenQuery(0);
            TFirma = (object[])this.ReadSelect(0);
            s1 = @"
            	SELECT
            		z.nr_zlece,
            		z.opis,
            		k.numer
            	FROM sl_zlece z
            	LEFT JOIN ks_kontrakt k on z.id_ks_kontrakt=k.id
            	WHERE z.id=:KS09.id
            ";
            // Reuses cursor 0, so the company row must already be copied into TFirma before this
            // query replaces it.
            this.SqlSetCommand(s1);
            this.SqlOpenQuery(0);
        }
        public void A91()
        {
            // The "ZLEC" image is only available once A00 has called EmfToSpoolStream.
            this.Draw("EMF", 0, 0, 297, 210, "ZLEC");
            this.Draw("STR", TFirma[0], "Verdana", 10, 1, 0, 0, 0, 10, 5, 0);
            this.Draw("STR", TFirma[1], "Verdana", 10, 1, 0, 0, 0, 10, 9, 0);
            this.Draw("STR", TFirma[2], "Verdana", 10, 0, 0, 0, 0, 10, 13, 0);
            // Address and number print on one line, joined by a single space.
            this.Draw("STR", TFirma[3] + " " + TFirma[4], "Verdana", 10, 0, 0, 0, 0, 10, 17, 0);
            this.Draw("STR", TFirma[5], "Verdana", 10, 0, 0, 0, 0, 10, 21, 0);
        }
        public void A00()
        {
            czyt_sciez = GetPath(0);
            // The image path is built before A91 runs because drawing needs the registered layer.
            sciezka = czyt_sciez + "Zlecenie_RYM.png";
            this.EmfToSpoolStream(sciezka, "ZLEC");
            raport = "KS09Z";
            A90();
            A91();
            this.Header(raport, 91);
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            this.SqlSorti("t", TOrder, TKumul);
        }
        public void A01()
        {
            p1 = p1 + 1;
            this.Draw("STR", "Data: ................................", "Verdana", 10, 0, 0, 0, 0, 225, 10, 0);
            // t follows the s1 column order, so t[0] is nr_zlece and t[1] is opis; k.numer is not
            // drawn here.
            this.DruY("p01", " ", "", "Zlecenie produkcyjne " + t[0], " ");
            this.DruY("p01", " ", "", t[1], " ");
            this.Draw("STR", "Osoba odpowiedzialna za wykonanie:", "Verdana", 9, 0, 0, 0, 0, 140, 25, 0);
            this.Draw("STR", "...............................................", "Verdana", 10, 0, 0, 0, 0, 140, 35, 0);

            this.Draw("STR", "Data rozpoczęcia .........................", "Verdana", 8, 0, 0, 0, 0, 225, 25, 0);
            this.Draw("STR", "Data zakończenia ........................", "Verdana", 8, 0, 0, 0, 0, 225, 35, 0);
            this.Draw("STR", "Podpis kier. tech. ........................", "Verdana", 8, 0, 0, 0, 0, 225, 45, 0);
            this.Draw("STR", "Prod. .........................................", "Verdana", 8, 0, 0, 0, 0, 225, 55, 0);
            this.Draw("STR", "Wydz. wyk. ................................", "Verdana", 8, 0, 0, 0, 0, 225, 65, 0);
        }
        public override void Init()
        {
            this.Rtf("p00", "11X", Fonts.Arial9, Alignment.RightJustify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "20X", Fonts.Arial9, Alignment.RightJustify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "83X", Fonts.Arial9, Alignment.LeftJustify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p00", "9X", Fonts.Arial9, Alignment.LeftJustify, true, KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.Rtf("p01", "4X", Fonts.Arial12, Alignment.RightJustify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "8X", Fonts.Arial12, Alignment.RightJustify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "59Y", Fonts.Arial12Bold, Alignment.LeftJustify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);
            this.Rtf("p01", "9X", Fonts.Arial12, Alignment.LeftJustify, false, KnownColor.Black, KnownColor.Black, KnownColor.White);

            this.MarginesInit(0, 0, 0, 0);
            this.Orientacja(true);
            this.SeparatorBeforeFirstColumn("p00", false);
            this.SeparatorBeforeFirstColumn("p01", false);

            FormatRow("p01", 0, 0, 0, 0, 6, Fonts.CourierNew12, KnownColor.Black);
            TopBorder("p01", 0, 4, 0, 3, KnownColor.Black);
            BottomBorder("p01", 0, 4, 0, 3, 0, KnownColor.Black);
        }
    }
}
