/*
 * Copies name, unit and VAT from the mg_slin row of a newly chosen id_mg_slin into the form, and
 * the latest v_kpr price into an empty cena; A01 must run first so A03 can detect the change.
 */
using System.Linq;
using QualaTro.Algor.M1;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.TorneVex
{
    public class PRO01_id_mg_slin: AlgorBase
    {
        public void A01()
        {
            TT1 = ReadField("id_mg_slin");
        }

        public void A03()
        {
            TT2 = ReadField("id_mg_slin");
        if(!Equals(TT1[0],TT2[0]))
			{
			TGr = ReadField2("id_mg_slin");
			TG = ReadField("cena");
                if (TGr[0] > 0)
                   {
				   // cena0 comes from the newest v_kpr row with opera '1', or 0 if there is none.
				   s1 = @" SELECT 	nazwa,
            					id_mg_jmiar,
            					id_sl_vat,
            					coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0)
            			FROM mg_slin
            			WHERE id = :idd
            			";
        			SqlSetCommand(s1);
        			SqlAddParameter("idd", TGr[0]);
        			SqlOpenQuery(0);
        			TNaz = ReadSelect(0);
        			SaveField("nazwa",TNaz[0],"id_mg_jmiar",TNaz[1],"id_sl_vat",TNaz[2]);
        			// A cena that already holds a value is kept.
        			if (IsEmpty(TG[0]))
                       {
        			   SaveField("cena",TNaz[3]);
                       }
                   }
			}
        }

    }
}
