/*
 * When a document type is set, copies that type's opera value into the record and, if numer_dok is
 * still zero, assigns the next free number for that type and year.
 */
namespace QualaTro.Algor.W1.CvWyposazenie
{
    public class WR01DOK_id_wp_typ_dokumentu : QualaTro.Algor.AlgorBase
    {
        public void A03()
        {
            TGr = (object[])ReadField2("id_wp_typ_dokumentu", "numer_dok", "rok");
            if (TGr[0] > 0)
            {
                SqlSetCommand(" SELECT opera FROM wp_typ_dokumentu WHERE id=:idd ");

                SqlAddParameter("idd", TGr[0]);
                SqlOpenQuery();
                TOp = (object[])ReadSelect();
                SaveField("opera", TOp[0]);
                // Example: existing numbers up to 7 for this type and year give 8; with no
                // matching rows coalesce yields 0, so numbering starts at 1.
                if (TGr[1] == 0)
                {
                    //numer wewnetrzny
                    SqlSetCommand(" SELECT coalesce(max(numer_dok),0)+1 FROM wp_dokumenty WHERE id_wp_typ_dokumentu=:typ AND rok=:r");
                    SqlAddParameter("typ", TGr[0]);
                    SqlAddParameter("r", TGr[2]);
                    SqlOpenQuery();
                    TNum = (object[])ReadSelect();
                    SaveField("numer_dok", TNum[0]);
                }


            }



        }
	}
}
