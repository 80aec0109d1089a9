/*
 * Lays out one notice to an employee that a contract made for the duration of a given task is not
 * being extended, filled from the t array and data_z. Drawing runs top-down with p as the running
 * vertical position: each row is drawn at p and then p is increased, and linie is set before each
 * A19 call. Labels go at x 70, dotted fill lines at x 105 one unit lower, and the values in style
 * 1 at x 110 over those lines.
 */
using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrWypowiedzenia
{
    public partial class ROZUMCZAS : ReportBase
    {
        public void A01()
        {
            // A new page is opened only when lp is above zero.
            if (lp > 0)
            {
                this.NowaStrona();
            }
            this.Draw("STR", t[6], "Verdana", 9, 1, 0, 0, 0, 5, 25, 0);
            // p is reset to 35 here; the name and two address rows then follow 5 units apart from
            // wherever A19 leaves it.
            p = 35;
            linie = 5;

            A19();//ime
            
            this.Draw("STR", "        Pan(i)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            this.Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);

            this.Draw("STR", t[1] + " " + t[2], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p = p + 5;

            this.Draw("STR", "zamieszkały(a)", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            this.Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);
           
            this.Draw("STR", t[3], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            p = p + 5;

            this.Draw("STR", "               ", "Courier New", 10, 0, 0, 0, 0, 70, p, 0);
            this.Draw("STR", "...........................................", "Courier New", 10, 0, 0, 0, 0, 105, p + 1, 0, 0, 1);

            this.Draw("STR", t[4], "Courier New", 10, 1, 0, 0, 0, 110, p, 0);
            linie = 4;
            A19();

            this.Draw("STR", "Zawiadamiam, że nie przedłużam z Panem(nią) umowy o pracę zawartej na czas",
             "Courier New", 10, 0, 0, 0, 0, 20, p, 0);
            p = p + 5;
            this.Draw("STR", "wykonania pracy w związku z jej zrealizowaniem w dniu",
             "Courier New", 10, 0, 0, 0, 0, 10, p, 0);
            // The leading spaces push the dots under the gap after the sentence, and the date from
            // data_z is printed over them at x 135.
            this.Draw("STR", "                                                      ...............",
             "Courier New", 10, 0, 0, 0, 0, 10, p + 1, 0, 0, 1);
            this.Draw("STR", Format(data_z, "dd.MM.yyyy"),
             "Courier New", 10, 1, 0, 0, 0, 135, p, 0);
            p = p + 5;
            linie = 8;
            A19();
            this.Draw("STR", "................................                       ............................ ",
            "Courier New", 10, 0, 0, 0, 0, 13, p, 0);
            p = p + 5;
            // These two size 9 caption rows are spaced 4 apart rather than 5 and sit under the two
            // dotted signature lines drawn just above.
            this.Draw("STR", "potwierdzenie odbioru pracownika                                 podpis pracodawcy lub   ",
            "Courier New", 9, 2, 0, 0, 0, 15, p, 0);
            p = p + 4;
            this.Draw("STR", "data i podpis                                              osoby upoważnionej      ",
            "Courier New", 9, 2, 0, 0, 0, 30, p, 0);
        }
    }
}
