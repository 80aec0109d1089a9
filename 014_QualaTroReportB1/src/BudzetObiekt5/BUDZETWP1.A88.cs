/*
 * Builds qualified column lists for this report from select-list texts held in fields, turning
 * "subN as alias" expressions into bare aliases prefixed with x. or y. A88 reads suby2, sub_kum
 * and ksub, so those need their text before it runs. It writes its results only to the fields
 * subx, subx_kum, suby_kum and ksubP, which later code can use to address the x and y sources by
 * the same alias names.
 */
using System.Linq;
using System.Drawing;
using Font = System.Drawing.Font;



namespace QualaTro.Report.B1.BudzetObiekt5
{
    public partial class BUDZETWP1 : QualaTro.Algor.ReportBase
    {
        // pierwszy wejście dla tej raportu,
        public void A88()
        {

            // Work on a copy held in subx so suby2 itself stays unchanged; the source expressions
            // are first cut down to their aliases so the prefix pass below sees plain names.
            this.subx = this.suby2;
            this.subx = Replace(this.subx, "sub1 as finan", "finan");
            this.subx = Replace(this.subx, "sub2 as parag", "parag");
            this.subx = Replace(this.subx, "sub3 as proj", "proj");
            this.subx = Replace(this.subx, "sub4 as zadanie", "zadanie");
            this.subx = Replace(this.subx, "substring(sub5 from 1 for 3) as kosz3", "kosz3");
            this.subx = Replace(this.subx, "sub5 as kosz5", "kosz5");
            this.subx = Replace(this.subx, "substring(sub6 from 1 for 1) as oddz", "oddz");
            this.subx = Replace(this.subx, "substring(sub6 from 2 for 1) as zlew", "zlew");
            this.subx = Replace(this.subx, "sub7 as nwod", "nwod");
            this.subx = Replace(this.subx, "sub8 as temat", "temat");


            // An alias gets x. only when its name occurs anywhere in the raw sub_kum text,
            // otherwise y.; for example "sub1 as finan, sub2 as parag" with only parag in sub_kum
            // becomes "y.finan, x.parag".
            if (Contains(this.sub_kum, "finan"))
                this.subx = Replace(this.subx, "finan", "x.finan");
            else
                this.subx = Replace(this.subx, "finan", "y.finan");

            if (Contains(this.sub_kum, "parag"))
                this.subx = Replace(this.subx, "parag", "x.parag");
            else
                this.subx = Replace(this.subx, "parag", "y.parag");

            if (Contains(this.sub_kum, "proj"))
                this.subx = Replace(this.subx, "proj", "x.proj");
            else
                this.subx = Replace(this.subx, "proj", "y.proj");

            if (Contains(this.sub_kum, "zadanie"))
                this.subx = Replace(this.subx, "zadanie", "x.zadanie");
            else
                this.subx = Replace(this.subx, "zadanie", "y.zadanie");

            if (Contains(this.sub_kum, "kosz5"))
                this.subx = Replace(this.subx, "kosz5", "x.kosz5");
            else
                this.subx = Replace(this.subx, "kosz5", "y.kosz5");

            if (Contains(this.sub_kum, "kosz3"))
                this.subx = Replace(this.subx, "kosz3", "x.kosz3");
            else
                this.subx = Replace(this.subx, "kosz3", "y.kosz3");

            if (Contains(this.sub_kum, "oddz"))
                this.subx = Replace(this.subx, "oddz", "x.oddz");
            else
                this.subx = Replace(this.subx, "oddz", "y.oddz");

            if (Contains(this.sub_kum, "zlew"))
                this.subx = Replace(this.subx, "zlew", "x.zlew");
            else
                this.subx = Replace(this.subx, "zlew", "y.zlew");

            if (Contains(this.sub_kum, "nwod"))
                this.subx = Replace(this.subx, "nwod", "x.nwod");
            else
                this.subx = Replace(this.subx, "nwod", "y.nwod");

            if (Contains(this.sub_kum, "temat"))
                this.subx = Replace(this.subx, "temat", "x.temat");
            else
                this.subx = Replace(this.subx, "temat", "y.temat");


            // The cumulative list is rewritten straight to x.-qualified aliases, with no
            // membership test, because each of its columns belongs to the x side by definition.
            this.subx_kum = this.sub_kum;
            this.subx_kum = Replace(this.subx_kum, "sub1 as finan", "x.finan");
            this.subx_kum = Replace(this.subx_kum, "sub2 as parag", "x.parag");
            this.subx_kum = Replace(this.subx_kum, "sub3 as proj", "x.proj");
            this.subx_kum = Replace(this.subx_kum, "sub4 as zadanie", "x.zadanie");
            this.subx_kum = Replace(this.subx_kum, "substring(sub5 from 1 for 3) as kosz3", "x.kosz3");
            this.subx_kum = Replace(this.subx_kum, "sub5 as kosz5", "x.kosz5");
            this.subx_kum = Replace(this.subx_kum, "substring(sub6 from 1 for 1) as oddz", "x.oddz");
            this.subx_kum = Replace(this.subx_kum, "substring(sub6 from 2 for 1) as zlew", "x.zlew");
            this.subx_kum = Replace(this.subx_kum, "sub7 as nwod", "x.nwod");
            this.subx_kum = Replace(this.subx_kum, "sub8 as temat", "x.temat");
            // Deriving suby_kum from subx_kum keeps both lists in the same column order, differing
            // only in their prefix.
            this.suby_kum = Replace(this.subx_kum, "x.", "y.");


            // In SQL "||" joins strings, so swapping it for commas turns one concatenated key
            // expression into a list of separate columns.
            this.ksubP = Replace(this.ksub, "||", ",");


        }
    }

}
