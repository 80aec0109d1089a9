/*
 * Fills zlepr and id_kontr_perso from the first package whose composed order number begins with
 * the text in f_zlec.
 */
using System.Linq;
namespace QualaTro.Algor.M1.LanraVan
{
  public class PRR06KSPEC_f_zlec: AlgorBase 
  {
public  void A03 ()
{
    T = ReadField("f_zlec"); // T   = [text]   
    // An empty pattern '^' would match every row, so the lookup is skipped.
    if (!IsEmpty(T[0]))
    {
      // The number is built as year/register/number.sub-number with zero padding, so number 7 and
      // sub-number 3 give 0007.03. The input is treated as a regular-expression prefix.
      s1 = @"
            	     select zlepr,
                            id_kontr_perso
                     from kraty.kr_paczki pa
                     join kraty.kr_zlec zl on zl.id = pa.id_kr_zlec
                     join kraty.kr_rejestry_zlec rz on rz.id = zl.id_kr_rejestry_zlec
                     where zl.rok_kal||'/'||rz.rejestr||'/'||lpad(nr_zlec::text,4,'0')::text||'.'||lpad(nr_podzlec,2,'0')::text~('^'||:zlec)
                     limit 1"; 
      SqlSetCommand(s1);
      SqlAddParameterT<string>("zlec",T[0]);
      SqlOpenQuery ();
      K   = ReadSelect(0);
      // When nothing matches, both target fields keep their current values.
      if ( IsSelect) 
      { 
      SaveField ("zlepr",K[0],"id_kontr_perso",K[1]);
      } 
    }
}
}
}
