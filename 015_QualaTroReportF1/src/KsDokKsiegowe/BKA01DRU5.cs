/*
 * Prints the chart of accounts for the year of the plan record picked by KA01.id, one table row
 * per account, analytic position or analytic code. A00 drives it: A90 reads the year into R and
 * opens the main query, and then the header, footer and sorted row set "t" are registered. A91
 * prints the title and the two heading rows, A01 prints each data row, and A02 adds a six-line
 * legend at the page end. Every table row template set up in Init has the same thirteen columns,
 * so the headings in A91 line up with the fields passed in A01.
 */
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;


namespace QualaTro.Report.F1.KsDokKsiegowe
{
    /// <summary>
    /// R, s20, t, p and the raport_* fields have no declaration in this class and are shared
    /// between its methods. R is filled in A90 and read again in A91 for the title, so A90 must run
    /// before the header is printed.
    /// </summary>
    public class BKA01DRU5 : ReportBase
    {
        #region GenerProcs
        public override void Init()
        {


            // The "P00" and "p00" templates are separate names that differ only in case. Each has
            // thirteen columns with the same widths.
            this.Rtf("P00", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P00", "6X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "6X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "6X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "8X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "8X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "36X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "3X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "6X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "6X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "6X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "8X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "36X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "3X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p00", "4X", Fonts.Arial8, Alignment.right, true);

            // "p01" and "p02" are the two heading rows printed in A91. Their thirteen columns are
            // six narrow ones, the wide description, and six more, matching the thirteen values
            // passed to DruP.
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p01", "36X", Fonts.Arial8, Alignment.right, true);

            // This is the only left-aligned column with false as its last argument in "p01". It
            // carries the heading "  Konto" over "pb" in "p02".
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.left, false);

            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p01", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p02", "36X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p02", "5X", Fonts.Arial8, Alignment.right, true);

            // "p03" holds the analytic rows printed by A01 when kont is empty. Its first column
            // has false as its last argument, and the description column uses the "36Y" width,
            // centred.
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, false);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p03", "36Y", Fonts.Arial8, Alignment.center, true);

            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p03", "5X", Fonts.Arial8, Alignment.right, true);

            // "p04" holds the account rows from A01. It differs from "p03" by the bold font on the
            // first column and the description column, and by true on the first column.
            this.Rtf("p04", "5X", Fonts.Arial8Bold, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("p04", "36Y", Fonts.Arial8Bold, Alignment.center, true);

            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("p04", "5X", Fonts.Arial8, Alignment.right, true);

            // "P03" and "P04" repeat the "p03" and "p04" layouts under upper-case names. Only
            // their FormatRow calls differ, with 0 instead of 1 as the second argument.
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, false);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P03", "36Y", Fonts.Arial8, Alignment.center, true);

            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P03", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P04", "5X", Fonts.Arial8Bold, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);

            this.Rtf("P04", "36Y", Fonts.Arial8Bold, Alignment.center, true);

            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);
            this.Rtf("P04", "5X", Fonts.Arial8, Alignment.right, true);

            // "n01" is the two-column legend row used by A02: an 11X label and a 29X explanation,
            // each with the three DarkBlue, DarkBlue and White colours.
            this.Rtf("n01", "11X", Fonts.Arial10, Alignment.center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);
            this.Rtf("n01", "29X", Fonts.Arial10, Alignment.center, true, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.DarkBlue, System.Drawing.KnownColor.White);

            this.MarginesInit(1, 5, 5, 2);
            this.Skala(1, 95);
            // Only the rows printed in a table get a FormatRow call. "p01" takes 2 as the second
            // argument where the other lowercase rows take 1.
            FormatRow("p01", 2, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p04", 1, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P03", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("P04", 0, 0, 0, 2, 2, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Every bordered row gets the same top and bottom border arguments, 0 and 13, matching
            // the thirteen columns of these templates.
            TopBorder("p01", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("P03", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("P03", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("p04", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("p04", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);
            TopBorder("P04", 0, 13, 0, 2, System.Drawing.KnownColor.Black);
            BottomBorder("P04", 0, 13, 0, 2, 0, System.Drawing.KnownColor.Black);

        }
        #endregion

        #region Procs
        public void A90() // deklaracja wyborów
        {

            // Reads the year of the selected plan record. R[0] then holds it for the main query
            // parameter and for the title in A91.
            SqlSetCommand(@" SELECT rok from ks_plan_kont where id=:KA01.id ");
            SqlOpenQuery();
            R =  ReadSelect();

            // The three union branches come from ":select", aliased xxx, limited to the year. The
            // first branch gives one row per analytic code, placing "pop_anal:kods" in whichever
            // of k_1 to k_5 matches poz_anal. The second gives one heading row, with kont filled,
            // for each account that has at least one structure row. The third gives one row per
            // analytic position, with an x mask anal.ilosc long and the analytic description. The
            // flags come back as 'T' or 'N', and UNION drops duplicate rows.
            s20 =
            @"
            (select (coalesce(struk.poz_anal,0)+10000)::varchar||coalesce(struk.pop_anal,'')||subanal.kods   as nranal,
            	subanal.kods,
            	xxx.rok,
            	xxx.konto as konto,
            	case when struk.poz_anal is null  then konto else ''end as kont,
            	case when struk.poz_anal=1  then coalesce(struk.pop_anal,'')||':'||subanal.kods else '' end as  k_1,
            	case when struk.poz_anal=2  then coalesce(struk.pop_anal,'')||':'||subanal.kods else '' end as  k_2,
            	case when struk.poz_anal=3  then coalesce(struk.pop_anal,'')||':'||subanal.kods else '' end as  k_3,
            	case when struk.poz_anal=4  then coalesce(struk.pop_anal,'')||':'||subanal.kods else '' end as  k_4,
            	case when struk.poz_anal=5  then coalesce(struk.pop_anal,'')||':'||subanal.kods else '' end as  k_5,
            	case when nr_anal::varchar is null then xxx.opis else subanal.opis end as opis,
            	case when xxx.poza_bil=true then 'T' else 'N' end as poz_bil,
            	case when xxx.walutowe=true then 'T' else 'N' end as wal,
            	xxx.akt_pas as aktpas,
            	xxx.nal_zob as nalzob,
            	xxx.kontr_prac as kontrprac,
            	xxx.kontrola as dl,
            	xxx.id
             from :select
            	left join ks_struk_kont  struk on xxx.id=struk.id_ks_plan_kont
            	left join sl_anal anal on struk.id_sl_anal=anal.id
            	left join sl_subanal subanal on anal.id=subanal.id_sl_anal
            where xxx.rok=:roczek
             )
            union
            (select (0+10000)::varchar as nranal,
            	''::varchar,
            	xxx.rok,
            	xxx.konto as konto, konto,
            	'' as  k_1,
            	'' as  k_2,
            	'' as  k_3,
            	'' as  k_4,
            	'' as  k_5,
            	xxx.opis as opis,
            	case when xxx.poza_bil=true then 'T' else 'N' end as poz_bil,
            	case when xxx.walutowe=true then 'T' else 'N' end as wal,
            	xxx.akt_pas as aktpas,
            	xxx.nal_zob as nalzob,
            	xxx.kontr_prac as kontrprac,
            	xxx.kontrola as dl	,
            	xxx.id
            from :select
            where xxx.rok=:roczek and ((select id from ks_struk_kont where ks_struk_kont.id_ks_plan_kont=xxx.id limit 1) is not  null)
            )
            union
            (select  (coalesce(struk.poz_anal,0)+10000)::varchar||coalesce(struk.pop_anal,'')    as nranal ,
            	 ''::varchar,
            	 xxx.rok,
                  xxx.konto as konto,
            	'' as kont,
            	 case when struk.poz_anal=1  then lpad(''::varchar,anal.ilosc,'x'::varchar) else '' end as  k_1,
            	 case when struk.poz_anal=2  then lpad(''::varchar,anal.ilosc,'x'::varchar) else '' end as  k_2,
            	 case when struk.poz_anal=3  then lpad(''::varchar,anal.ilosc,'x'::varchar) else '' end as  k_3,
            	 case when struk.poz_anal=4  then lpad(''::varchar,anal.ilosc,'x'::varchar) else '' end as  k_4,
            	 case when struk.poz_anal=5  then lpad(''::varchar,anal.ilosc,'x'::varchar) else '' end as  k_5,
            	 case when poz_anal is null then xxx.opis else anal.opis end as opis,
            	'' as poz_bil,
            	'' as wal,
            	'' as aktpas,
            	'' as nalzob,
            	'' as kontrprac,
            	0 as dl,
            	xxx.id
            from :select
            	left join ks_struk_kont struk on xxx.id=struk.id_ks_plan_kont
            	left join sl_anal anal on struk.id_sl_anal=anal.id
            where xxx.rok=:roczek and ((select id from ks_struk_kont where ks_struk_kont.id_ks_plan_kont=xxx.id limit 1) is not null)
            )
            order by konto, nranal ASC, kods";

            // Ordering by nranal as text groups each account's rows. The 10000 offset gives each
            // position a five-character prefix. For poz_anal 2, pop_anal 'A' and kods '05', the
            // heading is '10000', the mask row is '10002A' and the code row is '10002A05', so they
            // print in that order.
            SqlSetCommand(s20);
            // Binds the year read above to :roczek, so all three branches use the same year.
            SqlAddParameter("roczek", R[0]);
            SqlOpenQuery();
        }

        public void A91() // deklaracja nagłówka raportu
        {
            // Only the title depends on query data, and it comes from R[0], which A90 must already
            // have filled.
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Plan kont roku " + ToString(R[0]);
            raport_selekcja = false;
            raport_nazwa_rm1 = "";
            raport_nazwa_rm2 = "";
            // The two DruP rows follow the "p01" and "p02" column order. The second row numbers
            // the five analytic columns and splits the flag headings such as "Konto"/"pb".
            RunAlgor("NAGLOWEK0");
            DruP("p01", "Konto", "Analit.", "Analit.", "Analit.", "Analit.", "Analit.", "Nazwa konta księgowego", "  Konto", "", "A/P", "N/Z", "K/P/ I", "Dł.");  // na stronie
            DruP("p02", "", "1", "2", "3", "4", "5", "", "pb", "wal", "", "", "", "Konta");  // na stronie
        }
        public void A92() // stopka raportu
        {
            // The footer only sets p back to 1. A02 does the same before printing its legend.
            p = 1;
        }
        public void A00() // filtr, wzorzec algorytmu wydruku nagłówka
        {
            raport = "BKA01DRU5";
            A90();
            // The numbers 91 and 92 match the suffixes of A91 and A92.
            Header(raport, 91);
            Footer(raport, 92);
            // Both tables come from Tabl(0) and are handed to SqlSorti together with the row name
            // "t". A01 then reads the rows through t.
            TOrder = Tabl(0); TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
        }

        public void A01() // drukuj wiersz konta
        {

            // The indices follow the select list of A90: 4 is kont, 5 to 9 are k_1 to k_5, 10 is
            // opis, and 11 to 16 are the flags and dl. kont is empty for analytic and mask rows,
            // so they go to "p03" with blank flag columns.
            if (t[4] == "")
            {
                DruY("p03", t[4], t[5], t[6], t[7], t[8], t[9], t[10], "", "", "", "", "", "");
            }
            else
            {
                // Rows with kont filled are account headings, or accounts with no structure, and
                // they print all thirteen fields in the bold "p04" layout.
                DruY("p04", t[4], t[5], t[6], t[7], t[8], t[9], t[10], t[11], t[12], t[13], t[14], t[15], t[16]);
            }
        }

        public void A02() // druk na końcu strony
        {
            p = 1;
            // The 6 passed here matches the six "n01" rows printed just below.
            LineMin(6, "n01");
            LineMove(1, 10);
            DruP("n01", " LEGENDA", "");
            // The labels explain the heading abbreviations printed by A91: pb and wal for the
            // 'T'/'N' flag columns, then A/P, N/Z and K/P/I.
            DruP("n01", " Konto pb", "pozabilansowe");
            DruP("n01", " Konto wal", "walutowe");
            DruP("n01", "A/P     ", "Aktywa / Pasywa");
            DruP("n01", "N/Z     ", "Należności / Zobowiązania");
            DruP("n01", " K/P/I   ", "Kontrahenci / Pracownicy / Inne");
        }
        #endregion
    }
}
