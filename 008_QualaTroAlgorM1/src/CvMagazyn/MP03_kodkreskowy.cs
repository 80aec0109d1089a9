/*
 * Filters the v_mg_obroty grid by a period range, a warehouse prefix, a document-type pattern and,
 * optionally, a barcode taken from the MP03 tool strip. Afterwards it clears the barcode field.
 * Input that is only "+", "*", "(" or ")" runs no query.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MP03_kodkreskowy : AlgorBase
    {
        /// <summary>
        /// Wyszukiwanie po kodach kreskowych
        /// </summary>
        public void A03()
        {
            T = ReadField("id");
            
            // A missing tool-strip value becomes an empty string, so the length check below treats
            // it as no barcode instead of failing.
            kodkreskowy = Coalesce(GetToolStripValue("MP03", "MP03_kodkreskowy"), "");

            if (!(kodkreskowy == "+" || kodkreskowy == "*"))
            { /// pomijamy same znaki + i *
                if (!(kodkreskowy == "(" || kodkreskowy == ")"))
                { /// czy są nawiasy
                c1 = GetToolStripValue("MP03", "MP03_prrmm1");
                c2 = GetToolStripValue("MP03", "MP03_prrmm2");
                mg = GetToolStripValue("MP03", "MP03_ff_magazyn");
                dynamic e = GetToolStripValue("MP03", "MP03_ff_typdo");
                // Periods compare as (rok_kal, ksiegi, mc_kal) tuples, so (5,1,12) sorts before
                // (6,1,1). typdo must consist entirely of repetitions of the given pattern.
                wh = "(rok_kal,ksiegi,mc_kal)>=:MP03_prrmm1 AND (rok_kal,ksiegi,mc_kal)<=:MP03_prrmm2 AND magazyn ~'^:MP03_ff_magazyn' AND typdo ~'^(:MP03_ff_typdo)+$'";
                wh = Replace(wh, ":MP03_prrmm1", c1);
                wh = Replace(wh, ":MP03_prrmm2", c2);
                wh = Replace(wh, ":MP03_ff_magazyn", Coalesce(ToString(mg), "").Replace("'", "''"));
                wh = Replace(wh, ":MP03_ff_typdo", Coalesce(ToString(e), "").Replace("'", "''"));
                if (Length(kodkreskowy) > 0)
                { /// czy niepuste
                    // The match ignores case, and a row qualifies when any barcode of its line
                    // equals the input.
                    wh += @" and exists (select 1 from mg_kody_kreskowe kk where kk.id_mg_slin=v_mg_obroty.id_slin and upper(kk.kod_kreskowy) = upper('" + Convert.ToString((object)kodkreskowy).Replace("'", "''") + "') )  ";
                    /// konstrukcja podselecta z wartości wyszukiwanego kodu
                }
                GridSelect("*, magazyn as ff_magazyn, typdo as ff_typdo", " v_mg_obroty ", wh, "", "", "", " magazyn, typdo, numer, lporz");
                // Emptying the field readies it for the next scan.
                SetToolStripValue("MP03_kodkreskowy", "");
                }
            }
        }
    }
}
