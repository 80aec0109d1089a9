/*
 * Refills the name, unit, VAT and price fields when the id_mg_slin field changes between the A01
 * and A03 calls, so A01 must run first to keep the earlier value.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.TorneVex
{
    // PRO01ZAM2_id_mg_slin
    public class PRO01ZAM2_id_mg_slin : AlgorBase
    {
        public void A01()
        {
TT1 = (object[])ReadField("id_mg_slin");
        }
        public void A03()
        {
TT2 = (object[])ReadField("id_mg_slin");
// Static Equals compares the boxed first elements by value, so an unchanged id skips the lookup.
if ( !Equals(TT1[0], TT2[0]))
{ 
TGr = (object[])ReadField2("id_mg_slin");
TG = (object[])ReadField("cena_obl");
if ( (TGr[0])>0 )
{
// The price is cena0 from the newest v_kpr row by data with opera '1', or 0 through coalesce when
// no such row exists.
s1=@" SELECT 	nazwa,
            					id_mg_jmiar,
            					id_sl_vat,
            					coalesce((select cena0 from v_kpr where id_mg_slin=:idd and opera = '1' order by data desc limit 1),0)
            			FROM mg_slin
            			WHERE id = :idd
            			";
SqlSetCommand ( s1 );
SqlAddParameter ( "idd", TGr[0]);
SqlOpenQuery(0);
TNaz = (object[])ReadSelect(0);
SaveField("nazwa", TNaz[0], "id_mg_jmiar", TNaz[1], "id_sl_vat", TNaz[2], "cena_obl", TNaz[3]) ;
}
}
        }
    }
}
