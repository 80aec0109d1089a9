/*
 * When the id_mg_slin field changes, looks up that mg_slin row and copies its nazwa, id_mg_jmiar
 * and id_sl_vat into the form. A01 stores the field in TT1 and A03 compares against it, so A01
 * must run first.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor.M1.TorneVex
{
	public class PRO11MAT_id_mg_slin : AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_mg_slin");
        }

        public void A03()
        {
            TT2 = ReadField("id_mg_slin");

            // Only the first element is compared, and an unchanged value skips the lookup.
            if (!Equals(TT1[0], TT2[0]))
            {
                TGr = ReadField2("id_mg_slin");
                TG = ReadField("cena_obl");
                // Ids of zero or below skip the query.
                if (TGr[0] > 0)
                {
                    s1 = " SELECT \tnazwa,\r\n            \t\t\t\t\tid_mg_jmiar,\r\n            \t\t\t\t\tid_sl_vat,\r\n            \t\t\t\t\tcoalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0)\r\n            \t\t\tFROM mg_slin\r\n            \t\t\tWHERE id = :idd\r\n            \t\t\t";
                    SqlSetCommand(s1);
                    SqlAddParameter("idd", TGr[0]);
                    SqlOpenQuery();
                    TNaz = ReadSelect();
                    // Columns are read by position in SELECT order.
                    SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2]);
                }
            }
        }
    }
}
