/*
 * Copies the unit, pkwiu, VAT id and name of the mg_slin row chosen in id_mg_slin onto the current
 * record, filling the name's #REJ and #MAR markers from the zallelor_slurz row linked to the card.
 */
using QualaTro.Algor;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.ElnoRix
{
    public class PKPREJ2SPEC_id_mg_slin : AlgorBase
    {

        public void A03()
        {
            this.Tid = ReadField2("id_zallelor_karty_drogowe", "id_mg_slin");
            // Tid[0] is the card id and Tid[1] is the chosen mg_slin id; a value of zero or less
            // skips the lookup.
            if (Tid[1] > 0)
            {
                // The inner join to zallelor_karty_grupy means a card without a matching group
                // returns no row.
                this.s1 = @"
                       select slin.id_mg_jmiar, slin.pkwiu, slin.id_sl_vat, replace(replace(slin.nazwa,'#REJ',slu.nr_rejestracyjny),'#MAR',slu.opis) as nazwa
                       from zallelor_karty_drogowe kd
                       join zallelor_karty_grupy kg on kg.id=kd.id_zallelor_karty_grupy
                       join mg_slin slin on slin.id=:_id_mg_slin
                       join zallelor_slurz slu on slu.id=kd.id_zallelor_slurz
                       where kd.id=:_id
                    ";
                SqlSetCommand(s1);
                SqlAddParameter("_id", Tid[0]);
                SqlAddParameter("_id_mg_slin", Tid[1]);
                SqlOpenQuery();
                T = ReadSelect();
                // With no row returned, all four fields keep their previous values.
                if (IsSelect)
                {
                    SaveField("id_mg_jmiar", T[0]);
                    SaveField("pkwiu", T[1]);
                    SaveField("id_sl_vat", T[2]);
                    SaveField("nazwa", T[3]);
                }
            }
        }

    }
}
