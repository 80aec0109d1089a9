/*
 * Configures grid columns from a definition row: reads the master record's ident, loads its
 * ks_aktpas_def row, hides all eleven configurable columns, then reveals and captions those whose
 * definition value is non-empty. Each kolc value becomes its column's caption as is; each koln
 * value reveals a text, macro and num column captioned with a fixed prefix plus that value.
 */
using QualaTro.Algor.F1;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KK03S: AlgorBase
    {
        public void A01()
        {
            // The result is cast to an array and only element 0 is used; an empty ident leaves
            // every column untouched.
            TT = (object[])ReadFieldMaster("ident");
            if (!IsEmpty(TT[0]))
            {
                // T receives these five values in select order, so T[0] to T[4] map to kolc1,
                // kolc2, koln1, koln2 and koln3.
                SqlSetCommand(" SELECT kolc1,kolc2,koln1,koln2,koln3 FROM ks_aktpas_def WHERE ident=:_id");
                SqlAddParameter("_id", TT[0]);
                SqlOpenQuery();
                T = (object[])ReadSelect();
                // With no matching row, columns keep their current visibility and captions.
                if (IsSelect)
                {
                    // Hiding all eleven columns first keeps a column that is visible from an
                    // earlier run from staying shown when this definition leaves it empty.
                    HideColumn("kolc1", true);
                    HideColumn("kolc2", true);
                    HideColumn("koln1_text", true);
                    HideColumn("koln2_text", true);
                    HideColumn("koln3_text", true);
                    HideColumn("koln1_macro", true);
                    HideColumn("koln2_macro", true);
                    HideColumn("koln3_macro", true);
                    HideColumn("koln1_num", true);
                    HideColumn("koln2_num", true);
                    HideColumn("koln3_num", true);
                    if (!IsEmpty(T[0]))
                    {
                        HideColumn("kolc1", false);
                        TextColumn("kolc1", T[0]);
                    }
                    if (!IsEmpty(T[1]))
                    {
                        HideColumn("kolc2", false);
                        TextColumn("kolc2", T[1]);
                    }
                    if (!IsEmpty(T[2]))
                    {
                        HideColumn("koln1_text", false);
                        // For example koln1 = X captions the three koln1 columns "Definicja X",
                        // "Macro X" and "Wartość X".
                        TextColumn("koln1_text", "Definicja " + T[2]);
                        HideColumn("koln1_macro", false);
                        TextColumn("koln1_macro", "Macro " + T[2]);
                        HideColumn("koln1_num", false);
                        TextColumn("koln1_num", "Wartość " + T[2]);
                    }
                    if (!IsEmpty(T[3]))
                    {
                        HideColumn("koln2_text", false);
                        TextColumn("koln2_text", "Definicja " + T[3]);
                        HideColumn("koln2_macro", false);
                        TextColumn("koln2_macro", "Macro " + T[3]);
                        HideColumn("koln2_num", false);
                        TextColumn("koln2_num", "Wartość " + T[3]);
                    }
                    if (!IsEmpty(T[4]))
                    {
                        HideColumn("koln3_text", false);
                        TextColumn("koln3_text", "Definicja " + T[4]);
                        HideColumn("koln3_macro", false);
                        TextColumn("koln3_macro", "Macro " + T[4]);
                        HideColumn("koln3_num", false);
                        TextColumn("koln3_num", "Wartość " + T[4]);
                    }
                }
            }
        }
    }
}
