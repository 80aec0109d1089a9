/*
 * When the id_kr_zlec_spec field is positive, reads the highest lporz_s stored for that id in
 * kraty.kr_zlec_dodatki and saves that value plus one into the lporz_s field.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LanraVan
{
    public class PRR02D_id_kr_zlec_spec : AlgorBase
    {
        /// <summary>
        ///  Номер п/п у спецификации, если не 0 
        /// </summary>
        public void A03()
        {
            TGr = ReadField2(new string[] { "id_kr_zlec_spec" });           
            if (TGr[0] > 0)
            {
                // coalesce turns "no matching rows" into 0, so the first entry for an id gets 1.
                SqlSetCommand(" SELECT coalesce(max(lporz_s),0)+1 FROM kraty.kr_zlec_dodatki WHERE id_kr_zlec_spec=:idd ");
                SqlAddParameter("idd", TGr[0]);
                SqlOpenQuery(); 
                TNaz = ReadSelect(0);
                SaveField("lporz_s", TNaz[0]);
            }
            
        }
    }
}
