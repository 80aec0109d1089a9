/*
 * When field nrinw is non-empty, saves to field sciezka the opis of a FOLDERSRO dictionary entry
 * followed by that value.
 */
namespace QualaTro.Algor.S1.CvSrodki
{
    public class TR01_nrinw : AlgorBase
    {
        public void A03()	/* #reads, #saves */
        {
            R=ReadField("nrinw");

            if (!IsEmpty(R[0])) {
            s1=@" select p.opis 
                        from firma_slownik_poz p
            		    left join firma_slownik s on s.id=p.id_firma_slownik
            		  	where s.kods='FOLDERSRO' limit 1";
            SqlSetCommand(s1);
            SqlOpenQuery();
            T=ReadSelect();
            if (IsSelect) {
            // Slashes become underscores, so 12/3 is appended as 12_3.
            SaveField("sciezka",T[0]+Replace(R[0],@"/","_"));
            }
            }
        }
    }
}
