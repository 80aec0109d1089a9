/*
 * Handles edits of the nr_dowodu field, filling record fields from the KSKR04R panel. For firm WPK
 * it copies five panel values straight into fields. For other firms it acts only when the document
 * number changed, then fills a zero or null amount from the panel: kwota when no currency is set,
 * kwotaw otherwise.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using System.Data.Sql;

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public partial class KR04RAP : AlgorBase
    {

        public void A17()
        {
            if (this.KropkiField == "nr_dowodu")
            {
                // The WPK copy replaces the amount defaulting below rather than adding to it.
                if (this.idfirm == "WPK")
                {
                    this.T1 = ((object[])this.ReadFieldPanel(new string[] { "KSKR04R", "id_ks_velsavik", "id_ks_faz", "konto", "id_mg_sprzedaz", "id_ks_rozrachunki" }));
                    // ReadFieldPanel returns values after the panel name, so T1[0] is id_ks_velsavik
                    // and T1[4] is id_ks_rozrachunki.
                    this.SaveField("id_ks_velsavik0", T1[0], "id_ks_faz0", T1[1], "konto", T1[2], "id_mg_sprzedaz0", T1[3], "id_ks_rozrachunki0", T1[4]);
                    return;
                }
                this.TT = ((object[])this.ReadFieldPanel(new string[] { "KSKR04R", "konto" }));
                this.TOld = this.ReadFieldOld(new string[] { "nr_dowodu" });
                this.TNew = ((object[])this.ReadField(new string[] { "nr_dowodu", "kwota", "id_ks_bank", "rok_kal", "mc_kal", "dz_op", "id_ks_waluta", "kwotaw" }));
                // Comparing old and new numbers means re-entering the same number keeps typed
                // amounts.
                if(!Equals(TOld[0], TNew[0]))
                {
                    this.ROZ = ((object[])this.ReadFieldPanel(new string[] { "KSKR04R", "id_ks_faz", "kwota", "kwotaw" }));
                    // ROZ[1] is the panel kwota and ROZ[2] the panel kwotaw.
                    if (!IsEmpty(ROZ[1]))
                    {
                        // TNew[6] is id_ks_waluta. With it empty and kwota null or 0, a panel
                        // kwota of 150 saves 150.
                        if (IsEmpty(TNew[6]))
                        {
                            if (Coalesce(TNew[1], 0) == 0m && ROZ[1] != 0m)
                                this.SaveField("kwota", ROZ[1]);
                            return;
                        }
                        if (Coalesce(TNew[7], 0) == 0m && ROZ[2] != 0m)
                            this.SaveField("kwotaw", ROZ[2]);
                    }
                }
            }
        }
    }
}
