/*
 * Builds the delegation settlement printout: A91 sets the report flags and title, runs the
 * NAGLOWEK0 algorithm, then prints header rows whose values come from fields of T1 through DruP
 * layouts "n02", "n03" and "z01".
 */
namespace QualaTro.Report.H1.Delegacje
{
    public partial class BHR20CSDRU2: QualaTro.Algor.ReportBase
    {
        public void A91()
        {

            raport_strona = false;
            raport_move = true;
            raport_nazwa = "Rozliczenie delegacji";
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            raport_selekcja = true;

            RunAlgor("NAGLOWEK0", 0);
            DruP("n02");
            // The number shows T1[1] before T1[0], so values 12 and 7 print as "12/7".
            DruP("n03",
                 "Numer delegacji:", ToString(T1[1]) + "/" + ToString(T1[0]),
                 "Data rozliczenia:", ToString(T1[13]));
            DruP("n03", "Data delegacji ", T1[2],
                 "", "");
            // T1[4] comes before T1[3], joined by one space.
            DruP("n03", "Delegowany:", T1[4] + " " + T1[3], "", "");
            DruP("n03", "Kraj delegacji:", T1[23], "", "");
            DruP("n03", "Miejsce podróży:", T1[6], "Cel podróży", T1[7]
                 );
            DruP("n03", "Czas delegacji od:", T1[17], "do", T1[18]);
            DruP("n03", "W tymzagranica do:", T1[19], "do", T1[20]);
            DruP("z01", "Projekt        ", T1[16], "");

            DruP("n03", "", "", "", "");


            LineMove(-1, "n03");

            DruP("n02");
        }
    }
}
