/*
 * Prepares the report run: it defaults the date and report type, resets the counter and flags,
 * calls steps 90 and 91, then passes ten image paths built from sciez, TFirma[9] and a fixed
 * suffix to EmfToSpoolStream under matching keys. Then it asks for the leave unit and, if
 * answered, loads tables 12 and 130 and calls SqlSorti with them.
 */
using QualaTro.Algor;
using System.Drawing.Imaging;
using System.Drawing.Printing;

namespace QualaTro.Report.H1.HrSwiadPracyP
{
    public partial class SWIADPRACYPF : ReportBase
    {
        public void A00()
        {

            if (IsEmpty(datap)) datap = DataNowD();

            rodzaj_w = (IsEmpty(rodzaj_w)) ? "" : rodzaj_w;
            lp = 0;
            nstrona = false;
            selekcja = true;
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);

            sciezka1 = sciez + TFirma[9] + "_naglowek.jpg";
            EmfToSpoolStream(sciezka1, "naglowek");

            sciezka1 = sciez + TFirma[9] + "_logo1.jpg";
            EmfToSpoolStream(sciezka1, "logo1");

            sciezka1 = sciez + TFirma[9] + "_logo2.jpg";
            EmfToSpoolStream(sciezka1, "logo2");


            sciezka1 = sciez + TFirma[9] + "_logo3.jpg";
            EmfToSpoolStream(sciezka1, "logo3");
            sciezka1 = sciez + TFirma[9] + "_logo4.jpg";
            EmfToSpoolStream(sciezka1, "logo4");
            sciezka1 = sciez + TFirma[9] + "_logo5.jpg";
            EmfToSpoolStream(sciezka1, "logo5");
            sciezka1 = sciez + TFirma[9] + "_logo6.jpg";
            EmfToSpoolStream(sciezka1, "logo6");
            sciezka1 = sciez + TFirma[9] + "_logo7.jpg";
            EmfToSpoolStream(sciezka1, "logo7");
            sciezka1 = sciez + TFirma[9] + "_stopka.jpg";
            EmfToSpoolStream(sciezka1, "stopka");

            // The prompt's preset answer is Firma[0], or "G" when that is empty; whatever the user
            // returns then replaces g_m.
            g_m = Firma[0];
            g_m = (IsEmpty(g_m)) ? "G" : g_m;
            g_m = MyInputBox("TextBox", "Urlop w dniach (D), godzinach (G)\n  czy w dniach i godzinach (DG) ?", g_m, "");

            // A "Cancel" reply or a blank answer ends the method before the tables are loaded and
            // sorted.
            if (g_m == "Cancel" || IsEmpty(g_m)) return;
            TOrder = Tabl(12);
            TKumul = Tabl(130);
            SqlSorti("t", TOrder, TKumul);
        }

    }
}
