/*
 * Builds a yearly staff-turnover report that prints one table row per month with headcount and
 * terminated-contract counts. A99 fills the report's parameter fields and the year/month combo,
 * A00 drives the run, A90 loads company data, A91 draws the page heading, and Init defines the row
 * styles those calls print with. A00 first calls RunAlgor and Header with the numbers 90 and 91
 * and then loops over months 1 to 12. Each pass runs two SQL queries and prints the result with
 * DruP under the "p03" style. The selekcja flag is shared between A00 and A91.
 */
using System;
using Eden = QualaTro.Algor;
using String = System.String;
using Boolean = System.Boolean;
using Int32 = System.Int32;
using Int64 = System.Int64;
using Single = System.Single;
using Double = System.Double;
using Alignment=QualaTro.Algor.Alignment;
using System.Drawing;


namespace QualaTro.Algor.Koszty.Selveto
{
    /// <summary>
    /// Report class whose behaviour comes from the inherited ReportBase members it sets and calls;
    /// it declares no fields of its own.
    /// </summary>
    public class KEFZWOLNIENI : ReportBase
    {
        /// <summary>
        /// Sets the inherited parameter-control fields in one block and then calls
        /// ComboRokMc(true); A00 later reads the year from rokKala.
        /// </summary>
        public void A99()
        {
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";
            widocznosc = 3;
            // The names "sli", "indek" and "kkk" are assigned as they stand; nothing in this class
            // reads them back.
            varName = "sli";
            fieldName = "indek";
            parName = "kkk";
            maxLength = 100;
            numLength = 10;
            dotLength = 0;
            // Colours are given as "R;G;B" strings, so this is black text on two light background
            // shades.
            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;
            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            // Runs last, after every field above has been assigned.
            ComboRokMc(true);
        }

        /// <summary>
        /// Loads company data into the inherited TFirma field using query slot 0, which is separate
        /// from slots 1 and 2 used in the month loop.
        /// </summary>
        public void A90()
        {
            // The SELECT has no parameters, so no SqlAddParameter calls are needed before opening
            // it.
            SqlSetCommand("SELECT nazwa1,nazwa2,adres,naznip,www_ik,mmrr_obl,miejsdata,godzmin FROM iksys.v_firma ");
            SqlOpenQuery(0);
            TFirma = ReadSelect(0);

        }

        /// <summary>
        /// Draws the heading: the report title, a line with the year from rokKala, the result of
        /// the NAGLOWEK0 algorithm, and then the two column-header rows.
        /// </summary>
        public void A91()
        {
            raport_nazwa = "Rotacja pracowników";
            this.Draw("STR", raport_nazwa, "Verdana", 11, 1, 0, 0, 0, 87, 16, 0);
            // rokKala is converted with the inherited ToString helper before it is added to the
            // "Rok " prefix.
            raport_nazwa_rm1 = "Rok " + ToString(rokKala);
            this.Draw("STR", raport_nazwa_rm1, "Verdana", 10, 1, 0, 0, 0, 90, 23, 0);
            RunAlgor("NAGLOWEK0");
            LineMove(1,30);

            // A00 sets selekcja to true and this block sets it to false, so DruSel runs only on
            // the first call after each A00 run.
            if (selekcja)
            {
                DruSel();
                selekcja = false;
            }


            // Passes eight cells to match the eight column formats that Init defines for "p01";
            // the space-filled strings keep some columns blank.
            DruP("p01", "Mc", "Ilość", "Bez         ", "Zwolnieni", "%", "      ", "Rodzaj zwolnienia", "      ");
            // Second header line under the same columns; its eight cells must match the eight
            // "p02" formats in Init.
            DruP("p02", "  ", "etatów", "zawieszonych", "         ", " ", "'my nie'", "'ona nie'          ", "'neutr.'");
        }

        /// <summary>
        /// Main report pass: resets p, turns selekcja back on, calls RunAlgor and Header, and then
        /// prints twelve monthly rows.
        /// </summary>
        public void A00()
        {
            p = 0;
            selekcja = true;
            // Passes the numbers 90 and 91, which match the names A90 and A91 in this class; both
            // calls happen before the month loop starts.
            RunAlgor(raportShort, 90);
            Header(raportShort, 91);
            // Months run from 1 to 12 inclusive, so the report always has exactly twelve data
            // rows.
            for (int i = 1; i <= 12; i++)
            {
                // One result row per month. count(*) counts the rows from kadry.statystyki for the
                // month's last day (:y). The second column counts rows whose zawieszony is not
                // 'Z'. zwol counts ka_umowy rows whose d_end text matches the month pattern :x.
                // The percentage guards against division by zero; for example 3 of 40 gives
                // round(300.00/40,1) = 7.5. The three termination joins count contracts whose
                // termination name matches "przez pracodawcę", "przez pracownika", or neither.
                // DISTINCT ON (u.id) counts each contract once.
                s1 = @"
            	select count(*),sum(case  when zawieszony<>'Z' then 1 else 0 end),max(z.zwol),
            				case when count(*)<>0 then round(100.00*max(z.zwol)/count(*),1) else 0 end,
            				max(my_nie),max(ona_nie),max(neutr)
            	   from kadry.statystyki(:y::text)
                      	   x(id bigint,etatc text,etatn numeric, plec text,kategoria text,
            				zawieszony text ,d_start date,um_end date,nazwisko text,imie text,
            				nr_prac text,prac text,d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint,prdz2 text,
            				grupa character varying, sub8 character varying)
                      left join (select sum(1) as zwol  from ka_umowy where d_end::text~:x::text)  z  on  true
            	  left join (select sum(1) as my_nie   from (
            				select distinct on (u.id) u.id
            					 from ka_umowy u
            				left join ka_umowa ua on ua.id_ka_umowy=u.id and id_ka_rozwiazanie is not null
            				left join  ka_rozwiazanie r on r.id=ua.id_ka_rozwiazanie
            				where d_end::text~:x::text
            				 and r.nazwa~*'przez pracodawcę' order by u.id,ua.d_od desc
            				)f
            		   )  my_nie  on  true
            	  left join (select sum(1) as ona_nie   from (
            				select distinct on (u.id) u.id
            					 from ka_umowy u
            				left join ka_umowa ua on ua.id_ka_umowy=u.id and id_ka_rozwiazanie is not null
            				left join  ka_rozwiazanie r on r.id=ua.id_ka_rozwiazanie
            				where d_end::text~:x::text
            				 and r.nazwa~*'przez pracownika' order by u.id,ua.d_od desc
            				)f
            		   )  ona_nie  on  true
            	  left join (select sum(1) as neutr   from (
            				select distinct on (u.id) u.id
            					 from ka_umowy u
            				left join ka_umowa ua on ua.id_ka_umowy=u.id and id_ka_rozwiazanie is not null
            				left join  ka_rozwiazanie r on r.id=ua.id_ka_rozwiazanie
            				where d_end::text~:x::text
            				 and r.nazwa!~*'przez pracownika|przez pracodawcę' order by u.id,ua.d_od desc
            				)f
            		   )  neutr  on  true
            		";
                // Builds both parameters for the main query. For month 3, lpad turns '3' into
                // '03', so the first value is the year followed by "-03". The second value adds
                // the last day of that month from place.maxday.
                SqlSetCommand("SELECT :r||'-'||lpad(:m::text,2,'0'),:r||'-'||lpad(:m::text,2,'0')||'-'||place.maxday(:r::int2,:m::int2)  ");
                SqlAddParameter("r", rokKala);
                SqlAddParameter("m", i);
                // Uses query slot 1, so reading the month strings does not overwrite the slot 2
                // result.
                SqlOpenQuery(1);
                var d = ReadSelect(1);
                SqlSetCommand(s1);
                // d[0] is the "year-month" prefix, used as a regex against d_end::text; d[1] is
                // the full last-day string passed to kadry.statystyki.
                SqlAddParameter("x", d[0]);
                SqlAddParameter("y", d[1]);
                SqlOpenQuery(2);
                // t holds the seven columns of s1 in SELECT order, from count(*) through neutr.
                t = ReadSelect(2);
                // Prints the month number and the seven results as the eight "p03" cells. An empty
                // month has count 0 and the percentage falls to 0, while the sum(1) joins give
                // NULL rather than 0.
                DruP("p03", ToString(i), t[0], t[1], t[2], t[3], t[4], t[5], t[6]);
            }
        }

        /// <summary>
        /// Declares column formats per row-style name; each Rtf call appends one column to its
        /// style, so the call count per name sets that style's number of cells.
        /// </summary>
        public override void Init()
        {
            // Styles "x00" to "x04" have three columns each, with widths "37X", "5X" and "35X".
            Rtf("x00", "37X", Fonts.CourierNew8, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "5X", Fonts.CourierNew8, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x00", "35X", Fonts.CourierNew8, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "37X", Fonts.CourierNew8, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "5X", Fonts.CourierNew8, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x01", "35X", Fonts.CourierNew8, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "37X", Fonts.CourierNew8, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "5X", Fonts.CourierNew8, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x02", "35X", Fonts.CourierNew8, Alignment.Center, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "37X", Fonts.CourierNew8, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "5X", Fonts.CourierNew8, Alignment.Right, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x03", "35X", Fonts.CourierNew8, Alignment.Left, true, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "37X", Fonts.CourierNew8, Alignment.Left, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "5X", Fonts.CourierNew8, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);
            Rtf("x04", "35X", Fonts.CourierNew8, Alignment.Center, false, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.DarkSlateGray, System.Drawing.KnownColor.White);

            // Style "p00" gets ten red columns: one "4X" text column followed by nine numeric
            // masks.
            Rtf("p00", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "######### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "######### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            Rtf("p00", "###### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.Red, System.Drawing.KnownColor.White);
            // Styles "p01" and "p02" each get eight right-aligned columns, matching the eight
            // header cells that A91 prints.
            Rtf("p01", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, false, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p01", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "4X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p02", "9X", Fonts.Arial8, Alignment.Right, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Style "p03" has a 4X month column and seven "#### ### ###" numeric columns, matching
            // the eight cells printed in A00.
            Rtf("p03", "4X", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            Rtf("p03", "#### ### ###", Fonts.Arial8, Alignment.Left, true, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.Black, System.Drawing.KnownColor.White);
            // Sets overall sizing and scale before the per-row formatting and border calls below.
            Rozmiar(0, 0);
            Skala(1, 100);
            SeparatorBeforeFirstColumn("x04", false);
            FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            // Sets the row spacing and font for the header and data styles; only the first
            // argument differs between "p01", "p02" and "p03".
            FormatRow("p01", 2, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p02", 1, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            FormatRow("p03", 4, 0, 0, 3, 3, Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // Both header styles get the same border values; "p03" uses 0 in the third argument
            // where the headers use 2.
            TopBorder("p01", 0, 8, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p01", 0, 8, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p02", 0, 8, 2, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p02", 0, 8, 2, 3, 0, System.Drawing.KnownColor.Black);
            TopBorder("p03", 0, 8, 0, 3, System.Drawing.KnownColor.Black);
            BottomBorder("p03", 0, 8, 0, 3, 0, System.Drawing.KnownColor.Black);
        }
    }
}
