/*
 * Handler methods that read and write record fields through arrays inherited from AlgorBase. A04,
 * A06 and A11 set result to false and show a message when the status field on panel PRO01ZAM10 is
 * non-empty. A03 or A04 fills T with five fields that A05 writes back, and A09 copies columns of
 * an mg_slin row into the record.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.MelvaRia
{
    public class PRO01ZAM20 : AlgorBase
    {
        public void A01()
        {
            T = (Object[])ReadField("id_kontr_perso", "name_table", "id_table");
        }

        public void A03()
        {
            T = (Object[])ReadField("id_kontr_perso", "name_table", "id_table", "material_1", "obrobka_1");
        }

        public void A04()
        {
            // The status goes into T1 because T is refilled on the next line. Setting result to
            // false does not stop that read.
            T1 = (Object[])ReadFieldPanel("PRO01ZAM10", "status");
            if (!IsEmpty(T1[0])) { ShowM("Zapisanych zamówień nie można już tutaj poprawiać", "Komunikat"); result = false; }
            T = (Object[])ReadField("id_kontr_perso", "name_table", "id_table", "material_1", "obrobka_1");
        }

        public void A05()
        {
            // Writes back the five values read in A03 or A04, in the same order, so the field lists
            // must change together.
            SaveField("id_kontr_perso", T[0], "name_table", T[1], "id_table", T[2], "material_1", T[3], "obrobka_1", T[4]);
        }

        public void A06()
        {
            T = (Object[])ReadFieldPanel("PRO01ZAM10", "status");
            if (!IsEmpty(T[0])) { ShowM("Zapisanych zamówień nie można już tutaj poprawiać", "Komunikat"); result = false; }
        }

        public void A09()
        {
            TGr = (Object[])ReadField2("id_mg_slin");
            TG = (Object[])ReadField("cena_obl", "opis","material");
            if (TGr[0] > 0)
            {
                // The subquery falls back to 0 when v_kpr has no matching row. The producer column
                // is found through the row's own id_kontr_perso, not through :idd.
                s1 = @" SELECT 	nazwa,
            					id_mg_jmiar,
            					id_sl_vat,
            					coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0),
            					indek_eto,
            					(select skrot from kontr_perso kp join kontr  k on k.id=kp.id_kontr where kp.id=mg_slin.id_kontr_perso)
            			FROM mg_slin
            			WHERE id = :idd
            			";

                SqlSetCommand(s1);
                SqlAddParameter("idd", TGr[0]);
                SqlOpenQuery();
                // TNaz follows the SELECT column order, so reordering the columns shifts indexes
                // 0, 4 and 5 below.
                TNaz = (Object[])ReadSelect();
                SaveField("nazwa", TNaz[0]);
                SaveField("nrkatalog_1", TNaz[4]);
                SaveField("producent_1", TNaz[5]);

            }
        }

        public void A11()
        {
            T = (Object[])ReadFieldPanel("PRO01ZAM10", "status");
            // Same status check as A06, with a different message.
            if (!IsEmpty(T[0])) { ShowM("Zapisanych zamówień nie można już tutaj kasować", "Komunikat"); result = false; }
        }
    }

} 
