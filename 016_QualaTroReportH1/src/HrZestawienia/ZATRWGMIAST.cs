/*
 * Builds a one-month headcount report. A90 counts contracts whose period covers the last day of
 * the chosen month, grouped by an upper-cased workplace attribute that the user picks. A91 sets
 * the report titles and prints the column headers. A00 runs both and then hands the query to
 * SqlSorti. A01 prints one numbered line per group and adds its count to suma, which A02 prints
 * and clears. A99 declares the sort combobox and the month choice, and Init defines the widths,
 * fonts and borders of every row style that DruP prints.
 */
using QualaTro.Algor;
using System.Drawing;

namespace QualaTro.Report.H1.HrZestawienia
{
    public class ZATRWGMIAST:ReportBase
    {
        public void A90()
        {
            // sortuj is a placeholder that is replaced below, and it appears in the select list,
            // GROUP BY and ORDER BY, so all three get the same expression. The WHERE date joins
            // the year, the month padded to two digits (3 becomes '03') and the result of
            // place.maxday. A contract counts when that date lies between d_start and d_end, and a
            // null d_end is treated as open-ended through the far-future default.
            s1=@"SELECT
            			sortuj,
            			count(*)
            	FROM ka_umowy um
            	JOIN ka_miejsce_prac mp ON mp.id = um.id_ka_miejsce_prac
            	WHERE (:a_rok||'-'||lpad(:a_mc::text,2,'0')||'-'||(select place.maxday(:a_rok::smallint, :a_mc::smallint)))::date
            		 BETWEEN d_start AND coalesce(d_end,'2099-12-31'::date)
            	GROUP BY sortuj
            	ORDER BY sortuj";
            // An empty sort gives "", which IsSortField rejects, so the default grouping applies.
            string sortField = IsEmpty(sort) ? "" : System.Convert.ToString(sort).Trim();
            // Only the four whitelisted names reach the SQL text, and any other value groups by
            // upper(mp.miejsce). Wrapping in upper() merges values that differ only in letter case
            // into one group.
            if (!IsSortField(sortField))
            {
                s1 = Replace(s1, "sortuj", "upper(mp.miejsce)");
            }
            else
                s1 = Replace(s1, "sortuj", "upper(" + sortField + ")");
            // Extra selection conditions go in front of the existing date condition, joined with
            // AND, so they narrow that filter rather than replace it.
            if (WarSelekt != "")
                s1 = Replace(s1, "WHERE", "WHERE " + WarSelekt + " AND ");
            
            // The command must be set before parameters are added. Each of :a_rok and :a_mc
            // appears twice in the date expression, and both uses take the same bound value.
            SqlSetCommand(s1);
            
            SqlAddParameter("a_rok", arok);
            SqlAddParameter("a_mc", amc);
            SqlOpenQuery();
        }
        /// <summary>
        /// These names are the v values offered by the grupowanie query in A99, so the two lists
        /// must change together.
        /// </summary>
        private static bool IsSortField(string name)
        {
            switch (name)
            {
                case "prdz2":
                case "oddzial":
                case "punkt":
                case "miejsce":
                    return true;
                default:
                    return false;
            }
        }
        public void A91()
        {
            raport_strona = true;
            raport_move = true;
            raport_nazwa = "Zatrudnienie wg miast";
            raport_selekcja = true;
            // The period label comes from the same amc and arok that A90 binds, so the heading
            // names the month that was counted.
            raport_nazwa_rm1 = MiesiacRok(amc, arok);
            raport_nazwa_rm2 = "";
            RunAlgor("NAGLOWEK0");
            // Both header rows carry three cells, matching the 3X, 32X and 6X columns defined for
            // p21 and p22 in Init.
            DruP("p21","Lp.","Miasto","Liczba");
            DruP("p22","   ","     ","       ");
        }
        public void A00()
        {
            // Both counters are reset before the query runs, so a repeated run does not carry
            // numbering or totals over.
            lp = 0;
            suma = 0;
            // selekcja is true only while A90 builds the query and the header is printed, and it
            // is switched off before sorting starts.
            selekcja = true;
            RunAlgor(raportShort,90);
            Header(raportShort,91);
            selekcja = false;
            TOrder = Tabl(0);
            TKumul = Tabl(0,0);
            SqlSorti("t",TOrder,TKumul);
        }

        public void A01()
        {
            lp += 1;
            DruP("p01", lp, this.t[0], this.t[1]);
            suma += this.t[1];
        }
        public void A02()
        { 
            DruP("p02", "","Stan na koniec mc", suma);
            // Clearing after printing makes any later total start from zero.
            suma = 0;
        }
        public void A99()
        {
            choiceList="";
            dropDownStyle=0;
            maskEdit="";
            widocznosc=3;
            varName="sli";
            fieldName="indek";
            parName="kkk";
            maxLength=14;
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
            // Each v is a name that IsSortField accepts, and k is the label shown to the user. An
            // option added here without the same name in IsSortField falls back silently to
            // grouping by workplace.
            grupowanie=
            @"
            	select 'prdz2' as v, 'Identyfikator' as k
            	union
            	select 'oddzial' as v, 'Oddział' as k
            	union
            	select 'punkt' as v, 'Punkt' as k
            	union
            	select 'miejsce' as v, 'Miejsce pracy' as k
            	";
            // The combobox binds to the parameter named "sort", which A90 reads to choose the
            // grouping expression.
            WARS("ComboBox",maxLength,numLength,dotLength,grupowanie,1,maskEdit,"sort","","",1,"Sort danych",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            ComboRokMc(true);
        }
        public override void Init()
        {
            	// The x rows split into 37X, 5X and 43X cells, while the p rows use 3X, 32X and 6X
            	// to match the three values each DruP call passes.
            	Rtf("x00", "37X", Fonts.CourierNew9, Alignment.LeftJustified, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x00", "5X", Fonts.CourierNew9, Alignment.LeftJustified, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x00", "43X", Fonts.CourierNew9, Alignment.LeftJustified, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x01", "37X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x01", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x01", "43X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x02", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x02", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x02", "43X", Fonts.CourierNew9, Alignment.LeftJustified, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x03", "37X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x03", "5X", Fonts.CourierNew9, Alignment.Center, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x03", "43X", Fonts.CourierNew9, Alignment.Right, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x04", "37X", Fonts.CourierNew9, Alignment.Right, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x04", "5X", Fonts.CourierNew9, Alignment.LeftJustified, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("x04", "43X", Fonts.CourierNew9, Alignment.LeftJustified, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray, KnownColor.White);
            	Rtf("p21", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p21", "32X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p21", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p22", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p22", "32X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p22", "6X", Fonts.Arial9, Alignment.Center, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p00", "3X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            	Rtf("p00", "32X", Fonts.Arial9, Alignment.Center, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            	Rtf("p00", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Red, KnownColor.Red, KnownColor.White);
            	Rtf("p01", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p01", "32X", Fonts.Arial9, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p01", "6X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p02", "3X", Fonts.Arial9, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	Rtf("p02", "32X", Fonts.Arial9, Alignment.LeftJustified, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            	// Only the last p02 cell, which holds the monthly total, uses the bold font.
            	Rtf("p02", "6X", Fonts.Arial9Bold, Alignment.Right, true, KnownColor.Black, KnownColor.Black, KnownColor.White);
            // Rozmiar and Skala run after every Rtf column definition and before the row formats
            // and borders are applied.
            Rozmiar();
            Skala();
            	SeparatorBeforeFirstColumn("x04",false);
            	FormatRow("x01", 4, 0, 5, 4, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            	TopBorder("x01", 0, 3, 1, 4, KnownColor.DarkSlateGray);
            	BottomBorder("x01", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            	FormatRow("x02", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            	FormatRow("x03", 0, 0, 5, 0, 0, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            	FormatRow("x04", 1, 0, 5, 0, 2, Fonts.CourierNew10, KnownColor.DarkSlateGray);
            	BottomBorder("x04", 0, 3, 1, 2, 0, KnownColor.DarkSlateGray);
            	SeparatorBeforeFirstColumn("p02",false);
            	// The data, total and two header rows share one font and border colour, and p21
            	// alone takes 2 as its first FormatRow argument.
            	FormatRow("p01", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            	FormatRow("p02", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            	FormatRow("p21", 2, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            	FormatRow("p22", 1, 0, 0, 2, 2, Fonts.CourierNew12, KnownColor.Black);
            	TopBorder("p01", 0, 3, 0, 2, KnownColor.Black);
            	BottomBorder("p01", 0, 3, 0, 2, 0, KnownColor.Black);
            	TopBorder("p02", 1, 3, 0, 2, KnownColor.Black);
            	BottomBorder("p02", 1, 3, 0, 2, 0, KnownColor.Black);
            	TopBorder("p21", 0, 3, 2, 2, KnownColor.Black);
            	BottomBorder("p21", 0, 3, 2, 2, 0, KnownColor.Black);
            	TopBorder("p22", 0, 3, 2, 2, KnownColor.Black);
            	BottomBorder("p22", 0, 3, 2, 2, 0, KnownColor.Black);
        }
    }     
}
