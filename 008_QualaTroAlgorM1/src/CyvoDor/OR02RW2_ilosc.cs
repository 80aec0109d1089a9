using System;

namespace QualaTro.Algor.M1.CyvoDor
{
  public class OR02RW2_ilosc:AlgorBase
  {
    public void A01() {
      TT1=(Object[])ReadField(new string[] {"ilosc"});
    } //A01
    public void A03() {
      TT2=(Object[])ReadField(new string[] {"ilosc"});
      // Recheck only when the quantity actually changed since A01.
      if(!Equals(TT1[0],TT2[0])) {
        T=(Object[])ReadField2(new string[] {"ilosc","id_mg_zam_obce_poz"});
        SqlSetCommand(" select coalesce(sum(ilosc),0) from mg_velsavik_pozycje where id_mg_zam_obce_poz=:id and opera='2' ");
        SqlAddParameterT<long>("id", T[1]);
        SqlOpenQuery();
        R=(Object[])ReadSelect();
        // No row read means nothing received, so treat the sum as 0.
        if(!IsSelect) R=Tabl(0);
        
        SqlSetCommand("select coalesce(sum(ilosc),0) from mg_zam_obce_poz where id=:id");
        SqlAddParameterT<long>("id", T[1]);
        SqlOpenQuery();
        R1=(Object[])ReadSelect();
        // If entered quantity plus already received (opera '2' lines) exceeds the ordered
        // quantity, cap it at the outstanding part and save it in the field, e.g. ordered 10,
        // received 7, entered 5 gives 3.
        if(T[0]+(R[0])>(R1[0])) {
          il=(R1[0])-(R[0]);
          SaveField("ilosc", il);
        }
      }
    } //A03
  } //class OR02RW2_ilosc
} //namespace
