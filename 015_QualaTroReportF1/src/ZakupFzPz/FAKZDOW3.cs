/*
 * Lists invoices from ks_faz against warehouse documents from mg_velsavik that are linked through
 * dekret_mg_fz. It keeps only documents whose net value disagrees with the linked value, plus
 * invoices that have no link or a gap above 10. A00 drives the run: it calls RunAlgor with 90 and
 * Header with 91, numbers that match A90 (builds and opens the query) and A91 (prints the
 * headings). It then zeroes the sums and passes the sorted rows to SqlSorti, with A01 printing and
 * summing each row and A02 closing each group. The fields s_pz, r_pz and t_1..t_4, together with
 * base fields such as s_mg, r_mg, il, b and p, carry state between A00, A01 and A02, while Init
 * fixes the 13-column layouts every printed line depends on.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.F1.ZakupFzPz
{
    /// <summary>
    /// Report class with no constructor; its own fields hold the group and report sums of the
    /// warehouse net column and the remembered invoice key, while the rest of the shared state sits
    /// in ReportBase members such as s1, t, p, il, b and the other sums.
    /// </summary>
    public class FAKZDOW3 : ReportBase
    {
        // declarations

        dynamic r_pz;
        /// <summary>
        /// Sum of the netto_pz column (t[12]) for the current group: A01 adds to it, and A02 prints
        /// it on the subtotal line and then resets it to 0. r_pz is the report-wide counterpart; it
        /// is reset only in A00 and printed on the final p02 line.
        /// </summary>
        dynamic s_pz;
        /// <summary>
        /// t_1 to t_4 keep the invoice year, ksiegi, month and lp_fak of the row A01 printed last,
        /// because A02 reads no row of its own but labels its subtotal line with these values.
        /// </summary>
        dynamic t_1;
        dynamic t_2;
        dynamic t_3;
        dynamic t_4;

        // public
        public void A90()
        {
            // The query unions two row sets into x. The first takes each warehouse document whose
            // typdo matches the regex 'PZ' and sums its items as round(ilosc*cena0,2), with the
            // sign taken from opera: +1 when it matches '1|5|U', -1 when it equals '2', otherwise
            // 0. For example, ilosc 3 at cena0 2.50 with opera '2' gives -7.50. netto_pzfz adds
            // netto_mg over the document's non-cancelled invoice links, using the same signed item
            // sum when netto_mg is null, and becomes 0 when no linked invoice has roz_pz lines.
            // Only documents where the item net and netto_pzfz differ at all are kept.
            base.s1 = @"
            select sort, fz_rok_kal, fz_ksiegi, fz_mc_kal, lp_fak, netto_fz,
                   pz_rok_kal, pz_ksiegi, pz_mc_kal, magazyn, typdo, numer, netto_pz, netto_pzfz
            from (
            select  lpad(fz_rok_kal::text,4,'0')||fz_ksiegi::text||lpad(fz_mc_kal::text,2,'0')||rpad(coalesce(lp_fak,''),20,'_') as sort,
                    fz_rok_kal, fz_ksiegi, fz_mc_kal, coalesce(lp_fak,'') as lp_fak, coalesce(k_netto,0.0) as netto_fz,
                    d.rok_kal as pz_rok_kal, d.ksiegi as pz_ksiegi, d.mc_kal as pz_mc_kal, magazyn, typdo, d.numer,  coalesce(p.netto,0.0) as netto_pz, coalesce(netto_pzfz,0.0) as netto_pzfz
            from  mg_velsavik  d
            join mg_dowody velsavik on velsavik.id=d.id_mg_dowody
            join mg_magazyny mg on mg.id=d.id_mg_magazyny
            join ( select sum(round(ilosc*cena0,2)*case when opera~'1|5|U' then 1
                                                        when opera='2' then -1
                                                        else 0 end
                              ) as netto, id_mg_velsavik
                   from mg_velsavik_pozycje p
                   group by id_mg_velsavik
                 ) p on p.id_mg_velsavik=d.id
            left join ( select comma_concat(rok_fak::text||'_'||ksiegi::text||'_'||lp_fak::text||' ') as lp_fak0,
                               comma_concat(lp_fak::text||' ') as lp_fak,
                               id_mg_velsavik,
                               sum(coalesce(netto_mg, ( select sum( round(case when opera~'1|5|U' then ilosc
                                                                               when opera='2' then -ilosc
                                                                               else 0
                                                                           end * cena0,2))
                                                        from mg_velsavik_pozycje
                                                        where id_mg_velsavik=dekret_mg_fz.id_mg_velsavik )
                                            )
                                   )* case when max(fp.id_ks_faz) is null then 0 else 1 end as netto_pzfz,
                               max(fp.k_netto) as k_netto,
                               max(f.rok_kal) as fz_rok_kal, max(f.ksiegi) as fz_ksiegi, max(f.mc_kal) as fz_mc_kal
                        from dekret_mg_fz
                        join ks_faz f on f.id=id_ks_faz and not f.anul
                        left join ( select id_ks_faz, sum(k_netto) as k_netto
                                    from ks_faz_poz
                                    where roz_pz=true
                                    group by id_ks_faz
                             ) fp on fp.id_ks_faz=f.id
                        group by id_mg_velsavik
                     ) f on f.id_mg_velsavik=d.id
            where  (typdo~'PZ') and  coalesce(p.netto,0)<>coalesce(netto_pzfz,0)
            union all
            select lpad(f.rok_kal::text,4,'0')||f.ksiegi::text||lpad(f.mc_kal::text,2,'0')||rpad(coalesce(f.lp_fak::text,''),20,'_') as sort,
                   f.rok_kal as fz_rok_kal, f.ksiegi as fz_ksiegi, f.mc_kal as fz_mc_kal, coalesce(f.lp_fak::text,'') as lp_fak, coalesce(fp.k_netto,0) as netto_fz,
                   null::smallint as pz_rok_kal, null::smallint as pz_ksiegi, null::smallint as pz_mc_kal,
                   ''::character varying as magazyn, ''::character varying as typdo, 0 as numer,
                   0.0 as netto_pz, coalesce(netto_pzfz,0) as netto_pzfz
            from ks_faz f
            join ( select id_ks_faz, sum(k_netto) as k_netto
                   from ks_faz_poz
                   where roz_pz=true
                   group by id_ks_faz
                 ) fp on fp.id_ks_faz=f.id
            left join ( select id_ks_faz,
                               sum(coalesce(netto_mg, ( select sum( round(case when opera~'1|5|U' then ilosc
                                                                               when opera='2' then -ilosc
                                                                               else 0
                                                                           end * cena0,2))
                                                        from mg_velsavik_pozycje
                                                        where id_mg_velsavik=dekret_mg_fz.id_mg_velsavik )
                                            )
                                   ) as netto_pzfz
                        from dekret_mg_fz
                        group by id_ks_faz
                      ) fm on fm.id_ks_faz=f.id
            where not f.anul and (fm.id_ks_faz is null or abs(coalesce(fp.k_netto,0)-coalesce(netto_pzfz,0))>10)
                ) x
            WHERE (pz_rok_kal is null or (((pz_rok_kal,pz_ksiegi,pz_mc_kal)>=(:rokKala,:ksiegia,:mcKala)) and ((pz_rok_kal,pz_ksiegi,pz_mc_kal)<=(:rokKalb,:ksiegib,:mcKalb)))) and
                  ((fz_rok_kal,fz_ksiegi,fz_mc_kal)>=(:rokKala,:ksiegia,:mcKala)) and ((fz_rok_kal,fz_ksiegi,fz_mc_kal)<=(:rokKalb,:ksiegib,:mcKalb))
            order by fz_rok_kal, fz_ksiegi, fz_mc_kal, lp_fak, pz_rok_kal, pz_ksiegi, pz_mc_kal, magazyn, typdo, numer
                          ";

            // TOrder lists column 0, the sort string, and A00 passes it with TKumul to SqlSorti.
            // The string is the year padded to 4 digits, ksiegi as plain text, the month padded to
            // 2 digits, then lp_fak right-padded with underscores to 20 characters. For example,
            // year 123, ksiegi 1, month 7 and lp_fak '45' give '0123107', then '45', then 18
            // underscores. rpad cuts a longer lp_fak to 20 characters, so rows with the same
            // invoice period and lp_fak text get equal keys.
            base.TOrder = Tabl(new object[] { 0 });
            base.TKumul = Tabl(new object[] { 27, 0 });

            // The outer filter is written as the only uppercase WHERE in the text, while the
            // subqueries use lowercase where. That uppercase token is the one handed to Replace,
            // so a non-empty WarSelekt lands before the period test, joined by AND. For example,
            // magazyn='A' gives WHERE magazyn='A' AND (pz_rok_kal is null ...
            if ((base.WarSelekt != ""))
            {
                base.s1 = Replace(base.s1, "WHERE", (("WHERE " + base.WarSelekt) + " AND "));
            }

            // The second branch of the union lists non-cancelled invoices that have roz_pz=true
            // lines, with their net being the sum of those lines' k_netto. An invoice is kept when
            // it has no dekret_mg_fz link, or when its net and the summed linked warehouse value
            // differ by more than 10. So 1000.00 against 989.50 (gap 10.50) is listed, while
            // 1000.00 against 995.00 is not. Its warehouse columns are filled with typed nulls,
            // empty strings and zeros so that both branches share one column list.
            this.SqlSetCommand(base.s1);
            // The six values bind to the :name placeholders of the outer filter, which compares
            // (year, ksiegi, month) as row values from left to right. With a range of (123,1,3) to
            // (123,1,6), the row (123,1,5) passes, while (123,1,7) and (122,9,12) fail.
            // Invoice-only rows have a null warehouse period and pass through the IS NULL branch.
            // The invoice-period test has no such branch, so a row with a null invoice year does
            // not pass.
            this.SqlAddParameter("rokKala", base.rokKala);
            this.SqlAddParameter("mcKala", base.mcKala);
            this.SqlAddParameter("ksiegia", base.ksiegia);
            this.SqlAddParameter("rokKalb", base.rokKalb);
            this.SqlAddParameter("mcKalb", base.mcKalb);
            this.SqlAddParameter("ksiegib", base.ksiegib);
            // A01 reads base.t[1] to t[13], which line up with this select list: 0 sort, 1-3
            // invoice year, ksiegi and month, 4 lp_fak, 5 netto_fz, 6-8 warehouse year, ksiegi and
            // month, 9 magazyn, 10 typdo, 11 numer, 12 netto_pz, 13 netto_pzfz. Reordering the SQL
            // columns shifts every printed field and every sum.
            base.SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Sets the page, move and selection flags and the report title, runs NAGLOWEK0, and then
        /// prints the two heading rows. Each DruP call passes 13 texts after the style name, one
        /// for each column Init defines for p21 and p22, in the order of query columns 1-13: five
        /// invoice columns, seven warehouse columns and the linked value.
        /// </summary>
        public void A91()
        {
            base.raport_strona = true;
            base.raport_move = true;
            base.raport_nazwa = "Zestawienie faktur zakupu i velsavik.magazynowych v.3";
            base.raport_nazwa_rm1 = "";
            base.raport_nazwa_rm2 = "";
            base.raport_selekcja = true;
            base.RunAlgor("NAGLOWEK0", 0);

            base.DruP("p21", "F_zak", "F_zak", "F_zak", "F_zak", "F_zak", "Velsavik", "Velsavik", "Velsavik", "Velsavik", "Velsavik", "Velsavik", "Velsavik", "PZ FZ");
            base.DruP("p22", " rok ", "ksi", " mc  ", "  lp ", "netto", "rok", "ksi", "mc", "mg", "typ", "nr ", "netto", "netto");
        }

        /// <summary>
        /// Runs the whole report. It enables selection, builds the query and headings, zeroes the
        /// sums, starts the first group in style p01, hands the rows to SqlSorti, and finally
        /// prints the grand total.
        /// </summary>
        public void A00()
        {
            // selekcja
            base.selekcja = true;
            base.RunAlgor(base.raportShort, 90);
            base.Header(base.raportShort, 91);

            // These sums must be zero before SqlSorti, since A01 adds to them from the first row
            // onward. The s_ fields are per-group sums and the r_ fields are report-wide sums.
            base.s_fz = 0m;
            s_pz = 0m;
            base.s_mg = 0m;
            base.r_fz = 0m;
            r_pz = 0m;
            base.r_mg = 0m;
            // b and p pick the colour style of the first group. b true means p01 (DarkSlateBlue in
            // Init), and A02 flips b so that the next group uses p11 (Maroon).
            base.b = true;
            base.p = "p01";
            // il counts the rows of the current group and decides in A02 whether a subtotal is
            // printed.
            base.il = 0;

            base.lp_new = true;

            // The per-row work in A01 and the group-closing work in A02 update the sums and the
            // style set up above, so these assignments have to come before this call.
            this.SqlSorti("t", base.TOrder, base.TKumul);
            // The grand total fills the label column and ten blank columns, so that r_pz and r_mg
            // land in columns 12 and 13 (netto_pz and netto_pzfz). For example, groups with
            // netto_pz 150.00 and 40.00 give 190.00.
            this.DruP("p02", "Razem", "", "", "", "", "", "", "", "", "", "", r_pz, base.r_mg);
        }

        /// <summary>
        /// Handles one sorted row. It prints columns 1-13 in the current group style p, then adds
        /// netto_pz (t[12]) to s_pz and r_pz, netto_pzfz (t[13]) to s_mg and r_mg, and netto_fz
        /// (t[5]) to r_fz. The SQL coalesces all three amounts to 0, so these additions always
        /// receive numbers.
        /// </summary>
        public void A01()
        {
            // petla po sortowanych rekordach
            this.DruY(base.p, base.t[1], base.t[2], base.t[3], base.t[4], base.t[5], base.t[6], base.t[7], base.t[8], base.t[9], base.t[10], base.t[11], base.t[12], base.t[13]);
            s_pz = s_pz + base.t[12];
            base.s_mg = base.s_mg + base.t[13];
            base.r_fz = base.r_fz + base.t[5];
            r_pz = r_pz + base.t[12];
            base.r_mg = base.r_mg + base.t[13];
            // Each row overwrites the key, so after the group's rows only the last row's invoice
            // period and lp_fak remain for A02.
            t_1 = base.t[1];
            t_2 = base.t[2];
            t_3 = base.t[3];
            t_4 = base.t[4];
            // il tells A02 how many rows the group held; two or more trigger a subtotal.
            base.il = base.il + 1;
        }

        /// <summary>
        /// Closes a group. With a single row, a subtotal would only repeat that row's figures, so
        /// one is printed only when il is above 1. For example, two rows with netto_pz 100.00 and
        /// 50.00 give a subtotal of 150.00.
        /// </summary>
        public void A02()
        {
            // break
            if (base.il > 1)
            {
                // The subtotal uses the group's own 13-column style: the remembered key in columns
                // 1-4, a blank netto_fz column, the label in column 6, five blanks, then s_pz and
                // s_mg in columns 12 and 13.
                this.DruP(base.p, t_1, t_2, t_3, t_4, "", "====================     razem ", "", "", "", "", "", s_pz, base.s_mg);
            }
            // The group sums and count are cleared here so that the next group's figures start
            // from zero; the r_ sums keep running.
            base.s_fz = 0m;
            s_pz = 0m;
            base.s_mg = 0m;
            base.il = 0;

            // Flipping b makes consecutive groups alternate p01, p11, p01, and so on, which works
            // only because Init gives both styles the same columns.
            base.b = !base.b;
            base.p = (base.b ? "p01" : "p11");

            base.LineMove(1, 2);
        }

        /// <summary>
        /// Declares the selection fields. The shared attributes set first go into each of the three
        /// WARS calls, which differ only in the field name (repeated three times) and the label.
        /// The names lp_fak, magazyn and typdo are outer columns of x, the level where A90 inserts
        /// WarSelekt. ComboRokMc and ComboRokMc2 are then called with true.
        /// </summary>
        public void A99()
        {
            // sekcja deklaracji pol selekcji
            base.choiceList = "";
            base.dropDownStyle = 0;                         // 0-dowolna wartosc 1-wyboru z listy oferowanej w atrybutach
            base.maskEdit = "";                             // maska edycyjna
            base.widocznosc = 3;                            // 0-nieedytowalne pole PIERWSZE, 1-nie widoczne pole ostatnie, 2nieedutowalne pole ukryte, 3-przekladane na drut

            base.varName = "rej";                   // nazwa zmiennej w bazie danych lub formularzu
            base.fieldName = "rej.rejestr";           // nazwa kolumny w bazie danych lub nazwa zmiennej w formularzu
            base.parName = "naz";                   // nazwa przekazywanego parametru
            base.maxLength = 100;                           // maksymalna ilosc znakow w ogole lub dla tekstu ilosc znakow w maskEdit m.in. "000,00" numLength=6, dotLength=2
            base.numLength = 10;                           // ilosc liczb przed kropka
            base.dotLength = 0;                            // ilosc liczb po kropce
            base.foreColor = "0;0;0";                       // kolor tekstu RGB
            base.backColor1 = "230;232;222";                // kolor tla 1 RGB
            base.backColor2 = "237;235;224";                // kolor tla 2 RGB
            base.gradientStyle = 0;                         // styl gradientu tla; 0-Vertical, 1-Horizontal, 2-BackwardDiagonal. 3-ForwardDiagonal
            base.oper = "";                                 // operator "0"-rowny "1"-mniejszy "2"-wiekszy "01"-rowny lub mniejszy "02"-rowny lub wiekszy 
            base.equal = "";                                // rownosc "t"-zmienna typu tekstowego "n"-zmienna typu numerycznego
            base.lessThen = "";                             // mniejszosc "t"-zmienna typu tekstowego "n"-zmienna typu numerycznego
            base.greaterThen = "";                          // wiekszosc "t"-zmienna typu tekstowego "n"-zmienna typu numerycznego

            // maxLength 100, numLength 10 and dotLength 0 apply equally to all three text boxes,
            // since every call passes the same base values.
            this.WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "lp_fak", "lp_fak", "lp_fak", base.widocznosc, "Lp faktury", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            this.WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "magazyn", "magazyn", "magazyn", base.widocznosc, "Magazyn", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            this.WARS("TextBox", base.maxLength, base.numLength, base.dotLength, base.choiceList, base.dropDownStyle, base.maskEdit, "typdo", "typdo", "typdo", base.widocznosc, "Typ dowodu", base.foreColor, base.backColor1, base.backColor2, base.gradientStyle, base.oper, base.equal, base.lessThen, base.greaterThen);
            this.ComboRokMc(true);
            this.ComboRokMc2(true);
        }

        /// <summary>
        /// Defines the row styles. The trailing index comments number the Rtf calls, and within
        /// each style they follow the column order of the values passed to DruP and DruY. The x
        /// styles have three columns each, and p21, p22, p01, p11 and p02 have 13 each, which is
        /// the count A91, A01, A02 and A00 pass. Amounts use the '##### ##0.00' pattern and numer
        /// uses '#####'.
        /// </summary>
        public override void Init()
        {
            base.Rtf("x00", "37X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);     // 0  -Blank dwa zestawy zakresów, po jednym dla kolumn i kumulacji
            base.Rtf("x00", "5X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);     // 1  -Blank
            base.Rtf("x00", "43X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);     // 2  -Blank	
            base.Rtf("x01", "37X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 3  -Nagl glowny
            base.Rtf("x01", "5X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 4  -Nagl glowny
            base.Rtf("x01", "43X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 5  -Nagl glowny	
            base.Rtf("x02", "37X", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);     // 6  -Nagl strony
            base.Rtf("x02", "5X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 7  -Nagl strony
            base.Rtf("x02", "43X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 8  -Nagl strony	
            base.Rtf("x03", "37X", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);     // 9  -Nagl strony powtorzony
            base.Rtf("x03", "5X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 10 -Nagl strony powtorzony
            base.Rtf("x03", "43X", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);     // 11 -Nagl strony powtorzony	
            base.Rtf("x04", "37X", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 12 -Blank	
            base.Rtf("x04", "5X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 13 -Blank	
            base.Rtf("x04", "43X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 14 -Blank	
            base.Rtf("p00", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 15 -Naglowek
            base.Rtf("p00", "2X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 16 -Naglowek
            base.Rtf("p00", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 17 -Naglowek
            base.Rtf("p00", "24X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 18 -Naglowek
            base.Rtf("p00", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 19 -Naglowek
            base.Rtf("p00", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 20 -Naglowek
            base.Rtf("p00", "2X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 21 -Naglowek
            base.Rtf("p00", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 22 -Naglowek
            base.Rtf("p00", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 23 -Naglowek
            base.Rtf("p00", "5X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 24 -Naglowek
            base.Rtf("p00", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 25 -Naglowek
            base.Rtf("p00", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 26 -Naglowek
            base.Rtf("p00", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 27 -Naglowek
            base.Rtf("p21", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 28 -Naglowek
            base.Rtf("p21", "2X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 29 -Naglowek
            base.Rtf("p21", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 30 -Naglowek
            base.Rtf("p21", "24X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 31 -Naglowek
            base.Rtf("p21", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 32 -Naglowek
            base.Rtf("p21", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 33 -Naglowek
            base.Rtf("p21", "2X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 34 -Naglowek
            base.Rtf("p21", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 35 -Naglowek
            base.Rtf("p21", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 36 -Naglowek
            base.Rtf("p21", "5X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 37 -Naglowek
            base.Rtf("p21", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 38 -Naglowek
            base.Rtf("p21", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 39 -Naglowek
            base.Rtf("p21", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 40 -Naglowek
            base.Rtf("p22", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 41 -Naglowek
            base.Rtf("p22", "2X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 42 -Naglowek
            base.Rtf("p22", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 43 -Naglowek
            base.Rtf("p22", "24X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 44 -Naglowek
            base.Rtf("p22", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 45 -Naglowek
            base.Rtf("p22", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 46 -Naglowek
            base.Rtf("p22", "2X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 47 -Naglowek
            base.Rtf("p22", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 48 -Naglowek
            base.Rtf("p22", "3X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 49 -Naglowek
            base.Rtf("p22", "5X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 50 -Naglowek
            base.Rtf("p22", "4X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 51 -Naglowek
            base.Rtf("p22", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 52 -Naglowek
            base.Rtf("p22", "9X", Fonts.Arial9, Alignment.left, true, KnownColor.Black, KnownColor.Black, KnownColor.White);       // 53 -Naglowek
            // Detail style for the first and every other group. Columns 1-13 follow the query
            // order, with amounts in 5, 12 and 13 and numer in 11.
            base.Rtf("p01", "4X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 54 -Szczegoly
            base.Rtf("p01", "2X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 55 -Szczegoly
            base.Rtf("p01", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 56 -Szczegoly
            base.Rtf("p01", "24Y", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 57 -Szczegoly
            base.Rtf("p01", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 58 -Szczegoly
            base.Rtf("p01", "4X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 59 -Szczegoly
            base.Rtf("p01", "2X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 60 -Szczegoly
            base.Rtf("p01", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 61 -Szczegoly
            base.Rtf("p01", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 62 -Szczegoly
            base.Rtf("p01", "5X", Fonts.Arial9, Alignment.right, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 63 -Szczegoly
            base.Rtf("p01", "#####", Fonts.Arial9, Alignment.center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 64 -Szczegoly
            base.Rtf("p01", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 65 -Szczegoly
            base.Rtf("p01", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.DarkSlateBlue, KnownColor.DarkSlateBlue, KnownColor.White);        // 66 -Szczegoly
            // p11 copies p01 column for column, using Maroon instead of DarkSlateBlue. A layout
            // change made to only one of them would misalign every second group.
            base.Rtf("p11", "4X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 67 -Szczegoly
            base.Rtf("p11", "2X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 68 -Szczegoly
            base.Rtf("p11", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 69 -Szczegoly
            base.Rtf("p11", "24Y", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 70 -Szczegoly
            base.Rtf("p11", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 71 -Szczegoly
            base.Rtf("p11", "4X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 72 -Szczegoly
            base.Rtf("p11", "2X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 73 -Szczegoly
            base.Rtf("p11", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 74 -Szczegoly
            base.Rtf("p11", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 75 -Szczegoly
            base.Rtf("p11", "5X", Fonts.Arial9, Alignment.right, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 76 -Szczegoly
            base.Rtf("p11", "#####", Fonts.Arial9, Alignment.center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 77 -Szczegoly
            base.Rtf("p11", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 78 -Szczegoly
            base.Rtf("p11", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Maroon, KnownColor.Maroon, KnownColor.White);        // 79 -Szczegoly
            base.Rtf("p05", "4X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 80 -Szczegoly smagazynl
            base.Rtf("p05", "2X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 81 -Szczegoly smagazynl
            base.Rtf("p05", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 82 -Szczegoly smagazynl
            base.Rtf("p05", "24Y", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 83 -Szczegoly smagazynl
            base.Rtf("p05", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 84 -Szczegoly smagazynl
            base.Rtf("p05", "4X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 85 -Szczegoly smagazynl
            base.Rtf("p05", "2X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 86 -Szczegoly smagazynl
            base.Rtf("p05", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 87 -Szczegoly smagazynl
            base.Rtf("p05", "3X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 88 -Szczegoly smagazynl
            base.Rtf("p05", "5X", Fonts.Arial9, Alignment.right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 89 -Szczegoly smagazynl
            base.Rtf("p05", "#####", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 90 -Szczegoly smagazynl
            base.Rtf("p05", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 91 -Szczegoly smagazynl
            base.Rtf("p05", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 92 -Szczegoly smagazynl
            // Grand-total style used by A00. Its last three columns carry numeric patterns, and
            // columns 12 and 13 receive r_pz and r_mg.
            base.Rtf("p02", "4X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 93 -Suma
            base.Rtf("p02", "2X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 94 -Suma
            base.Rtf("p02", "3X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 95 -Suma
            base.Rtf("p02", "24X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 96 -Suma
            base.Rtf("p02", "##### ##0.00", Fonts.Arial9, Alignment.center, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 97 -Suma
            base.Rtf("p02", "4X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 98 -Suma
            base.Rtf("p02", "2X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 99 -Suma
            base.Rtf("p02", "3X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 100 -Suma
            base.Rtf("p02", "3X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 101 -Suma
            base.Rtf("p02", "5X", Fonts.Arial9, Alignment.right, false, KnownColor.Black, KnownColor.Black, KnownColor.White);    // 102 -Suma
            base.Rtf("p02", "#####", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 103 -Suma
            base.Rtf("p02", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 104 -Suma
            base.Rtf("p02", "##### ##0.00", Fonts.Arial9, Alignment.center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);        // 105 -Suma	

            base.MarginesInit(1, 5, 5, 2);            // margines i odstep od dolu do gory oraz tla kolumny z lewej i prawej w zakladkach
            base.Orientacja(false);                 // false-orientacja pozioma, true-orientacja pionowa
            this.Skala(100, 100);                      // mozliwe uzycie skali czcionki oraz szerokości do 100% szerokości strony 

            base.SeparatorBeforeFirstColumn("x04", false);            // kreska pionowa przed pierwsza kolumna

            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu
            TopBorder("x01", 0, 3, 1, 4, KnownColor.Black);                     // kreska poziomowa u gory naglowka
            BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.Black);             // kreska poziomowa u dolu naglowka

            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu	
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu

            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu
            BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.Black);             // kreska poziomowa u dolu bez kreski skladowej

            FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu
            FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu

            FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu
            FormatRow("p11", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu

            FormatRow("p05", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu

            FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);             // format akapitu tekstu

            TopBorder("p21", 0, 13, 0, 2, KnownColor.Black);                    // kreska poziomowa u gory tekstu
            BottomBorder("p21", 0, 13, 0, 2, 0, KnownColor.Black);            // kreska poziomowa u dolu tekstu	
            TopBorder("p22", 0, 13, 0, 2, KnownColor.Black);                    // kreska poziomowa u gory tekstu
            BottomBorder("p22", 0, 13, 0, 2, 0, KnownColor.Black);            // kreska poziomowa u dolu tekstu		

            // p01 and p11 get identical rules, so switching styles between groups changes only the
            // colour and not the lines.
            TopBorder("p01", 0, 13, 0, 2, KnownColor.Black);                    // kreska poziomowa u gory tekstu
            BottomBorder("p01", 0, 13, 0, 2, 0, KnownColor.Black);              // kreska poziomowa u dolu tekstu	
            TopBorder("p11", 0, 13, 0, 2, KnownColor.Black);                    // kreska poziomowa u gory tekstu
            BottomBorder("p11", 0, 13, 0, 2, 0, KnownColor.Black);              // kreska poziomowa u dolu tekstu	

            TopBorder("p02", 0, 13, 2, 2, KnownColor.Black);                    // kreska poziomowa u gory tekstu
            BottomBorder("p02", 0, 13, 2, 2, 0, KnownColor.Black);              // kreska poziomowa u dolu tekstu	

            TopBorder("p05", 0, 13, 0, 2, KnownColor.Black);                    // kreska poziomowa u gory tekstu
            BottomBorder("p05", 0, 13, 0, 2, 0, KnownColor.Black);              // kreska poziomowa u dolu tekstu
        }
    }
}
