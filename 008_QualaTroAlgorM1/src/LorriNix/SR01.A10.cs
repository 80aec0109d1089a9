/*
 * After A42, when r is set this refreshes and focuses SR01VELSAVIK; otherwise, for a record whose
 * status is not 2, it calls mg.faktura_dekretuj_anuluj on the record's id if any of seven fields
 * differs from its previous value, then refreshes SR01 and SR01DEK.
 */
using Microsoft.CSharp;
using System.Windows.Forms;
using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01: QualaTro.Algor.AlgorBase
    {
        public void A10()
        {
            this.A42();
            if (r) { GridRefresh("SR01VELSAVIK"); FocusPanel("SR01VELSAVIK"); }
            this.TS = this.ReadField2(new[] { "id", "status" });
            if (!r && this.TS[1] != 2)
            {
                this.TANew = this.ReadField(new[] { "nr_faktury", "id_kontr_perso", "d_dowodu", "term_p", "d_vat", "netto_brutto", "rodzaj" });
                this.TAOld = this.ReadFieldOld(new[] { "nr_faktury", "id_kontr_perso", "d_dowodu", "term_p", "d_vat", "netto_brutto", "rodzaj" });
                j = false;
                // Once any pair differs, j stays true, so one changed field is enough.
                for (int i = 0; i <= 6; i++)
                    j = Equals(TANew[i], TAOld[i]) ? j : true;
                if (j)
                {
                    this.SqlSetCommand("SELECT mg.faktura_dekretuj_anuluj(:id_s::bigint)", 0);
                    // TS[0] is the id, first in the ReadField2 list.
                    this.SqlAddParameter("id_s", this.TS[0]);
                    this.SqlOpenDml();
                    GridRefreshMyForm("SR01", this.TS[0]);
                    GridRefreshMyForm("SR01DEK"); // Dekrety
                }
            }
        }
    }
}
