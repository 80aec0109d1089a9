/*
 * Lists employees, each with a signature computed for the year of datap, in the chosen sort order,
 * then prints a header and two fixed text lines.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.H1.HrOdprawy
{
    public partial class ODEMERYT : ReportBase
    {
        public void A90()
        {
            s1 = @"SELECT
            			nr_prac,
            			nazwisko,
            			imie,
            			(select kadry.sygnatura((SELECT sygnat FROM ka_sygnat WHERE grupa='ODEMERYT')::varchar,(nr_prac)::varchar,(SELECT EXTRACT(YEAR FROM :datap::date))::int2)),
            			sortuj
            	FROM ka_perso
            	WHERE prac is not null
            	ORDER BY sort";


            // The sortuj placeholder becomes the sort key: "E" orders by nr_prac; any other value,
            // or none, orders by surname padded to 60 characters followed by first name.
            if (IsEmpty(sort)) s1 = s1.Replace("sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
            else
            {
                if (sort =="E")
                {
                s1 = s1.Replace("sortuj", "rpad(nr_prac::text,120) as sort");
                }
                else if (sort == "N")
                {
                    s1 = s1.Replace("sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
                }
                else
                {
                    s1 = s1.Replace("sortuj", "rpad(nazwisko,60)||lpad(imie,60) as sort");
                }
            }



             if ( WarSelekt != "")
                {
                    s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + " AND ");

                }



            SqlSetCommand(s1);

            // datap is bound once, and only its year is passed to kadry.sygnatura together with
            // the ODEMERYT signature group and nr_prac.
            SqlAddParameter("datap", datap);

            SqlOpenQuery();
        }

        public void A91()
        {

            // An unset pieczec defaults to true, so the header algorithm receives 0 unless pieczec
            // is explicitly false, which passes 1.
            if (IsEmpty(pieczec)) pieczec = true;
           raport_wydruk = datap;

            if (pieczec) RunAlgor("NAGLOWEKKADR", 0);

            else   RunAlgor("NAGLOWEKKADR",1);

            Draw("STR", "Dział Finansowo-Księgowy", "Verdana", 14, 1, 0, 0, 0, 70, 30, 0);
            Draw("STR", "W/m", "Verdana", 14, 1, 0, 0, 0, 100, 35, 0);

        }
    }
}
