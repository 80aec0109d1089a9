/*
 * Builds a report titled "Rozrachunki bieżące" listing settlement rows that share one tax-number
 * prefix. A00 drives it: it resets counters, labels the 21 columns, runs A90 to load data, calls
 * A91 once with selekcja set, then registers header and footer, clears the start text, sorts and
 * sets the closing text. A90 reads one row to get a nip value, then reuses it as the filter of the
 * main query. A91 prints the heading rows, and A92 prints whatever kon_rap holds.
 */
using QualaTro.Algor;
using System.Diagnostics.CodeAnalysis;
using Microsoft.CSharp;

namespace QualaTro.Report.F1.WelvoMex
{
    public partial class BKS01RBDRUV2: ReportBase
    {

        /// <summary>
        /// Typed dynamic and set to 0 in A00 before any rows are printed.
        /// </summary>
        private dynamic zap;

        public void A90()
        {     // Wczytanie danych do raportu 
            // The second column is the contractor's tax number. Only the first row returned is
            // read, so TDane[1] is that row's nip.
            SqlSetCommand("SELECT xxx.id_kontr, coalesce(kon.nip) FROM :select left join kontr kon on kon.id=xxx.id_kontr", 0);
            SqlOpenQuery(0);
            TDane = ReadSelect(0);
      // The inner select gives every field a fixed name. The outer filter keeps rows whose nip
      // matches the parameter as a leading PostgreSQL regular expression, ordered by nal_zob.
      s1 = @"
            select * from (select
            	xxx.nal_zob as nal_zob,
            	xxx.nr_dowodu as nr_dowodu,
            	to_char(xxx.d_dowodu,'yyyy-mm-dd'::text)  as d_dowodu,
            	to_char(xxx.term_p,'yyyy-mm-dd'::text)    as term_p,
            	xxx.opera		as opera,
            	xxx.kwfak		as faktura,
            	xxx.kwzap		as zaplata,
            	xxx.sd		as sd,
            	xxx.ndowo		as ndowo,
            	xxx.rok_kal		as rok_kal,
            	xxx.mc_kal		as mc_kal,
            	xxx.id_kontr	as id_kontr,
            	kont.nip		as nip,
            	xxx.kb		as kb,
            	xxx.nrkb		as nrkb,
            	xxx.konto		as konto,
            	xxx.opis		as opis,
            	xxx.symbw		as symbw,
            	xxx.data_kursu as data_kursu,
            	xxx.nr_tabeli	as nr_tabeli,
            	xxx.kurs		as kurs,
            	xxx.kwotaw 	as kwotaw
            	from :select
            	left join kontr kont on kont.id=xxx.id_kontr
             ) d where d.nip ~ ('^'||:nip) order by d.nal_zob
            ";
            SqlSetCommand(s1);
            // If TDane[1] is null, '^'||null is null in PostgreSQL and no row passes the filter.
            SqlAddParameter(0, "nip", TDane[1]);
            SqlOpenQuery(0);
        }

        public void A91()
        {   
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Rozrachunki bieżące";
            raport_selekcja = true;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK1");
            DruP("p07", pocz_rap);
            LineMove(1, 2);
            // Each heading row passes 21 cells, one for each column p00 to p20 declared in A00.
            // The p02 row supplies the second line of those headings.
            DruP("p01", "Lp.", "N/Z", "Numer", "Data", "Termin", "O", "Konto", "Faktura", "Zapłata", "Opis", "Sd", "Nr", "K/B", "Nr K/B", "Rok", "Mc", "Symbol", "Data", "Tabela", "Kurs", "Kwota");
            DruP("p02", "", "   ", "faktury", "dowodu", "płatności", " ", "     ", " ", " ", "", "  ", "  ", " ", " ", "   ", " ", "waluty", "kursu", "      ", "    ", "waluty");

        }

        public void A92()
        {
            // kon_rap is empty until the end of A00, when it becomes the closing text.
            DruP("p08", kon_rap);

        }

        public void A00()
        {

            //Definiuje zmienne zglobalizowane i deklaruje je:
            p1 = 1;
            fak = 0;
            zap = 0;
            pocz_rap = "Początek raportu";
            kon_rap = "";

            //deklaracja kolumn:
            ColumnHide("p00", "Lp", true);
            ColumnHide("p01", "N/Z", true);
            ColumnHide("p02", "Numer faktury", true);
            ColumnHide("p03", "Data dowodu", true);
            ColumnHide("p04", "Termin płatności", true);
            ColumnHide("p05", "O", true);
            ColumnHide("p06", "Konto", true);
            ColumnHide("p07", "Faktura", true);
            ColumnHide("p08", "Zapłata", true);
            ColumnHide("p09", "Opis", true);
            ColumnHide("p10", "Sd", true);
            ColumnHide("p11", "Nr", true);
            ColumnHide("p12", "K/B", true);
            ColumnHide("p13", "Nr K/B", true);
            ColumnHide("p14", "Rok", true);
            ColumnHide("p15", "Mc", true);
            // The five currency columns, p16 to p20, get false, while p00 to p15 get true.
            ColumnHide("p16", "Symbol waluty", false);
            ColumnHide("p17", "Data kursu", false);
            ColumnHide("p18", "Tabela", false);
            ColumnHide("p19", "Kurs", false);
            ColumnHide("p20", "Kwota waluty", false);


            //zdefiniowanie tabel k. raportu:
            raport = "BKS01RBDRUV2";
            A90();

            //wykonanie selekcji:
            selekcja = true;
            // Called directly while selekcja is true and pocz_rap still holds the start text.
            A91();

            //nastepuje algorytm wydruku:
            selekcja = false;
            Header(raport, 91); Footer(raport, 92);
            // Cleared after Header is registered, so any later p07 row printed by A91 is empty.
            pocz_rap = "";
            TOrder = Tabl(0); TKumul = Tabl(1, 0);
            // TOrder comes from Tabl(0) and TKumul from Tabl(1, 0). The closing text is set only
            // after this sort.
            SqlSorti("t", TOrder, TKumul);
            kon_rap = "Koniec raportu";

        }

    }
}
