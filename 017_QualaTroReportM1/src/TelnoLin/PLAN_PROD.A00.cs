/*
 * Prepares and prints a production-plan report for a span of months. It asks the database for the
 * span's end year and month, the week number of its first day and the week number of its last day.
 * It then sets the version, two colour tables and the logo, and runs the header and A01. After
 * that it prints a two-line block for each week number still left between j and the end week, and
 * ends with a d06 line.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PLAN_PROD : ReportBase
    {
        public void A00()
        {
            // The end month is the start date plus _ilmc months (1 when null) minus one day:
            // 2024-11 with _ilmc 2 gives 2025-01-01 minus a day, so 2024 and 12.
            s1 = "\tselect extract(year from ( (:_rok_a::text||'-'||:_mc_a::text||'-1')::date + coalesce(:_ilmc,1)*interval '1 month' - interval '1 day') )::integer,\r\n" +
                 "            \t\t\t  extract(month from ( (:_rok_a::text||'-'||:_mc_a::text||'-1')::date + coalesce(:_ilmc,1)*interval '1 month' - interval '1 day') )::integer;\r\n" +
                 "            \t\t";
            SqlSetCommand(s1);
            SqlAddParameter("_mc_a", mcKala);
            SqlAddParameter("_rok_a", rokKala);
            SqlAddParameterT<Int16>("_ilmc", ilmc);
            SqlOpenQuery();

            ROKMC = (object[])ReadSelect();
            rokKalb = ROKMC[0];
            mcKalb = ROKMC[1];
            SqlSetCommand(@" SELECT extract(week FROM (:_rok_a::text||'-'||:_mc_a::text||'-01')::date)::integer ");
            SqlAddParameter("_mc_a", mcKala);
            SqlAddParameter("_rok_a", rokKala);
            SqlOpenQuery();

            Weeks = (object[])ReadSelect();
            // place.maxday supplies the last day of the end month, so Weeke holds the week number
            // of the span's final day.
            SqlSetCommand(@" SELECT extract(week FROM (:_rok_b::text||'-'||:_mc_b::text||'-'||place.maxday(:_rok_b::smallint,:_mc_b::smallint))::date)::integer ");
            SqlAddParameter("_mc_b", ROKMC[1]);
            SqlAddParameter("_rok_b", ROKMC[0]);
            SqlOpenQuery();

            Weeke = (object[])ReadSelect();
            if (IsEmpty(c_wersja)) c_wersja = 1;
            d06C = (object[])Tabl("235;235;235", "235;235;235", "235;235;235", "235;235;235", "235;235;235", "235;235;235", "235;235;235", "235;235;235", "235;235;235");
            d07C = (object[])Tabl("135;220;240", "135;220;240", "135;220;240", "135;220;240", "135;220;240", "135;220;240", "135;220;240", "135;220;240", "135;220;240");
            week_old = "0";
            TPath = GetPath();
            EmfToSpoolStream(TPath + "kraty_logo.jpg", "LogoEMF");
            RunAlgor(raportShort, 90);
            selekcja = true;
            Header(raportShort, 91);
            A01();
            // j is read as A01 leaves it. The loop covers week numbers strictly between j and
            // Weeke[0], so neither of those two weeks is printed here.
            if ((j) != (Weeke[0]))
            {
                i = ToInt(Weeke[0]);
                dynamic e = j + 1;
                while (e < i)
                {
                    // The year argument is characters 7 to 10 of the second space-separated word
                    // of week_new, for example 2024 from a word "04.11.2024". The result is the
                    // week number, a space, then the function's text.
                    SqlSetCommand(@" SELECT :_i::text||' '||kraty.min_max_day_of_week(substring(split_part(:_week_new,' ',2),7,4)::smallint::smallint,:_i::smallint) ");
                    SqlAddParameter("_week_new", week_new);
                    SqlAddParameterT<Int16>("_i", e);
                    SqlOpenQuery();
                    T = (object[])ReadSelect();
                    // Each remaining week is printed twice, once for each counter value passed to
                    // AutoMin.
                    for (int counter = 0; counter <= 1; counter++)
                    {
                        AutoMin(counter);
                        DruP("d07", "Tydzień dd.MM.yyyy - dd.MM.yyyy", "", "", "", T[0], "", "", "", "");
                        DruP("d03", "", "", "", "", "", "", "", "", "Plan produkcji");
                    }

                    e++;
                }
            }

            // Printed once after the loop, also when j already equals the end week.
            DruP("d06", "", "", "", "", "", "", "", "", "");
        }
    }
}
