/*
 * Lists employees from ka_perso, each with a signature that kadry.sygnatura builds from the
 * ODWOJSKOW group signature, the employee number and the year of datap. A90 builds and opens the
 * query with the chosen ordering and an optional WarSelekt filter; A91 prints the NAGLOWEKKADR
 * header and two text lines.
 */
using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using QualaTro.Algor;
namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODWOJSKOW : ReportBase
    {
        public void A90()
        {
            s1 = "SELECT\r\n            \t\t\tnr_prac,\r\n            \t\t\tnazwisko,\r\n            \t\t\timie,\r\n            \t\t\t(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ODWOJSKOW')::varchar,(nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),\r\n            \t\t\tsortuj\r\n            \tFROM ka_perso\r\n            \tWHERE prac is not null\r\n            \tORDER BY sort";
            // Only "E" orders by employee number; empty, "N" or any other value orders by surname
            // then first name, each padded to 60 characters.
            if (IsEmpty(sort))
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
            }
            else
            if (sort == "E")
            {
                s1 = Replace(s1, "sortuj", "rpad(nr_prac::text,120) as sort");
            }
            else
            if (sort == "N")
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
            }
            else
            {
                s1 = Replace(s1, "sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
            }
            // A non-empty condition is joined with AND ahead of the conditions after WHERE.
            if (WarSelekt != "")
            {
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            }
            SqlSetCommand(s1);
            // The year of datap selects the signature.
            SqlAddParameter("datap", datap);
            SqlOpenQuery();
        }

        public void A91()
        {
            // An unset pieczec defaults to true, so the header runs with argument 0.
            if (IsEmpty(pieczec))
            {
                pieczec = true;
            }

            raport_wydruk = datap;
            if (pieczec)
            {
                RunAlgor("NAGLOWEKKADR", 0);
            }
            else
            {
                RunAlgor("NAGLOWEKKADR", 1);
            }

            Draw("STR", "Dział Finansowo-Księgowy", "Verdana", 14, 1, 0, 0, 0, 70, 30, 0);
            Draw("STR", "W/m", "Verdana", 14, 1, 0, 0, 0, 100, 35, 0);
        }
    }
}
