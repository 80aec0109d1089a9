/*
 * Prints one licence page for each matching invoice item from the sales invoices of a chosen
 * calendar year and month. A99 sets up the filter fields and the starting licence number `lp`. A00
 * loads the logo, runs the selection and sorts the rows into table "t". A01 prints one page from
 * the current row of `t` and then increments `lp`, so the pages are numbered one after another.
 * Init defines the four line styles, p00 to p03, that the DruP calls in A01 refer to by name.
 */
namespace QualaTro.Report.M1.MgSpKontr
{
  using System;
    using QualaTro.Algor;
    public class MGSPKONTR : ReportBase
    {
        /// <summary>
        /// Builds and opens the selection query for `rokKala`/`mcKala`, optionally narrowed by the
        /// user's condition in `WarSelekt`.
        /// </summary>
        public void A90()
        {



            // Rows come from invoice items, so an invoice with two matching items yields two rows
            // and two licence pages. Only items whose name matches the regex 'opłata' and whose
            // product index is one of the four listed are kept. Column positions matter to A01:
            // t[2] to t[8] are the client's name and address fields, coalesced to '', t[12] is the
            // description, blanked when it is '___', and t[13] is the system title.
            s1 = @"
                      select r.rejestr,s.nr_faktury,
                             k.nazwa1, coalesce(k.nazwa2,''), coalesce(k.nazwa3,''), coalesce(k.kod,''), coalesce(k.miejsce,''), coalesce(k.ulica,''), coalesce(k.nip,''),
                             k.nr_kontr, k.prefix ,dp.nazwa,
                             case when coalesce(k.opis,'')='___' then '' else coalesce(k.opis,'') end,
                             case when sl.indek='eden' then ' EDEN SQL '
                                  when sl.indek='fx' then ' FX '
                                  when sl.indek='fm' then ' Fakturowanie i magazyn FM '
                                  when sl.indek='fu' then ' Fakturowanie usług FU '
                                  else ''
                            end as tytul
                      from mg_sprzedaz s
                      join mg_rejestry r on r.id=s.id_mg_rejestry
                      join kontr_perso kp on kp.id=s.id_kontr_perso
                      join kontr k on k.id=kp.id_kontr
                      join mg_velsavik d on d.id_mg_sprzedaz=s.id
                      join mg_velsavik_pozycje dp on dp.id_mg_velsavik=d.id
                      join mg_slin sl on sl.id=dp.id_mg_slin
                      WHERE (s.rok_kal,s.mc_kal)=(:a_rok,:a_mc) and dp.nazwa~'opłata'
                             and case when sl.indek='eden' then true
                                      when sl.indek='fx' then true
                                      when sl.indek='fm' then true
                                      when sl.indek='fu' then true
                                      else false
                                 end
                      order by r.rejestr,s.nr_faktury
                  ";
            // An empty `WarSelekt` leaves the query unchanged.
            if (WarSelekt != "")
            {
                // Replace is case-sensitive, so only the single upper-case WHERE is touched, not
                // the lower-case `when`s. For example, "r.rejestr='A'" gives "WHERE r.rejestr='A'
                // AND  (s.rok_kal,s.mc_kal)=...". Every condition is joined by AND, so no grouping
                // is needed.
                s1 = s1.Replace("WHERE", "WHERE " + WarSelekt + "  " + "AND  ");
            }
            SqlSetCommand(s1);
            // These values bind the :a_rok and :a_mc placeholders in the year/month row
            // comparison.
            SqlAddParameter("a_rok", rokKala);
            SqlAddParameter("a_mc", mcKala);
            SqlOpenQuery();
        }
        /// <summary>
        /// Prepares the run. It loads the logo, executes the selection and puts the result into "t"
        /// with empty order and accumulation tables.
        /// </summary>
        public void A00()
        {
            TPath = GetPath(0);
            // Registers the PNG under the name "LogoEMF", which A01's Draw call uses to place it.
            EmfToSpoolStream(TPath + "LOGOIK.png", "LogoEMF");
            // Runs step 90 for this report.
            RunAlgor(raportShort, 90);
            // Both tables come from Tabl(0), so SqlSorti gets no sort or accumulation keys beyond
            // those it is given here.
            TOrder = Tabl(0);
            TKumul = Tabl(0);

            SqlSorti("t", TOrder, TKumul);
        }
        /// <summary>
        /// Prints one complete licence page for the current row of `t`. The page has the header,
        /// the licence number, the client block and the numbered terms, then the page is closed.
        /// </summary>
        public void A01()
        {
            // Draws the logo first, then moves the line position down so the text starts below it.
            Draw("EMF", 20, 15, 50, 12, "LogoEMF");
            LineMove(15, 1);

            DruP("p01","","","");
            DruP("p01","","","");
            DruP("p01","LICENCJODAWCA  ", "Telbetix s.c.","_   Nowe Miasto dn, 2.01.2016 r.");
            DruP("p01","","A.Nowak  B.Nowak","");
            DruP("p01","","00-000 Nowe Miasto","");
            DruP("p01","","ul. Przykładowa 1/1","");
            DruP("p01","","Nip  000 00 00 000","");
            DruP("p01","","","");
            DruP("p01","","","");

            // Uses the running counter `lp`, which starts at the value entered in A99. For
            // example, starting at 5, the third page prints "5 + 2", that is 7.
            DruP("p02","","LICENCJA  nr  " + lp.ToString()+ " / 2016","");
            DruP("p02","","","");
            // t[13] is the system title from the SQL CASE. It is padded with spaces and is '' when
            // no branch matched, although the WHERE clause already limits rows to the four
            // matching indexes.
            DruP("p01",
                 "_    na używanie Systemu "+ t[13] + "  w roku obrachunkowym 2016.",
                 "",
                 "");
            DruP("p01","","","");
            DruP("p01","","","");
            DruP("p01","","","");
            // t[2] is the client's first name line.
            DruP("p01","LICENCJOBIORCA  ",t[2],"");
            // The second and third name lines come coalesced to '', so an empty one is skipped
            // instead of printing a blank line.
            if (! IsEmpty(t[3]))
            {
                DruP("p01","",t[3],"");
            }
            if (! IsEmpty(t[4]))
            {
                DruP("p01","",t[4],"");
            }
            // These calls pass fewer columns than the three defined for p01. They print the
            // postcode with the town (t[5], t[6]), then the street (t[7]) and the tax number
            // (t[8]).
            DruP("p01","",t[5] +" "+ t[6]);
            DruP("p01","",t[7]);
            DruP("p01","","Nip  "+t[8]);
            DruP("p01","","","");
            DruP("p01","","","");

            DruP("p03",
                 "1.  Licencjodawca udziela Licencjobiorcy prawa do używania wyżej wymienionego programu");
            DruP("p03",
                "_  dla własnych potrzeb, bez prawa do powielania, modyfikacji programu wykonawczego");
            DruP("p03",
                "_  i definicji systemu, rozpowszechniania, najmu i dzierżawy.");
            DruP("p03",
                "2. Licencjobiorca zobowiązuje się do przestrzegania praw autorskich Licencjodawcy.");
            DruP("p03",
                "3. Licencjobiorca ma prawo do sporządzania i przechowywania zapasowych kopii oprogramowania.");
            DruP("p03",
                "4. Licencjobiorca ma prawo do telefonicznych konsultacji, uzyskania odpłatnej pomocy");
            DruP("p03",
                "_  serwisowej, aktualizacji wersji , zwiększenia liczby stanowisk, na bazie zawartej umowy");
            DruP("p03",
                "_  dotyczącej eksploatacji oprogramowania księgowego.");
            DruP("p03",
                "5. Po wygaśnięciu umowy  " + t[12] + "  Licencjobiorca zachowuje prawo do");
            DruP("p03",
                "_  A/ pełnej eksploatacji oprogramowania księgowego do końca roku obrachunkowego");
            DruP("p03",
                "_    określonego w aktualnej licencji.");
            DruP("p03",
                "_  B/ użytkowania oprogramowania księgowego wyłącznie do przeglądania i wydruku");
            DruP("p03",
                "_    danych archiwalnych także po upływie roku obrachunkowego określonego w licencji.");
            DruP("p03",
                "6. W przypadku zaniechania przez Licencjodawcę działalności Licencjobiorca zachowuje ");
            DruP("p03",
                "_  prawo do eksploatacji oprogramowania księgowego po upływie roku obrachunkowego ");
            DruP("p03",
                "_      określonego w ostatniej licencji.");
            DruP("p03","");
            DruP("p03","");
            DruP("p03","");
            DruP("p03","");
            DruP("p03","");
            DruP("p03","");
            DruP("p03","");
            DruP("p01","","","...........................................");
            DruP("p01","","","LICENCJODAWCA");
            // Ends the page so that each row gets its own page. The counter moves on only after
            // printing, so the next row gets the next number.
            NowaStrona();
            lp = (lp + 1);
        }
        /// <summary>
        /// Defines the input fields shown before the run. The shared style variables are set once
        /// and reused by each WARS call.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Default for the first licence number. The user can overwrite it through the "Lp"
            // field below.
            lp = 1;



            // Field "lp" takes `lp` as its value. It has no column or parameter name, unlike the
            // filter fields.
            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "lp", "", "", 1, "Lp", foreColor, backColor1, backColor2, gradientStyle, "", lp, lessThen, greaterThen);

            // The rejestr and nr_faktury fields name SQL columns, and their conditions end up in
            // `WarSelekt` for A90.
            WARS("TextBox", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "rejestr", "rejestr", "rejestr", 1, "Rejestr faktur", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);

            WARS("Currency", maxLength, numLength, dotLength, choiceList, dropDownStyle, maskEdit, "nr_faktury", "nr_faktury", "nr_faktury", 1, "Numer faktury", foreColor, backColor1, backColor2, gradientStyle, "", equal, lessThen, greaterThen);
            // Adds the year/month selector that supplies `rokKala` and `mcKala` to A90.
            ComboRokMc(true);
        }
        /// <summary>
        /// Declares the line styles before printing. Each Rtf call adds one column to a style, with
        /// its width given as a string such as "13X".
        /// </summary>
        public override void Init()
        {
            // p00, p01 and p02 each get three columns of 13, 18 and 10. This matches the three
            // text arguments in most p01 calls.
            Rtf("p00", "13X", Fonts.TimesNewRoman12, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "18X", Fonts.TimesNewRoman12, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p00", "10X", Fonts.TimesNewRoman12, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p01", "13X", Fonts.TimesNewRoman12Bold, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "18X", Fonts.TimesNewRoman12Bold, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "10X", Fonts.TimesNewRoman12, Alignment.Left, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);

            Rtf("p02","13X",Fonts.TimesNewRoman12,Alignment.Left,false,System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
            // The second p02 column is 16-point bold, which is where A01 prints the licence number
            // heading.
            Rtf("p02","13X",Fonts.TimesNewRoman16Bold,Alignment.Left,false,System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
            Rtf("p02","10X",Fonts.TimesNewRoman12,Alignment.Left,false,System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);

            // p03 is a single wide column, used for the one-argument calls that print the numbered
            // terms.
            Rtf("p03","46X",Fonts.TimesNewRoman12,Alignment.Left,false,System.Drawing.KnownColor.Black,
                System.Drawing.KnownColor.Black,System.Drawing.KnownColor.White);
                this.Rozmiar(0,0);
                MarginesInit(12,5,5,2);
                Orientacja(false);
                this.Skala(100,100);
                // Turns off the separator before the first column for all four styles.
                SeparatorBeforeFirstColumn("p00", false);
                SeparatorBeforeFirstColumn("p01", false);
                SeparatorBeforeFirstColumn("p02", false);
                SeparatorBeforeFirstColumn("p03", false);
        }
    }
}
