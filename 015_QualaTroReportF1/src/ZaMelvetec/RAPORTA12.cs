/*
 * Prints a list of documents read by a SQL query, using named row layouts registered in Init. A90
 * opens the query; A91 prints the title, a start line and a two-line column heading whose texts
 * depend on idfirm; A92 prints the closing line. A01 prints the record in t: non-annulled records
 * go on p03, raise p1 and feed the VATKONTR totals, while annulled ones go on the red p06 layout
 * and are not counted. A02 prints the VATKONTR data on p05. A00 sets pocz_rap, kon_rap and the
 * other shared state before it calls A90 and A91.
 */
using System.CodeDom.Compiler;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Dynamic;
using Inf = QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    /// <summary>
    /// Every method here works on state shared through the class (s1, t, p1, nr, pocz_rap, kon_rap,
    /// idfirm and the raport_ settings), so the values one method sets are what the next one reads.
    /// None of these methods takes parameters or returns a value.
    /// </summary>
    public class RAPORTA12 : Inf.ReportBase
    {

        /// <summary>
        /// Builds the query in s1 and opens it. Every join is a LEFT JOIN, so each row from the
        /// :select source stays in the result even when no counterparty, person, payment method,
        /// organisational unit or register matches; coalesced columns then take their defaults and
        /// the others stay NULL. Rows are ordered by the source column xxx.lp_fak, not by the
        /// varchar alias lpfak, so the order follows that column's own type. The :select source
        /// must expose the alias xxx, because every source column is read through that prefix.
        /// </summary>
        public void A90()
        {
            // Counted from 0, the columns are: 0 lp (always zero), 1 lpfak, 2 receipt date, 3
            // issue date, 4 document number, 5 name, 6 due date, 7 spzap, 8 amount, 9 kom_org, 10
            // anul, 11 lp_rej, 12 register text. Dates come out as day.month.year with a
            // four-digit year. A null document number or kom_org becomes a single space, a null
            // amount 0.00 and a null register an empty string. The name is first plus last name
            // for zlepr Z or P (a single space if both are missing), nazwa1 for K, and NULL for
            // any other zlepr, because the CASE has no ELSE.
            this.s1=@"
                     SELECT
            	            0::numeric							as lp,
            	            xxx.lp_fak::varchar						as lpfak,
            	            to_char(xxx.d_wplywu,'dd.mm.yyyy'::text)	as d_wplywu,
            	            to_char(xxx.d_dowodu,'dd.mm.yyyy'::text)	as d_wystawienia,
            	            coalesce(xxx.nr_dowodu,' ')					as nr_dowodu,
            	            case when xxx.zlepr='Z' then coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	                 when xxx.zlepr='P'then  coalesce(prac.imie,'')||' '||coalesce(prac.nazwisko,'')
            	                 when xxx.zlepr='K'then coalesce(kontr.nazwa1,' ')
            	            end											as nazwa1,
            	            to_char(xxx.term_p,'dd.mm.yyyy'::text)		as term_p,
            	            spo.spzap::varchar							as spzap,
            	            coalesce(xxx.kwota,0.00)					as kwotwa,
            	            coalesce(kom.kom_org,' ')					as kom_org,
            	            xxx.anul									as anul,
            	            lp_rej,
            	            coalesce(rej.rejestr,'')
            	    from :select
            	    Left join kontr_perso kont on xxx.id_kontr_perso=kont.id
            	    left join kontr kontr on kont.id_kontr=kontr.id
            		left join ka_perso prac on kont.id_perso=prac.id
            		left join mg_spzap spo on xxx.id_mg_spzap=spo.id
            		left join sl_kom_org kom on xxx.id_sl_kom_org=kom.id
            		left join ks_rejestry rej on rej.id=xxx.id_ks_rejestry
            		order by xxx.lp_fak
            ";
            // SqlSetCommand receives the text with the :select token still in it; nothing in this
            // class replaces that token.
            SqlSetCommand(this.s1);
            // Runs directly after SqlSetCommand with 0 and null, so calling A90 again sets the
            // same text and opens the query again.
            SqlOpenQuery(0, null);
        }

        /// <summary>
        /// Prints the report opening: the raport_ settings, the heading algorithm NAGLOWEK1, a p07
        /// line carrying pocz_rap, and then the two heading rows p01 and p02. It reads pocz_rap at
        /// the moment it runs, so the start text appears only while pocz_rap still holds "Początek
        /// raportu"; A00 empties it after its direct call.
        /// </summary>
        public void A91()
        {
            // The six raport_ assignments come before RunAlgor, so they already hold these values
            // while NAGLOWEK1 runs. The two raport_nazwa_rm fields are emptied on every call.
            raport_strona=true;
            raport_move=true;
            raport_nazwa="Potwierdzenie odbioru";
            raport_nazwa_rm1="";
            raport_nazwa_rm2="";
            raport_selekcja=true;
            RunAlgor("NAGLOWEK1", 0);
            // Prints pocz_rap on the CadetBlue p07 layout between the heading algorithm and the
            // column heading. LineMove(1, 2) sits between this line and the heading rows.
            DruP("p07", pocz_rap);
            LineMove(1, 2);
            // For ODG and WPK the last four heading cells each combine a date and a signature,
            // with the second pair marked EU. For any other idfirm, including an empty one, they
            // alternate a date cell and a signature cell. The first ten labels match in both
            // branches apart from trailing spaces. The == comparisons are exact and ordinal, so a
            // different letter case or extra spaces in idfirm select the else branch.
            if ((idfirm=="ODG") || (idfirm=="WPK"))
            {
                // Each heading call passes the key plus fourteen texts, the same number as the
                // column definitions Init registers for p01 and for p02. The ninth text heads the
                // column that has the amount format.
                DruP("p01", "Lp.", "Lp.", "Data   ", "Data   ", "Numer  ", "Dostawca", "Termin   ", "Sp.", "Kwota       ", "Komórka ", "Data pobrania", "Data oddania", "Data pobrania", "Data oddania");
                DruP("p02", "   ", "dz.", "wpływu", "wystaw.", "faktury", "nazwa   ", "płatności", "pł.",	"zobowiązania", "organiz.", "i podpis     ", "i podpis    ", "i podpis EU  ", "i podpis EU ");
            }
            else
            {
                // Same cell count as the branch above, so the column widths from Init serve both
                // variants; only the wording of the last four cells changes.
                DruP("p01", "Lp.", "Lp."		, "Data  "	, "Data   "	, "Numer  ", "Dostawca", "Termin   ", "Sp."	, "Kwota       ", "Komórka ", "Data    ", "Podpis", "Data   ", "Podpis");
                DruP("p02", "   ", "dz."		, "wpływu"	, "wystaw."	, "faktury", "nazwa   ", "płatności", "pł."	, "zobowiązania", "organiz.", "pobrania", "      ", "oddania", "      ");
            }
        }

        /// <summary>
        /// Prints kon_rap on p08, whose Init settings are identical to p07's. kon_rap is empty
        /// until the last line of A00, so a call before that prints an empty closing line and a
        /// call after it prints "Koniec raportu".
        /// </summary>
        public void A92()
        {
            DruP("p08", kon_rap);
        }

        /// <summary>
        /// Registers the row layouts the other methods print with, grouped by the first Rtf
        /// argument. The p00 to p06, p09, P00, P03 and P06 groups each have fourteen calls,
        /// matching the fourteen values the print calls pass; p07 and p08 have ten each. Keys are
        /// case-sensitive strings, so p00 and P00 are separate groups with different call lists.
        /// </summary>
        public override void Init()
        {
            // The x00 to x04 groups have three calls each, all in CourierNew10 and DarkSlateGray.
            // Within each group the width strings are 37X, 5X and 43X in that order; only the
            // alignment and the true/false flag change between groups.
            this.Rtf("x00", "37X", Inf.Fonts.CourierNew10, Inf.Alignment.LeftNoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x00", "5X", Inf.Fonts.CourierNew10, Inf.Alignment.LeftNoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x00", "43X", Inf.Fonts.CourierNew10, Inf.Alignment.LeftNoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x01", "37X", Inf.Fonts.CourierNew10, Inf.Alignment.CenterAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x01", "5X", Inf.Fonts.CourierNew10, Inf.Alignment.CenterAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x01", "43X", Inf.Fonts.CourierNew10, Inf.Alignment.CenterAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x02", "37X", Inf.Fonts.CourierNew10, Inf.Alignment.RightAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x02", "5X", Inf.Fonts.CourierNew10, Inf.Alignment.CenterAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x02", "43X", Inf.Fonts.CourierNew10, Inf.Alignment.LeftNoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x03", "37X", Inf.Fonts.CourierNew10, Inf.Alignment.RightAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x03", "5X", Inf.Fonts.CourierNew10, Inf.Alignment.CenterAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x03", "43X", Inf.Fonts.CourierNew10, Inf.Alignment.RightAutoJoin, true, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x04", "37X", Inf.Fonts.CourierNew10, Inf.Alignment.RightAutoJoin, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x04", "5X", Inf.Fonts.CourierNew10, Inf.Alignment.LeftNoJoin, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            this.Rtf("x04", "43X", Inf.Fonts.CourierNew10, Inf.Alignment.LeftNoJoin, false, KnownColor.DarkSlateGray, KnownColor.DarkSlateGray,KnownColor.White);
            // p00 and P00 differ in only one column: the fifth is 22X in p00 and 22Y in P00. Both
            // use Arial8 in Black, with the first four columns left-aligned, the first two flagged
            // false, and WholeLine for most of the rest.
            this.Rtf("p00", "3X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "8X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "7X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "7X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "22X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "21X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "3X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "10X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "8X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "10X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "11X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "11X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p00", "10X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            // p01 and p02, the two heading rows, have identical column lists: Arial9, with every
            // column centred and flagged true.
            this.Rtf("p01", "3X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "8X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "7X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "7X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "22X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "21X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "7X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "3X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            // The ninth column has a three-part numeric format (positive; negative; zero) whose
            // zero part is a single space. If it is applied as a .NET custom format, a zero amount
            // prints as a blank cell, and so does a NULL amount that A90's coalesce turned into
            // 0.00. In the heading rows this column receives label text rather than a number.
            this.Rtf("p01", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "9X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "10X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "11X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "11X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p01", "10X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "3X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "8X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "7X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "7X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "22X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "21X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "7X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "3X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "9X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "10X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "11X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "11X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p02", "10X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            // p03 is the row used for a non-annulled record in A01. Its fifth and sixth widths use
            // the letters Y and Z rather than X. The ninth column, the amount, is right-aligned in
            // Arial9, while the tenth, which receives t[9], is Arial8Bold.
            this.Rtf("p03", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "8X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "24Y", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "19Z", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "9X", Inf.Fonts.Arial8Bold, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "10X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p03", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            // p04 matches p03 except for the fifth and sixth widths (24X and 22Z). A01 prints it
            // with fourteen empty strings after every record, annulled or not.
            this.Rtf("p04", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "8X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "24X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "22Z", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "9X", Inf.Fonts.Arial8Bold, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "10X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p04", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            // p05 is the layout A02 prints VATKONTR on. Ten of its fourteen columns are flagged
            // false. Its seventh column is a centred 1X and its eighth an 11X right-aligned one,
            // which sits just before the amount column.
            this.Rtf("p05", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "8X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "24X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "22Z", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "1X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "11X", Inf.Fonts.Arial8, Inf.Alignment.RightAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "9X", Inf.Fonts.Arial8Bold, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "10X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p05", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            // p06 and P06 are identical, with every color argument Red where p03's are Black; A01
            // prints annulled records on p06. Their widths differ from p03's (second column 7X,
            // fifth 12X, last four 12X, 12X, 12X, 14X), and their amount column uses Arial8
            // instead of Arial9.
            this.Rtf("p06", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "12X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "19Z", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial8, Inf.Alignment.RightAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "9X", Inf.Fonts.Arial8Bold, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "12X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "12X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "12X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("p06", "14X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            // p07 carries the start text from A91 and p08 the closing text from A92. Both are
            // CadetBlue Arial9 with every flag false, and their last two columns use a format with
            // a longer leading digit group than the other rows.
            this.Rtf("p07", "10X", Inf.Fonts.Arial9, Inf.Alignment.LeftNoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "1X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "18X", Inf.Fonts.Arial9, Inf.Alignment.WholeLine, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "3X", Inf.Fonts.Arial9, Inf.Alignment.WholeLine, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "3X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "19X",	Inf.Fonts.Arial9, Inf.Alignment.LeftNoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "19X", Inf.Fonts.Arial9, Inf.Alignment.LeftNoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "2X", Inf.Fonts.Arial9, Inf.Alignment.WholeLine, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p07", "{######## ### ##0.00;-######## ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "10X", Inf.Fonts.Arial9, Inf.Alignment.LeftNoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "1X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "18X", Inf.Fonts.Arial9, Inf.Alignment.WholeLine, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "3X", Inf.Fonts.Arial9, Inf.Alignment.WholeLine, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "3X", Inf.Fonts.Arial9, Inf.Alignment.CenterAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "19X", Inf.Fonts.Arial9, Inf.Alignment.LeftNoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "19X", Inf.Fonts.Arial9, Inf.Alignment.LeftNoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "2X", Inf.Fonts.Arial9, Inf.Alignment.WholeLine, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            this.Rtf("p08", "{######## ### ##0.00;-######## ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, false, KnownColor.CadetBlue, KnownColor.CadetBlue,KnownColor.White);
            // p09, which A01 prints only for ODG and WPK, has the same fourteen columns as P03
            // except for the fifth width: 24X in p09 and 24Y in P03. From the second column on,
            // both differ in width from p03.
            this.Rtf("p09", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "6X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "9X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "8X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "24X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "22Z", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "9X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "9X", Inf.Fonts.Arial8Bold, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "10X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "10X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "9X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("p09", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "3X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "8X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, false, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "7X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "7X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "22Y", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "21X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "3X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "10X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "8X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "10X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "11X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "11X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P00", "10X", Inf.Fonts.Arial8, Inf.Alignment.WholeLine, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "6X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "9X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "8X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "24Y", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "22Z", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "9X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial9, Inf.Alignment.RightAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "9X", Inf.Fonts.Arial8Bold, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "10X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "10X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "9X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P03", "11X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Black, KnownColor.Black,KnownColor.White);
            this.Rtf("P06", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "12X", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "19Z", Inf.Fonts.Arial8, Inf.Alignment.LeftNoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "7X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "3X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "{### ### ### ##0.00;-### ### ### ##0.00; }", Inf.Fonts.Arial8, Inf.Alignment.RightAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "9X", Inf.Fonts.Arial8Bold, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "12X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "12X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "12X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Rtf("P06", "14X", Inf.Fonts.Arial8, Inf.Alignment.CenterAutoJoin, true, KnownColor.Red, KnownColor.Red,KnownColor.White);
            this.Orientacja(true);
            // SeparatorBeforeFirstColumn is called with false only for x04, p00, p05, p07 and p08;
            // the other layout keys get no such call.
            this.SeparatorBeforeFirstColumn("x04", false);
            // Among the x rows, only x01 gets both a top and a bottom border; x04 gets a bottom
            // one, and x02 and x03 get only FormatRow. The x rows pass 0 and 3 to the border calls
            // where most p rows pass 0 and 14.
            this.FormatRow("x01", 4, 0, 5, 4, 2, Inf.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.TopBorder("x01", 0, 3, 1, 4, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x01", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("x02", 0, 0, 5, 0, 0, Inf.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("x03", 0, 0, 5, 0, 0, Inf.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.FormatRow("x04", 1, 0, 5, 0, 2, Inf.Fonts.CourierNew10, System.Drawing.KnownColor.DarkSlateGray);
            this.BottomBorder("x04", 0, 3, 1, 2, 0, System.Drawing.KnownColor.DarkSlateGray);
            this.SeparatorBeforeFirstColumn("p00", false);
            this.SeparatorBeforeFirstColumn("p05", false);
            this.SeparatorBeforeFirstColumn("p07", false);
            this.SeparatorBeforeFirstColumn("p08", false);
            // p01, p02, p03, p04, p06, p09, P03 and P06 all get the same TopBorder and
            // BottomBorder arguments. Only the first FormatRow argument varies among them: 2 for
            // p01, 1 for p02 and p04, and 0 for the rest.
            this.FormatRow("p01", 2, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p01", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p01", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p02", 1, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p02", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p02", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p03", 0, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p03", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p03", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p04", 1, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p04", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p04", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p05", 4, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            // p05 is the only p row whose borders use 6 and 9 in place of 0 and 14, and its first
            // FormatRow argument is 4.
            this.TopBorder("p05", 6, 9, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p05", 6, 9, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p06", 0, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p06", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p06", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("p09", 0, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("p09", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("p09", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("P03", 0, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("P03", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("P03", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
            this.FormatRow("P06", 0, 0, 0, 3, 3, Inf.Fonts.CourierNew12, System.Drawing.KnownColor.Black);
            this.TopBorder("P06", 0, 14, 0, 3, System.Drawing.KnownColor.Black);
            this.BottomBorder("P06", 0, 14, 0, 3, 0, System.Drawing.KnownColor.Black);
        }

        /// <summary>
        /// Starts the report in a fixed order: shared state first, then the query (A90), then one
        /// direct print of the opening (A91) with selekcja true, then registering 91 and 92 through
        /// Header and Footer, and finally the sorting setup. pocz_rap holds the start text only
        /// during the direct A91 call, while kon_rap gets its text only at the very end.
        /// </summary>
        public void A00()
        {
            // p1 starts at 1, and A01 adds 1 for each non-annulled record. For example, after
            // three records with one annulled, p1 is 3.
            p1 = 1;
            pocz_rap = "Początek raportu";
            kon_rap = "";
            nr = "";
            // There are four ColumnHide calls, each with true, for the keys p10 to p13; the label
            // Data pobrania is passed for both p10 and p12.
            ColumnHide("p10", "Data pobrania", true);
            ColumnHide("p11", "Data oddania", true);
            ColumnHide("p12", "Data pobrania", true);
            ColumnHide("p13", "Data Podpisu", true);
            // raport is set before Header and Footer, which both receive it together with 91 and
            // 92.
            raport = "RAPORTA12";
            // A90 runs before A91 and SqlSorti, so the query is already set and opened when the
            // opening is printed and the sorting is set up.
            A90();
            // selekcja is true only around the direct A91 call and is false again before Header
            // and Footer are registered. A91 itself also sets raport_selekcja to true.
            selekcja = true;
            A91();
            selekcja = false;
            // 91 and 92 are the numbers in the names A91 and A92, which print the opening and the
            // closing line.
            Header(raport, 91);
            Footer(raport, 92);
            // Emptying pocz_rap after the direct A91 call means any later run of A91 prints p07
            // with an empty start text.
            pocz_rap = "";
            // TOrder and TKumul both get Tabl(0) and are passed to SqlSorti along with the name
            // "t", the same name as the array A01 reads.
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            SqlSorti("t", TOrder, TKumul);
            // Set last, so A92 prints "Koniec raportu" only when it runs after A00 has finished.
            kon_rap = "Koniec raportu";
        }

        /// <summary>
        /// Prints the record currently in t and, for a non-annulled record, counts it and adds its
        /// amount to the totals. Read against A90's select list, t[1] to t[9] are lpfak through
        /// kom_org, t[10] is anul, t[11] is lp_rej and t[12] is the register text.
        /// </summary>
        public void A01()
        {
            // Both branches build the same string, so nr does not depend on idfirm: the register
            // text, a spaced hyphen, then lp_rej. For example, register K1 with lp_rej 15 gives
            // "K1 - 15", and an empty register gives " - 15".
            if (idfirm=="OPG")
            {
                nr=t[12]+" - "+t[11];
            }
            else
            {
                nr=t[12]+" - "+t[11];
            }
            // Only a record whose anul equals false takes this branch. Every record that fails the
            // test is printed on p06 and is left out of p1 and VATKONTR.
            if (t[10]==false)
            {
                // LineMin and LineMinAdd name p03 and p04, the two rows printed next for this
                // record, and both run before either row is printed.
                LineMin(1, "p03");
                LineMinAdd(1, "p04");
                // The fourteen values follow p03's column order: t[1] first, nr second, then t[2]
                // to t[9], so the amount t[8] lands in the ninth, numeric-format column and t[9]
                // in the bold tenth one. Four empty strings fill the last columns.
                DruY("p03", t[1], nr, t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9],"","","","");
                // The extra blank p09 row is printed only for ODG and WPK, the same idfirm values
                // that get the combined date-and-signature heading in A91.
                if ((idfirm=="ODG") || (idfirm=="WPK"))
                {
                    DruP("p09", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                }
                // A blank p04 row follows every record in both branches.
                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                // p1 is raised only here, so annulled records never count toward it.
                p1 = p1 + 1;
                // Only non-annulled amounts reach VATKONTR under RAZEM, so whatever A02 prints
                // from VATKONTR never includes annulled records.
                DTVAdd("VATKONTR", "RAZEM", t[8]);
            }
            else
            {
                // Takes the same fourteen values as the p03 call but prints them on the red p06
                // layout. There are no LineMin calls, no change to p1 and no VATKONTR entry.
                DruY("p06", t[1], nr, t[2], t[3], t[4], t[5], t[6], t[7], t[8], t[9],"","","","");
                if ((idfirm=="ODG") || (idfirm=="WPK"))
                {
                    DruP("p09", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
                }
                DruP("p04", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
            }
        }

        /// <summary>
        /// Prints the VATKONTR data gathered by A01 on the p05 layout, using tp, which is assigned
        /// just before.
        /// </summary>
        public void A02()
        {
            // tp has thirteen entries, all -1 except the eighth (1) and the ninth (2). In p05 the
            // eighth column is the right-aligned 11X one and the ninth carries the amount format.
            // DTVDru gets the array by its name "tp", so assigning it first is what gives DTVDru
            // this value.
            tp=Tabl(-1,-1,-1,-1,-1,-1,-1,1,2,-1,-1,-1,-1);
            DTVDru("VATKONTR", "p05", "tp");
        }


        /// <summary>
        /// Nothing runs in this constructor body; the layouts are set in Init, and the query is
        /// opened through A00.
        /// </summary>
        public RAPORTA12()
        {
        }
    }
}
