/*
 * Handles an edited price on a warehouse document line. On issue documents (opera "2"), a cena0
 * that differs from the stored v_kpr row is rejected and the stored value is restored. cena3 is
 * then filled as cena0 grossed up by the line's VAT rate plus a markup. For USZ lines that also
 * qualify for the second block, both calculations run and the later one overwrites cena3.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.CvMagazyn
{
     public class MR01SPEC_cena0 : AlgorBase
     {
        private dynamic cen3;
        private dynamic TV;

        public void A03()
        {
            // By index: 0 operation type, 1 v_kpr row id, 2 edited price, 3 sl_vat id, 4 mg_slin
            // id.
            TGr=ReadField("opera","id_mg_kpr","cena0","id_sl_vat","id_mg_slin");
            TGMr=ReadFieldMaster("id_mg_magazyny");

            if (TGr[0]=="2")  //dokument rozchodowy nie umozliwia korekty ceny domyslnie opcja nie dopuszcza
            {
                SqlSetCommand(" SELECT cena0 FROM v_kpr WHERE id = :idd ");
                SqlAddParameter("idd",TGr[1]);
                SqlOpenQuery();
                TCena=ReadSelect();
                if (!Equals(TGr[2], TCena[0]))
                {
                    ShowM("Na dokumentach rozchodowych nie można korygować ceny!","Magazyn");
                    // Writing the stored price back undoes the user's edit after the warning.
                    SaveField("cena0", TCena[0]);
                }
            }
 
            if (idfirm=="USZ")
            {
                SqlSetCommand(" SELECT st_vat_n FROM sl_vat WHERE id = :idv ");
                SqlAddParameter("idv",TGr[3]);
                SqlOpenQuery();
                TV=ReadSelect();
                // A fixed 20% markup on top of VAT; e.g. cena0 10, VAT 23 gives 10 × 1.23 × 1.2 =
                // 14.76, rounded to 14.8.
                cen3=Round((TGr[2])*(1+TV[0]/100m)*1.2m,1);
                SaveField("cena3", cen3);
            }
           //oblicz cenę zakupu tylko gdy zakup jest w magazynie towarów handlowych
           if (idfirm=="CHM" || (TGr[0]=="1"))
           {
                // coalesce makes a warehouse without the flag count as false, so the markup is
                // skipped.
                SqlSetCommand(" SELECT coalesce(b_kmg3,false) FROM mg_magazyny WHERE id = :id_m ");
                SqlAddParameter("id_m",TGMr[0]);
                SqlOpenQuery();
                TM=ReadSelect();   
                if (TM[0])
                {
                    SqlSetCommand(" SELECT st_vat_n FROM sl_vat WHERE id = :idv ");
                    SqlAddParameter("idv",TGr[3]);
                    SqlOpenQuery();
                    TV=ReadSelect();   
                    
                    // A null wymiary becomes 0, which the check below treats as no markup.
                    SqlSetCommand(" SELECT coalesce(wymiary,'0')::numeric FROM mg_slin WHERE id = :id_s ");
                    SqlAddParameter("id_s",TGr[4]);
                    SqlOpenQuery();
                    TS=ReadSelect();      
                    if (TS[0] != 0)
                    {

                                // e.g. cena0 10, VAT 23, wymiary 30 gives 10 × 1.23 × 1.3 = 15.99.
                                cen3=Round(TGr[2]*(1+TV[0]/100m)*(1+TS[0]/100)  ,2);
                                SaveField("cena3", cen3);
                    }
                }   
            }             
        }  
     
    }
     
}
