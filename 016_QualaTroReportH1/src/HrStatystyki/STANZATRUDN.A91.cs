/*
 * Sets up the list of people employed on the stock date: report flags and title, a header layout
 * chosen by firm and sort, and then two caption rows.
 */
using System.Data.SqlClient;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrStatystyki
{
    public partial class STANZATRUDN : ReportBase
    {

        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Wykaz osób zatrudnionych na: " + Format(datastan, "dd.MM.yyyy") + " r.";
            raport_selekcja = sel_param;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // Only ODG and WPK can get NAGLOWEK1, and they skip it when only the summary is
            // printed with sort S, W, D, DN or Z.
            if (idfirm == "ODG" ||
                idfirm == "WPK")
            {
                if (podsumowanie_only &&
                    (sort == "S" || sort == "W" || sort == "D" ||
                    sort == "DN" || sort == "Z"))
                    RunAlgor("NAGLOWEK0");
                else
                    RunAlgor("NAGLOWEK1");
            }
            else
                RunAlgor("NAGLOWEK0");
            DruP(new string[] {"p01","Lp.","Nr   ","Nazwisko i imię","Stanowisko","Wydział","Kat."
                    ,"Etat","Ilość","Dział","Grupa","Zadanie","Data     "});
            // Row p02 continues the p01 captions column by column, for example "ewid." under "Nr".
            DruP(new string[] {"p02","   ","ewid.","               ","          ","       ","    "
                    ,"    ","osób ","     ","","","przyjecia"});
        }
    }
}
