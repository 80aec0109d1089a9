/*
 * Sets up and prints the opening of the report. It clears and rebuilds the VAT column titles,
 * defaults the selection mode, hides two columns and resets every counter and amount accumulator
 * to zero. It then runs algorithm 90, resets t2 and prints header 91. Finally it sorts table "t",
 * prints row w21 with the VAT titles and prints the VAT table through the index list tp.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;
using Binder = Microsoft.CSharp.RuntimeBinder.Binder;
namespace QualaTro.Report.F1.RozWal
{
    public partial class WALRNALKONTO : ReportBase
    {
        public void A00()
        {
            // Removes "VAT" first; the same name is printed again through DTVDru at the end of the
            // method.
            DTVRemove("VAT");
            TVAT = Tabl(" $ ", "Faktury $", "Zapłaty $", "Saldo $", "Faktury zł", "Zapłaty zł", "Saldo zł");
            selekcja = true;
            // An empty zl_ak becomes "A", so the next line always has a value to test.
            zl_ak = IsEmpty(zl_ak) ? "A" : zl_ak;
            // Only "Z" gives the "Zlec." label; any other value, including the default "A", gives
            // "Akwiz.".
            c_za = ((zl_ak) == "Z") ? "Zlec." : "Akwiz.";
            ColumnHide("p", 18);
            ColumnHide("p", 19);
            colp = true;
            p_1 = "p01";
            fl_nag = false;
            lp_2f = 0;
            lp_2z = 0;
            lp_2 = 0;
            lp_3 = 0;
            lp_4 = 0;
            // Each amount group has plain, s and rs variants with _f/_z and _z/_w suffixes, and
            // all of them start at zero.
            kw_f_z = decimal.Zero;
            kw_f_w = decimal.Zero;
            skw_f_z = decimal.Zero;
            skw_f_w = decimal.Zero;
            rskw_f_z = decimal.Zero;
            rskw_f_w = decimal.Zero;
            kw_z_z = decimal.Zero;
            kw_z_w = decimal.Zero;
            skw_z_z = decimal.Zero;
            skw_z_w = decimal.Zero;
            rskw_z_z = decimal.Zero;
            rskw_z_w = decimal.Zero;
            ko_f_z = decimal.Zero;
            ko_f_w = decimal.Zero;
            sko_f_z = decimal.Zero;
            sko_f_w = decimal.Zero;
            rsko_f_z = decimal.Zero;
            rsko_f_w = decimal.Zero;
            ko_z_z = decimal.Zero;
            ko_z_w = decimal.Zero;
            sko_z_z = decimal.Zero;
            sko_z_w = decimal.Zero;
            rsko_z_z = decimal.Zero;
            rsko_z_w = decimal.Zero;
            ra_f_z = decimal.Zero;
            ra_f_w = decimal.Zero;
            sra_f_z = decimal.Zero;
            sra_f_w = decimal.Zero;
            rsra_f_z = decimal.Zero;
            rsra_f_w = decimal.Zero;
            ra_z_z = decimal.Zero;
            ra_z_w = decimal.Zero;
            sra_z_z = decimal.Zero;
            sra_z_w = decimal.Zero;
            rsra_z_z = decimal.Zero;
            rsra_z_w = decimal.Zero;
            og_f_z = decimal.Zero;
            og_f_w = decimal.Zero;
            sog_f_z = decimal.Zero;
            sog_f_w = decimal.Zero;
            rsog_f_z = decimal.Zero;
            rsog_f_w = decimal.Zero;
            og_z_z = decimal.Zero;
            og_z_w = decimal.Zero;
            sog_z_z = decimal.Zero;
            sog_z_w = decimal.Zero;
            rsog_z_z = decimal.Zero;
            rsog_z_w = decimal.Zero;
            kw_o = decimal.Zero;
            ko_o = decimal.Zero;
            ra_o = decimal.Zero;
            og_o = decimal.Zero;
            konto = "";
            RunAlgor(raportShort, 90);
            // SqlZerujT returns the table, so the result is assigned back to t2.
            t2 = SqlZerujT(t2);
            Header(raportShort, 91);
            TOrder = Tabl(21);
            SqlSorti("t", TOrder, TKumul);
            LineMove(10, 1);
            DruT("w21", TVAT);
            // Seven indexes, one for each of the seven column titles set in TVAT; DTVDru receives
            // this list by its name "tp".
            tp = Tabl(1, 2, 3, 4, 5, 6, 7);
            DTVDru("VAT", "w01", "tp");
        }
    }
}
