/*
 * Prints a one-page workshop repair order for the order whose id is bound to :ZLEC_id. A01 runs
 * one query that returns a single row, reads it into wiersz, then draws the title, vehicle and
 * client fields, a ruled block holding the repair description, the date lines and the signature
 * lines. Values are picked from wiersz by column position, so the drawing code depends on the
 * SELECT's column order.
 */
namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class ZLECWARSZTAT1 : QualaTro.Algor.ReportBase
    {
        public void A01()
        {
            ///DEFINICJA PLIKU SQL I POLA WYSWIETLANE NA RAPORCIE
            string sqlString11 = @"
               SELECT zr.rejestr,zn.numer,zn.data,coalesce(kon.skrot,per.nazwisko,'') as zleceniodawca,
                      coalesce(su.nr_boczny,'') as nr_boczny ,coalesce(su.nr_rejestracyjny,zn.nr_rejestracyjny,'') as nr_rejestracyjny,coalesce(su.opis,'') as opis,coalesce(zn.stan_licznika,0) as stan_licznika,
                      coalesce(na.imie,'')||' '||coalesce(na.nazwisko,'') as mechanik,
                      zn.d_od,zn.d_do,coalesce(zn.opis,'')|| iksys.enter_text(coalesce(E'\nUwagi:\n'||zn.uwagi,'')::text,80::smallint) as opis
               FROM na_zlec_naprawy zn
               left join zallelor_slurz su on su.id=zn.id_zallelor_slurz
               left join na_zlec_rejestry zr on zr.id=id_na_zlec_rejestry
               left join na_mechanicy na on na.id=zn.id_na_mechanicy
               LEFT JOIN kontr_perso k_p ON k_p.id = zn.id_kontr_perso AND k_p.kp::text = zn.zlepr::text
               LEFT JOIN kontr kon ON kon.id = k_p.id_kontr AND k_p.kp::text = 'K'::text
               LEFT JOIN ka_perso per ON per.id = k_p.id_perso AND k_p.kp::text = 'P'::text
               WHERE zn.id=:ZLEC_id
            			";

            // The query is opened in slot 0, and ReadSelect is given the same index 0 to read the
            // row.
            SqlSetCommand(sqlString11);
            SqlOpenQuery(0);

            var wiersz = ReadSelect(0);
            Header(raportShort, 11);
            DruP("e01", "  ");

            Draw("STR", "ZLECENIE WARSZTATOWE Nr " + wiersz[0] + "/" + wiersz[1], "Verdana", 11, 1, 0, 0, 0, 25 + 40, 20, 0);

            // Each field follows one pattern: the label is drawn at y, a dotted line at y+2, and
            // the value at the dotted line's x and the label's y. The fifth argument is 1 for
            // values and 0 for labels.
            Draw("STR", "Rodzaj jednostki", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 35, 0);
            Draw("STR", ".................................", "Verdana", 9, 0, 0, 0, 0, 10 + 40, 37, 0);
            Draw("STR", wiersz[6], "Verdana", 9, 1, 0, 0, 0, 10 + 40, 35, 0);

            Draw("STR", "Typ", "Verdana", 9, 0, 0, 0, 0, 10 + 110, 35, 0);
            Draw("STR", ".................................", "Verdana", 9, 0, 0, 0, 0, 10 + 140, 37, 0);
            Draw("STR", " ", "Verdana", 9, 0, 0, 0, 0, 10 + 140, 35, 0);


            Draw("STR", "Nr ewid. / Nr rej.", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 45, 0);
            Draw("STR", ".................................", "Verdana", 9, 0, 0, 0, 0, 10 + 40, 47, 0);
            Draw("STR", wiersz[4] + " / " + wiersz[5], "Verdana", 9, 1, 0, 0, 0, 10 + 40, 45, 0);

            Draw("STR", "Stan licznika", "Verdana", 9, 0, 0, 0, 0, 10 + 110, 45, 0);
            Draw("STR", ".................................", "Verdana", 9, 0, 0, 0, 0, 10 + 140, 47, 0);
            // The counter is coalesced to 0 in SQL, so a null or zero reading leaves its dotted
            // line empty.
            if (wiersz[7] > 0) Draw("STR", ToString(wiersz[7]), "Verdana", 9, 1, 0, 0, 0, 10 + 140, 45, 0);

            Draw("STR", "ZLECENIODAWCA", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 10 + 45, 0);
            Draw("STR", ".................................", "Verdana", 9, 0, 0, 0, 0, 10 + 40, 10 + 47, 0);
            Draw("STR", wiersz[3], "Verdana", 9, 1, 0, 0, 0, 10 + 40, 10 + 45, 0);

            Draw("STR", "Rodzaj i zakres naprawy (usługi)   : ", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 10 + 60, 0);

            // For i = 1 to 15, this draws 15 ruled lines at y = 83, 91 … 195.
            for (int i = 1; i < 16; ++i)
            {
                Draw("STR", "......................................................................................................................................................", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 75 + i * 8, 0);
            }
            c = "\n";
            tt = SplitToTabl(wiersz[11], c);
            x = 1;
            foreach ( var T in tt)
            {
                Draw("STR", T, "Verdana", 9, 0, 0, 0, 0, 10 + 00, 73 + x * 8, 0); x = x + 1;
            }
            Draw("STR", "Zlecenie wystawił ", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 210, 0);
            Draw("STR", "............................", "Verdana", 9, 0, 0, 0, 0, 45 + 00, 212, 0);

            Draw("STR", "Zlecenie przyjął do realizacji ", "Verdana", 9, 0, 0, 0, 0, 40 + 60, 210, 0);
            Draw("STR", "............................", "Verdana", 9, 0, 0, 0, 0, 90 + 60, 212, 0);


            Draw("STR", "Data rozpoczęcia naprawy ", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 220, 0);
            Draw("STR", Format(wiersz[9], "dd.MM.yyyy"), "Verdana", 9, 1, 0, 0, 0, 65 + 00, 220, 0);
            Draw("STR", "............................", "Verdana", 9, 0, 0, 0, 0, 60 + 00, 222, 0);

            Draw("STR", "Data zakończenia naprawy ", "Verdana", 9, 0, 0, 0, 0, 10 + 00, 230, 0);
            Draw("STR", Format(wiersz[10], "dd.MM.yyyy"), "Verdana", 9, 1, 0, 0, 0, 65 + 00, 230, 0);
            Draw("STR", "............................", "Verdana", 9, 0, 0, 0, 0, 60 + 00, 232, 0);

            Draw("STR", "Pobrane części i materiały zostały zamontowane", "Verdana", 7, 0, 0, 0, 0, 10 + 00, 240, 0);

            Draw("STR", "Podpis zleceniodawcy", "Verdana", 9, 0, 0, 0, 0, 90 + 50, 250, 0);
            Draw("STR", "............................................", "Verdana", 9, 0, 0, 0, 0, 85 + 50, 267, 0);
        }
    }
   
    }
