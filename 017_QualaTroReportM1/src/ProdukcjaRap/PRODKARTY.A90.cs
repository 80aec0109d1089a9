/*
 * Builds and runs a SQL report of production projects and the hours booked on them, one row per
 * work entry. Each row shows the entry's time as text and as minutes, split into before and after
 * the project's completion date, plus material cost and sales totals for the project. The method
 * fills a sort-key placeholder in the query according to grupprac and adds the filter from
 * WarSelekt to the WHERE clause. It then narrows the rows to before or after completion by rodzaj,
 * sets tytul, and passes the assembled text to SqlSetCommand and SqlOpenQuery.
 */
namespace QualaTro.Report.M1.ProdukcjaRap
{
    using QualaTro.Algor;
    public partial class PRODKARTY : ReportBase
    {
        public void A90()
        {
            // Minutes are hours*60+minutes, so 2:30 gives 150. A missing completion date counts as
            // 2099-01-01, which puts such hours in the "before" columns. The full join keeps
            // projects with no hours and hours with no matching project. _SRT is a placeholder
            // that has to be replaced before the query runs.
            s1 =
            "\r\n            \tselect  srt,\r\n            \t\t\tnr_karty,\r\n            \t\t\tdata_zlec,\r\n            \t\t\tdata_wykonania,\r\n            \t\t\tpracownik,\r\n            \t\t\tdata,\r\n            \t\t\tperso_godz_min::text,\r\n            \t\t\topis,\r\n            \t\t    coalesce((extract(hour from perso_godz_min)*60+extract(minute from perso_godz_min))::integer,0),\r\n            \t\t\trok_kal,\r\n            \t\t   nr_zlec_obcy,\r\n            \t\t   kontr,\r\n            \t\t   real_name,\r\n            \t\t   case when data<=coalesce(data_wykonania,'2099-01-01'::date) then  perso_godz_min::text else null end,\r\n            \t\t   case when data>coalesce(data_wykonania,'2099-01-01'::date) then   perso_godz_min::text else null end,\r\n            \t\t   case when data<=coalesce(data_wykonania,'2099-01-01'::date) then  coalesce((extract(hour from perso_godz_min)*60+extract(minute from perso_godz_min))::integer,0) else 0 end,\r\n            \t\t   case when data>coalesce(data_wykonania,'2099-01-01'::date) then  coalesce((extract(hour from perso_godz_min)*60+extract(minute from perso_godz_min))::integer,0) else 0 end,\r\n            \t\t   coalesce(wart_rw,0),\r\n            \t\t   coalesce(wart_sprz,0)\r\n            \tfrom (\r\n            \t\tselect\r\n            \t   \t r.rejestr||'/'||nr_projekt||'.'||nr_projekt2||'/'||rok_kal as nr_karty,\r\n            \t\t    _SRT,\r\n            \t\t    rok_kal,\r\n            \t\t    pr.data_zlec,\r\n            \t\t\tdata_wykonania,\r\n            \t\t\tk.skrot as kontr,\r\n            \t\t\treal_name,\r\n            \t         ka.data,\r\n            \t\t\tperso_godz_min_od,\r\n            \t\t\tperso_godz_min_do,\r\n            \t\t\tperso_godz_min,\r\n            \t\t\tnazwisko||' '||imie as pracownik,\r\n            \t\t\tka.opis,\r\n            \t         sl.nr_boczny||'-'||sl.nr_rejestracyjny||' '||sl.opis,slurz_godz_min,zmiana,\r\n            \t\t    pr.nr_zlec_obcy,\r\n            \t\t    coalesce(bo_m.koszty,0) + coalesce(mat.koszty,0) as wart_rw,\r\n                \t\t    coalesce(bo_m.sprzedaz,0) + coalesce(sp.sprzedaz,0) as wart_sprz\r\n            \t\tfrom produkcja.projekt pr\r\n            \t\t/*tomek chcieli wydziec wszystkie projekty rowniez nie obciazone godzinami join produkcja.projekt_praca ka on ka.id_projekt=pr.id*/\r\n            \t\tfull join produkcja.projekt_praca ka on ka.id_projekt=pr.id\r\n            \t\tleft join produkcja.projekt_rejestr r on r.id=pr.id_projekt_rejestr\r\n            \t\tleft join zallelor_slurz sl on sl.id=ka.id_zallelor_slurz\r\n            \t\tleft join kontr_perso  kp on kp.id=pr.id_kontr_perso\r\n            \t\tleft join kontr k on k.id=kp.id_kontr\r\n            \t\tleft join iksys.users us on us.id=pr.id_users\r\n            \t\tleft join ka_perso per on per.id=ka.id_ka_perso\r\n            \t\tleft join (select id_projekt,coalesce(sum(koszt_mat),0) as koszty,coalesce(sum(sprz_netto),0) as sprzedaz  from produkcja.projekt_bo  group by id_projekt ) bo_m  on bo_m.id_projekt=pr.id\r\n            \t\tleft join (select id_projekt,round(sum(ilosc*cena0),2) as koszty  from produkcja.materialy  group by id_projekt )   mat   on mat.id_projekt=pr.id\r\n            \t\tleft join  (select f.id_projekt,round(sum(ilosc*cena2),2) as sprzedaz\r\n            \t\t\t\t from produkcja.projekt_faktury_poz fp\r\n            \t\t\t\tleft join produkcja.projekt_faktury f on f.id=fp.id_mg_sprzedaz\r\n            \t\t\t\tgroup by f.id_projekt ) sp on sp.id_projekt=pr.id\r\n            \t\t/*where pr.nr_projekt is not null*/\r\n            \t) f\r\n                 ";
            // Starting with WHERE TRUE lets each later condition be added with a leading AND.
            s2 = "WHERE TRUE ";
            // Column 1 is the srt sort key, so rows are grouped by that key and then ordered by
            // work date.
            s3 = " order by 1,data ";
            if (grupprac)
            {
                // Padding surname and first name to 60 characters and nr_prac to 10 keeps each
                // part at a fixed position, so text order sorts by surname, then first name, then
                // number.
                _srt = "rpad(nazwisko,60,' ')||rpad(imie,60,' ')||rpad(nr_prac,10,' ') as srt";
                s1 = Replace(s1, "_SRT", _srt);
                TKumul = Tabl(130);
            }
            else
            {
                // Zero-padding the project number to four digits makes text order follow numeric
                // order. For example, 7 becomes 0007 and sorts before 0012.
                _srt = "r.rejestr||'/'||lpad(nr_projekt::text,4,'0')||'.'||nr_projekt2||'/'||rok_kal as srt";
                s1 = Replace(s1, "_SRT", _srt);
                TKumul = Tabl(16);
            }
            // Removes the text cast from date range conditions in the filter, so these compare as
            // dates rather than as strings.
            WarSelekt = Replace(WarSelekt, "data_wykonania::text BETWEEN", "data_wykonania BETWEEN");
            WarSelekt = Replace(WarSelekt, "data::text BETWEEN", "data BETWEEN");
            // A filter F turns "WHERE TRUE " into "WHERE F AND TRUE ".
            if (WarSelekt != "") { s2 = Replace(s2, "WHERE", "WHERE " + WarSelekt + " AND "); }

            tytul = "";
            // rodzaj 1 keeps only hours booked after completion, and 2 keeps only hours up to and
            // on the completion date. Any other value keeps all rows and leaves tytul empty.
            if (ToString(rodzaj) == "1")
            {
                s2 = s2 + " " + "AND data>coalesce(data_wykonania,'2099-01-01'::date)" + "  ";
                tytul = "Godziny po zamknięciu projektu";
            }
            else
            {
                if (ToString(rodzaj) == "2")
                {
                    s2 = s2 + " " + "AND data<=coalesce(data_wykonania,'2099-01-01'::date)" + " ";
                    tytul = "Godziny przed zamknięciem projektu";
                }
            }
            // s1, s2 and s3 are joined in that order into one statement.
            SqlSetCommand(s1 + s2 + s3);
            SqlOpenQuery(default(int), default(string));
        }
    }
}
