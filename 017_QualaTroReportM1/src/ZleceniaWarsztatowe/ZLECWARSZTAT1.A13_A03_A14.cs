/*
 * Prints the repair settlement part of a workshop order report. A03 loads the line items of the
 * external order linked to a repair order and prints them as numbered rows under the heading from
 * A13, ending with a total. A14 prints the heading of a separate materials and outside-services
 * table. A03 uses the lp and RazN fields for row numbering and the running sum.
 */
using System.Linq;
using QualaTro.Algor;
using Npgsql;
using NpgsqlTypes;


namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class ZLECWARSZTAT1 : ReportBase
    {
        public void A13()
        {
            LineMove(5, 1);
            DruP("e01", "R O Z L I C Z E N I E   N A P R A W Y");
            DruP("e01", "WERYFIKACJA WYKONANYCH CZYNNOŚCI");
            LineMove(10, 1);
            DruY("d21", "Lp", "Data", "Rodzaj czynności, naprawy", "Il.godz.", "Cena",
                "Wartość", "Mechanik", "Podpis");
        }

        public void A03()
        {
            // The subquery picks a single external order for the repair order. If none exists, the
            // comparison is with null, no rows come back and only a zero total is printed.
            string sql = @"
                                SELECT data_wyk::text, nazwa, ilosc, cena2, round(ilosc*cena2,2) as wart,
                                       coalesce(na.imie,'')||' '||coalesce(na.nazwisko,'') as mechanik
                                FROM mg_zam_obce_poz poz
                                left join na_mechanicy na on na.id=poz.id_na_mechanicy
                                WHERE id_mg_zam_obce= (select id from mg_zam_obce where id_na_zlec_naprawy=:ZLEC_id  limit 1 )
                                ORDER BY poz.lporz
                              ";
            SqlSetCommand(sql, 0);
            SqlOpenQuery(0, null);
            Header(this.raportShort, 13);
            pozY = GetPosY();
            // Past vertical position 170, a new page is started instead of printing the A13
            // heading here.
            if (pozY > 170)
            {
                NowaStrona();

            }
            else
            {
                LineMove(5, 1);
                A13();
            }
            RazN = 0.00M;
            lp = 0;
            dynamic wRow;
            while (SqlRead(out wRow))
            {
                lp = lp + 1;
                DruY("d01", lp, wRow[0], wRow[1], wRow[2], wRow[3], wRow[4], wRow[5]);
                // Column 4 is round(ilosc*cena2,2), so 1.5 hours at 120.00 adds 180.00.
                RazN = RazN + wRow[4];
            }

            DruP("d02", "", "", "Razem", "", "", RazN, "", "");
        }

        public void A14()
        {
            LineMove(5, 1);
            DruP("e01", "ZESTAWIENIE MATERIAŁÓW i USŁUG OBCYCH");
            LineMove(10, 1);
            DruP("m21", "Lp", "Lp", "Nr", "Data", "Indeks", "Jm", "Nazwa", "Ilość", "Cena", "Wartość");
            DruP("m22", "  ", "faktury", "faktury", "faktury",
                "      ", "  ", "     ", "     ", "netto", "netto");
        }
    }
}
