/*
 * Builds and prints a report, for one year and month, of accounting documents set against a
 * control account. A99 defines the selection form. A00 drives the run: it calls RunAlgor and
 * Header with 90 and 91, the numbers of the query method A90 and the header method A91, then walks
 * the sorted rows. During the walk, A01 prints each posting line and A02 closes each document by
 * switching the row colour and adding that document's amounts to the totals that A00 prints last.
 * The query joins five document sources into one row set with one row per posting line; each row
 * carries the document's signed posting sum and, for cash and bank items, the signed header
 * amount.
 */
using System.Drawing;
using System.Linq;
using QualaTro.Report.F1;
using QualaTro.Report.F1.KsKontoWalid;
using QualaTro.Algor;
// ReSharper disable InconsistentNaming
// ReSharper disable UnusedVariable

namespace QualaTro.Report.F1.KsKontoWalid
{
    /// <summary>
    /// The undeclared names used below, such as s, s2, p, b, t1 and the selection values, come from
    /// ReportBase; this class adds only the four amount fields that A00, A01 and A02 share.
    /// </summary>
    public class KONTODOWOD : ReportBase
    {
        /// <summary>
        /// Header amount (kw_gdow) of the row A01 printed most recently, kept so A02 can add it
        /// once per document.
        /// </summary>
        private dynamic kw_g;
        /// <summary>
        /// Posting sum (kw) of the row A01 printed most recently, kept so A02 can add it once per
        /// document.
        /// </summary>
        private dynamic kw_k;
        /// <summary>
        /// Running total of kw_gdow over all printed documents, shown in the last column of the p02
        /// totals row; typed dynamic and set to 0m in A00, so it sums as decimal at run time.
        /// </summary>
        private dynamic rkw_g;
        /// <summary>
        /// Running total of kw over all printed documents, shown under the control-account column
        /// of the p02 totals row.
        /// </summary>
        private dynamic rkw_k;

        /// <summary>
        /// Builds the query text from a template with two kinds of insertion points, then opens it
        /// with the year, month and, when needed, account parameters.
        /// </summary>
        public void A90()
        {
            // Five union branches, tagged D, S, Z, K and B in gsd, each read one document table.
            // Each branch first groups the period's ks_dekret lines by document id into kw,
            // counting opera 1 and 4 as plus and any other opera as minus. It then joins back to
            // the ks_dekret lines of those documents on the id alone, so every output row of a
            // document carries the same kw. Example: lines of 100 with opera 1 and 30 with opera 2
            // give kw 70 on both rows. Only K and B fill kw_gdow, with the header kwota kept
            // positive for sd KP or BP and negated otherwise.
            s2 = @"
            select gsd, rap, nr_rap, pozrap, sd, ndowo, nr_dowodu, d_dowodu, opis,
                   koszty, lporz, konto, opera, kwota, coalesce(kw,0.00) as kw, coalesce(kw_gdow,0.00) as kw_gdow, sort
            from (
            select 'D' as gsd, '' as rap, 0 as nr_rap, 0 as pozrap,sd.sd,velsavik.ndowo,velsavik.nr_dowodu,velsavik.d_dowodu,velsavik.opis,
                   velsavik.koszty,dek.lporz,dek.konto,dek.opera,dek.kwota,gr_velsavik.kw,0.00 as kw_gdow,
                   rpad(''::text,3,'0')||lpad(''::text,6,'0')||lpad(''::text,6,'0')||rpad(sd.sd,3,'0')||lpad(velsavik.ndowo::text,6,'0') as sort
            from (
                   select id_ks_velsavik,sum(case when opera=1 or opera=4 then kwota else -kwota end) as kw
                   from ks_dekret
                   WHERE id_ks_velsavik is not null and (rok,mc)=(:roka,:mca)
                   group by id_ks_velsavik
                 ) gr_velsavik
            left join ks_dekret dek on dek.id_ks_velsavik=gr_velsavik.id_ks_velsavik
            left join ks_velsavik    velsavik on velsavik.id=gr_velsavik.id_ks_velsavik
            left join sl_sd      sd on sd.id=velsavik.id_sl_sd
            union all
            select 'S' as gsd, '' as rap, 0 as nr_rap,0 as pozrap, sd.sd,velsavik.ndowo,velsavik.nr_dowodu,velsavik.d_dowodu,velsavik.opis,
                   velsavik.koszty,dek.lporz,dek.konto,dek.opera,dek.kwota,gr_velsavik.kw, 0.00 as kw_gdow,
                   rpad(''::text,3,'0')||lpad(''::text,6,'0')||lpad(''::text,6,'0')||rpad(sd.sd,3,'0')||lpad(velsavik.ndowo::text,6,'0') as sort
            from (
                   select id_mg_sprzedaz,sum(case when opera=1 or opera=4 then kwota else -kwota end) as kw
                   from ks_dekret
                   WHERE id_mg_sprzedaz is not null and (rok,mc)=(:roka,:mca)
                   group by id_mg_sprzedaz
                 ) gr_velsavik
            left join ks_dekret   dek on dek.id_mg_sprzedaz=gr_velsavik.id_mg_sprzedaz
            left join mg_sprzedaz velsavik on velsavik.id=gr_velsavik.id_mg_sprzedaz
            left join sl_sd        sd on sd.id=velsavik.id_sl_sd
            union all
            select 'Z' as gsd, '' as rap, 0 as nr_rap,0 as pozrap, sd.sd,velsavik.ndowo,velsavik.nr_dowodu,velsavik.d_dowodu,velsavik.opis,
                   velsavik.koszty,dek.lporz,dek.konto,dek.opera,dek.kwota, gr_velsavik.kw,0.00 as kw_gdow,
                   rpad(''::text,3,'0')||lpad(''::text,6,'0')||lpad(''::text,6,'0')||rpad(sd.sd,3,'0')||lpad(velsavik.ndowo::text,6,'0') as sort
            from (
                   select id_ks_faz,sum(case when opera=1 or opera=4 then kwota else -kwota end) as kw
                   from ks_dekret
                   WHERE id_ks_faz is not null and (rok,mc)=(:roka,:mca)
                   group by id_ks_faz
                 ) gr_velsavik
            left join ks_dekret   dek on dek.id_ks_faz=gr_velsavik.id_ks_faz
            left join ks_faz velsavik on velsavik.id=gr_velsavik.id_ks_faz
            left join sl_sd        sd on sd.id=velsavik.id_sl_sd
            union all
            select 'K' as gsd, sk.kods as rap, kd.nr_rap as nr_rap,velsavik.pozrap, sd.sd,velsavik.ndowo,velsavik.nr_dowodu,velsavik.d_dowodu,velsavik.opis,
                    velsavik.koszty,dek.lporz,dek.konto,dek.opera,dek.kwota,gr_velsavik.kw, case when sd.sd='KP' then velsavik.kwota else -velsavik.kwota end as kw_gdow,
                   rpad(sk.kods,3,'0')||lpad(kd.nr_rap::text,6,'0')||lpad(velsavik.pozrap::text,6,'0')||rpad(sd.sd,3,'0')||lpad(velsavik.ndowo::text,6,'0') as sort
            from (
                   select id_ks_kasa_poz,sum(case when opera=1 or opera=4 then kwota else -kwota end) as kw
                   from ks_dekret
                   WHERE id_ks_kasa_poz is not null and (rok,mc)=(:roka,:mca)
                   group by id_ks_kasa_poz
                 ) gr_velsavik
            left join ks_dekret   dek on dek.id_ks_kasa_poz=gr_velsavik.id_ks_kasa_poz
            left join ks_kasa_poz velsavik on velsavik.id=gr_velsavik.id_ks_kasa_poz
            left join ks_kasa      kd on  kd.id=velsavik.id_ks_kasa
            left join sl_kasa      sk on  sk.id=kd.id_sl_kasa
            left join sl_sd        sd on sd.id=velsavik.id_sl_sd
            union all
            select 'B' as gsd, sk.kods as rap, kd.nr_rap as nr_rap,velsavik.pozrap, sd.sd,velsavik.ndowo,velsavik.nr_dowodu,velsavik.d_dowodu,velsavik.opis,
                    velsavik.koszty,dek.lporz,dek.konto,dek.opera,dek.kwota,gr_velsavik.kw,case when sd.sd='BP' then velsavik.kwota else -velsavik.kwota end as kw_gdow,
                   rpad(sk.kods,3,'0')||lpad(kd.nr_rap::text,6,'0')||lpad(velsavik.pozrap::text,6,'0')||rpad(sd.sd,3,'0')||lpad(velsavik.ndowo::text,6,'0') as sort
            from (
                   select id_ks_bank_poz,sum(case when opera=1 or opera=4 then kwota else -kwota end) as kw
                   from ks_dekret
                   WHERE id_ks_bank_poz is not null and (rok,mc)=(:roka,:mca)
                   group by id_ks_bank_poz
                 ) gr_velsavik
            left join ks_dekret   dek on dek.id_ks_bank_poz=gr_velsavik.id_ks_bank_poz
            left join ks_bank_poz velsavik on velsavik.id=gr_velsavik.id_ks_bank_poz
            left join ks_bank      kd on  kd.id=velsavik.id_ks_bank
            left join sl_bank      sk on  sk.id=kd.id_sl_bank
            left join sl_sd        sd on sd.id=velsavik.id_sl_sd
            ) x
            Where  sel_where
            order by gsd,sort,lporz
                  ";

            // Splits the user's selection: criteria on konto go to WarSelekt1, and those on rap,
            // sd and koszty go to WarSelekt2; these are the names under which the A99 form
            // registers its fields.
            WarSelekt1 = SubWarSelekt(WarSelekt, @"konto");
            WarSelekt2 = SubWarSelekt(WarSelekt, @"rap,sd,koszty");

            // Inserts the konto criteria into the inner grouping clauses, which are spelled WHERE
            // in capitals, ahead of the id and period tests; the trailing AND joins them to those
            // tests. Because of this, the criteria narrow which postings are summed into kw. With
            // no konto criteria, the text stays as written.
            if (WarSelekt1 != "") s2 = Replace(s2, "WHERE", ("WHERE " + WarSelekt1) + @" AND ");

            // Picks the condition that replaces the sel_where placeholder from the two checkboxes;
            // each of the four branches writes a complete condition, so the placeholder text is
            // always replaced before SqlSetCommand.
            if (ToBool(b_konto) && ToBool(b_kwota))
            {
                // With both boxes set, the filter keeps rows on accounts starting with the entered
                // text, and only cash and bank rows whose posting sum differs from the header
                // amount. The ~ operator is a PostgreSQL regular-expression match and the leading
                // ^ anchors it, so konto 20 matches 201 and 2015 but not 120.
                s = " konto ~ ('^' || :konto) and (gsd='K' or gsd='B') and kw<>kw_gdow ";
                s2 = Replace(s2, "sel_where", s);
            }
            else
            {
                if (ToBool(b_konto))
                {
                    // Prefix match only, as above; every document source stays in, and the amounts
                    // are not compared.
                    s = " konto ~ ('^' || :konto) ";
                    s2 = Replace(s2, "sel_where", s);
                }
                else
                {
                    if (ToBool(b_kwota))
                    {
                        // Mismatch check only. D, S and Z rows have kw_gdow 0.00, so the gsd test
                        // drops them rather than comparing them. Example: a cash item of 50 with
                        // sd other than KP gets kw_gdow -50. If its postings sum to -50, none of
                        // its lines print; if they sum to -40, all of its lines print.
                        s = " (gsd='K' or gsd='B') and kw<>kw_gdow " ;
                        s2 = Replace(s2, "sel_where", s);
                    }
                    else
                    {
                        // With neither box set, true keeps the outer Where clause well formed
                        // while filtering nothing.
                        s = " true " ;
                        s2 = Replace(s2, "sel_where", s);
                    }
                }
            }

            // Adds the rap, sd and koszty criteria to the outer clause, spelled Where, which
            // filters the combined rows after kw has been formed, so these criteria drop rows
            // without changing any document's sum.
            if (WarSelekt2 != "") s2 = Replace(s2, "Where", ("Where " + WarSelekt2) + @" AND ");
            // The text is final here; parameters must be added after SqlSetCommand and before
            // SqlOpenQuery.
            SqlSetCommand(s2);

            // Both period parameters are used in all five grouping subqueries.
            SqlAddParameter("roka", this.roka);
            SqlAddParameter("mca", this.mca);
            // :konto appears only in the conditions chosen when b_konto is set, so the parameter
            // is added under the same test.
            if (ToBool(b_konto)) SqlAddParameter("konto", this.konto);
            SqlOpenQuery();
        }

        /// <summary>
        /// Prepares the page header: sets the report flags, the title and a subtitle with the
        /// month, runs the NAGLOWEK0 header step, then prints the two column-label lines.
        /// </summary>
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Raport dowodów z kontem kontrolnym";
            raport_selekcja = true;
            // The subtitle month is built from mcKala and rokKala; the second subtitle line is
            // left empty.
            raport_nazwa_rm1 = "m-c " + MiesiacRok(mcKala, rokKala);
            raport_nazwa_rm2 = "";
            RunAlgor(@"NAGLOWEK0",0);
            // Sixteen labels, one per p21 column in Init, in the order of the first sixteen query
            // columns, gsd through kw_gdow.
            DruP("p21",
                 "G", "Sym.", "Nr", "Poz.", "Sym.", "Numer", "Nr", "Data", "Opis", "K", "Lp",
                 "Konto", "O", "Kwota  ", "Kwota", "Kwota"
                );
            // Second label line. The fifteenth cell prints the entered control account above the
            // kw column, while dekretu and główki complete the labels of the kwota and kw_gdow
            // columns.
            DruP("p22", "", "", "raportu", "", "    ", "dowodu", "dowodu", "dowodu", "", "", "", "", "", "dekretu",
                 konto, "główki");
        }

        /// <summary>
        /// Runs the report only when a control account was entered, even with b_konto clear,
        /// because that value also labels the kw column in A91; otherwise it shows a message and
        /// prints nothing.
        /// </summary>
        public void A00()
        {
            if (Length(konto) > 0)
            {
                // The query step runs before the header step, and selekcja is true only while the
                // header is built.
                RunAlgor(raportShort,90);
                selekcja = true;
                Header(raportShort,91);
                selekcja = false;

                // Groups by the first 25 characters of the key, which are gsd (1) plus sort (24 =
                // 3+6+6+3+6). sort is rap right-padded with 0 to 3, nr_rap and pozrap left-padded
                // to 6, sd right-padded to 3 and ndowo left-padded to 6. Example: rap K1, nr_rap
                // 7, pozrap 3, sd KP and ndowo 12 give K10000007000003KP0000012. D, S and Z
                // branches pad empty text, so their keys start with fifteen zeros before sd and
                // ndowo.
                TKumul=Tabl(25);
                // Indexes 0, 16 and 10 are gsd, sort and lporz in the select list, the same order
                // as the query's order by, so lines stay in posting order within each document.
                TOrder=Tabl(0,16,10);

                // The first document prints in p01; A02 flips b after each document, so documents
                // alternate between p01 and p11.
                b=true;
                p=@"p01";
                // Resets the per-row values and totals to decimal zero before the walk, so a
                // repeated run does not carry sums over from the previous one.
                kw_k=0m;
                rkw_k=0m;
                kw_g=0m;
                rkw_g=0m;
                // This calls A01 for each row, and A02 as the document (the first 25 characters of the
                // key) changes and after the last row, so A02 adds the values that A01 stored for the
                // last line of the document just printed.
                SqlSorti("t1",TOrder,TKumul);
                // Totals row: Razem falls under the kwota column and the two sums fall under kw
                // and kw_gdow. It runs after SqlSorti, so the final A02 call has already added the
                // last document.
                DruP("p02", "", "", "", "", "", "", "", "", "", "", "", "", "", "Razem", rkw_k, rkw_g);
            }
            else
            {
                // Message and return without opening the query or printing the header.
                ShowM("Brak konta kontrolnego","Raport",0,0);
                return;
            }
        }

        /// <summary>
        /// Prints the current row in the style A02 last chose and keeps its two document amounts.
        /// All lines of one document carry the same kw and kw_gdow, so the values left by its last
        /// line are enough for A02.
        /// </summary>
        public void A01()
        {
            DruT(p, t1);
            // Index 14 is kw and index 15 is kw_gdow in the select list.
            kw_k = t1[14];
            kw_g = t1[15];
        }

        /// <summary>
        /// Switches the style for the next row and adds the row just printed to the totals. kw is
        /// per document and repeats on each entry line; A02 runs once per document, so it is
        /// added once.
        /// </summary>
        public void A02()
        {
            // Toggles b before choosing p, so the next document gets the other style.
            b=!b;
            // In Init, p01 and p11 differ only in colour, black versus brown, so the alternation
            // changes colour and not layout.
            p=(b ? "p01":"p11");

            // Example: a document with three posting lines and kw 70 adds 70 to rkw_k, not 210.
            rkw_k=rkw_k+kw_k;
            rkw_g=rkw_g+kw_g;
        }

        /// <summary>
        /// Defines the selection form with three text boxes, three checkboxes and a year-month
        /// choice.
        /// </summary>
        public void A99()
        {
            // These settings are passed unchanged to every WARS call below, except that the
            // checkboxes pass 3 in place of dropDownStyle.
            choiceList="";
            dropDownStyle=0;
            maskEdit="";
            widocznosc=3;
            varName="kon";
            fieldName="aa.konto";
            parName="kkk";
            maxLength=100;
            numLength=10;
            dotLength=0;
            foreColor="0;0;0";
            backColor1="230;232;222";
            backColor2="237;235;224";
            gradientStyle=0;

            oper="";
            equal="";
            lessThen="";
            greaterThen="";

            // Registered under the name konto, which SubWarSelekt in A90 routes into WarSelekt1
            // and therefore into the grouping subqueries.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
                 "konto","konto","konto",1,"Konto kontrolne",
                 foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            // rap, sd and koszty are the names A90 routes into WarSelekt2 and therefore into the
            // outer filter.
            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
                 "rap","rap","rap",1,"Symbol raportu",
                 foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
                 "sd","sd","sd",1,"Symbol dowodu",
                 foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,
                 "koszty","koszty","koszty",1,"Kontrola kosztów dowodu ",
                 foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            // A90 reads b_konto with ToBool to decide whether to add the prefix condition and the
            // :konto parameter.
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,
                 "b_konto","b_konto","b_konto",1,"Drukować tylko podane konto",
                 foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

            // A90 reads b_kwota with ToBool to limit rows to cash and bank documents whose posting
            // sum differs from the header amount.
            WARS("CheckBox",maxLength,numLength,dotLength,choiceList,3,maskEdit,
                    "b_kwota","b_kwota","b_kwota",1,"Drukować niezgodne dokumenty raportów",
                    foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            ComboRokMc(true);
        }

        /// <summary>
        /// Declares the column formats of every row style by name, then the margins, scale, row
        /// spacing and borders that DruP and DruT print with.
        /// </summary>
        public override void Init() 
        { 
            // x00 to x04 each declare three columns of 37X, 5X and 43X, differing in alignment and
            // in the true or false flag.
            Rtf(@"x00", @"37X", Fonts.Tahoma10, 
                 Alignment.Left, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x00", @"5X", Fonts.Tahoma10, 
                 Alignment.Left, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x00", @"43X", Fonts.Tahoma10, 
                 Alignment.Left, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x01", @"37X", Fonts.Tahoma10, 
                 Alignment.Center, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x01", @"5X", Fonts.Tahoma10, 
                 Alignment.Center, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x01", @"43X", Fonts.Tahoma10, 
                 Alignment.Center, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x02", @"37X", Fonts.Tahoma10, 
                 Alignment.Right, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x02", @"5X", Fonts.Tahoma10, 
                 Alignment.Center, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x02", @"43X", Fonts.Tahoma10, 
                 Alignment.Left, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x03", @"37X", Fonts.Tahoma10, 
                 Alignment.Right, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x03", @"5X", Fonts.Tahoma10, 
                 Alignment.Center, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x03", @"43X", Fonts.Tahoma10, 
                 Alignment.Right, 
                 true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x04", @"37X", Fonts.Tahoma10, 
                 Alignment.Right, 
                 false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x04", @"5X", Fonts.Tahoma10, 
                 Alignment.Left, 
                 false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            Rtf(@"x04", @"43X", Fonts.Tahoma10, 
                 Alignment.Left, 
                 false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White); 
 
            // Each p style declares sixteen columns in the order of the first sixteen query
            // columns. Adding a printed column means adding an entry to each of p00, p21, p22,
            // p01, p11 and p02, plus a value to each DruP call.
            Rtf(@"p00",@"1X", Fonts.Arial8,  
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White);

            Rtf(@"p00",@"3X", Fonts.Arial8,  
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"3X", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"3X", Fonts.Arial8,  
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"3X", Fonts.Arial8,  
                 Alignment.Center, 
                 false,KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"4X", Fonts.Arial8,  
                 Alignment.Left,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"10X", Fonts.Arial8,  
                 Alignment.Left,  
                 false, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"8X", Fonts.Arial8,  
                 Alignment.Left, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"10X", Fonts.Arial8,  
                 Alignment.Left,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"1X", Fonts.Arial8,  
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White);

            Rtf(@"p00",@"3X", Fonts.Arial8,  
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"13X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"2X", Fonts.Arial8,  
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"10X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White);

            Rtf(@"p00",@"9X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p00",@"8X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            // p21 and p22 are the two label lines that A91 prints.
            Rtf(@"p21",@"1X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"3X", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"4X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"11X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"8X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"10X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"1X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"13X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"2X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"10X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"9X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p21",@"8X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"1X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 false, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"3X", Fonts.Arial8, 
                 Alignment.Left, 
                 false, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 false, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"4X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"10X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"8X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"10X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"1X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"13X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"2X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"10X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"9X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p22",@"8X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            // The data style lists a date mask for d_dowodu, numeric masks for nr_rap, pozrap and
            // ndowo, and two-decimal masks for kwota, kw and kw_gdow.
            Rtf(@"p01",@"1Z", Fonts.Arial8, 
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"####", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"####", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"#####", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"14Z", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"Ayyyy.MM.dd", Fonts.Arial8, 
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"14Z", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"L", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"13X", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"2X", Fonts.Arial8, 
                 Alignment.Center, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"#########0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"########0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            Rtf(@"p01",@"#######0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Black,KnownColor.Black,KnownColor.White); 
 
            // p11 repeats p01 with Brown in place of Black.
            Rtf(@"p11",@"1Z", Fonts.Arial8, 
                 Alignment.Center, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"####", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"####", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"#####", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"14Z", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"Ayyyy.MM.dd", Fonts.Arial8, 
                 Alignment.Center, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"14Z", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"L", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"13X", Fonts.Arial8, 
                 Alignment.Left,  
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"2X", Fonts.Arial8, 
                 Alignment.Center, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"#########0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"########0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            Rtf(@"p11",@"#######0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.Brown,KnownColor.Brown,KnownColor.White); 
 
            // p02 is the totals row printed at the end of A00.
            Rtf(@"p02",@"1Z", Fonts.Arial8, 
                 Alignment.Center, 
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"####", Fonts.Arial8, 
                 Alignment.Right, 
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"####", Fonts.Arial8, 
                 Alignment.Right, 
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"#####", Fonts.Arial8, 
                 Alignment.Right, 
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"14Z", Fonts.Arial8, 
                 Alignment.Left,  
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"Ayyyy.MM.dd", Fonts.Arial8, 
                 Alignment.Center, 
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"14Z", Fonts.Arial8, 
                 Alignment.Left,  
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"1X", Fonts.Arial8, 
                 Alignment.Right, 
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"3X", Fonts.Arial8, 
                 Alignment.Center,  
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"13X", Fonts.Arial8, 
                 Alignment.Left,  
                 false, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"2X", Fonts.Arial8, 
                 Alignment.Center, 
                 true, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"#########0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"########0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 
 
            Rtf(@"p02",@"#######0.00", Fonts.Arial8, 
                 Alignment.Right, 
                 true, KnownColor.DarkBlue,KnownColor.DarkBlue,KnownColor.White); 

            MarginesInit(0,5,5,2); 
            Skala(100,100); 
 
            SeparatorBeforeFirstColumn("x04",false);

            FormatRow("x01",4,0,5,4,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            TopBorder("x01",0,3,1,4,KnownColor.DarkSlateGray);
            BottomBorder("x01",0,3,1,2,0,KnownColor.DarkSlateGray);

            FormatRow("x02",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            FormatRow("x03",0,0,5,0,0,Fonts.CourierNew10,KnownColor.DarkSlateGray);

            FormatRow("x04",1,0,5,0,2,Fonts.CourierNew10,KnownColor.DarkSlateGray);
            BottomBorder("x04",0,3,1,2,0,KnownColor.DarkSlateGray);

            SeparatorBeforeFirstColumn("p02",false);

            FormatRow("p21",2,0,3,3,0,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p22",1,0,3,0,3,Fonts.CourierNew12,KnownColor.Black);
            // p01 and p11 get identical row settings, so switching styles between documents keeps
            // the spacing.
            FormatRow("p01",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p11",1,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
            FormatRow("p02",4,0,3,3,3,Fonts.CourierNew12,KnownColor.Black);
 
            TopBorder("p21",0,16,2,3,KnownColor.Black);
            BottomBorder("p22",0,16,2,3,0,KnownColor.Black);
 
            TopBorder("p01",0,16,0,3,KnownColor.Black);
            BottomBorder("p01",0,16,1,3,15,KnownColor.Black);
 
            TopBorder("p11",0,16,0,3,KnownColor.Black);
            BottomBorder("p11",0,16,1,3,15,KnownColor.Black);
 
            TopBorder("p02",0,16,2,3,KnownColor.Black);
            // Where the other rows pass 0, p02 passes 13, which is the index of kwota, the first
            // of the three amount columns.
            BottomBorder("p02",13,16,2,3,0,KnownColor.Black);
        }
    }
}
