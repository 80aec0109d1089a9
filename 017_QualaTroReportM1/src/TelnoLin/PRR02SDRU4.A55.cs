/*
 * Prints the cost calculation rows for one specification as a table: a query keyed by T[0] returns
 * a type label plus seven cost and price columns, a two-line header is printed once while nag_55
 * is true, then each row is printed.
 */
using System;
using QualaTro.Algor;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR02SDRU4 : ReportBase
    {
        public void A55()
        {
            // Type codes 1 to 4 become short labels; any other code gives a null first column.
            w1 = @"	SELECT case when typ=1 then 'N'
            				    when  typ=2 then 'N+Z'
            				    when typ=3 then 'R'
            				    when typ=4 then 'R+Z' end as typ,
            				koszt_material,
            				cena_uslug,
            				koszt_produkcja,
            				koszt_cynkowania,
            				dodatek_za_wielkosc,
            				cena_bez_zysku,
            				cena_z_zyskiem
            		FROM kraty.kro_kalkulacja
            		WHERE id_kro_zlec_spec = :_id_spec
            		ORDER BY typ
                ";
            SqlSetCommand(w1);
            SqlAddParameterT<Int64>("_id_spec", T[0]);
            SqlOpenQuery(5, null);
            object e;
            while (SqlRead(5, out e))
            {
                dynamic r = e;
                // nag_55 stays false after the first row, so a later call prints no header unless
                // it is set true again. With no rows, no header is printed.
                if (nag_55)
                {
                    DruP("l21", "Rodzaj", "Koszt", "Koszt", "Koszt", "Koszt     ", "Dodatek    ", "Cena     ", "Cena     ");
                    DruP("l22", "      ", " materiału", "usług", "produkcji", "cynkowania", "za wielkość", "bez zysku", "z zyskiem");
                    nag_55 = false;
                }
                // r[0] to r[7] follow the SELECT column order.
                DruP("l01", r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7]);
            }
            // Runs even when the query returned no rows.
            LineMove(3, "l01");
        }
    }
}
