/*
 * Resets kurs and nr_tabeli to 0.0 when the first value read for id_ks_waluta differs from its old
 * value.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvMagazyn  {
public class MR01_id_ks_waluta: AlgorBase {

public new void A03 ()
{ T= (object[])ReadField("id_ks_waluta","data_kurs");
  K=  ReadFieldOld("id_ks_waluta","data_kurs");

  // Static Equals treats two nulls as equal and compares boxed values by content.
  if( !Equals(T[0], K[0])) {  
    SaveField(new Object[] {"kurs",0.0,"nr_tabeli",0.0});
    }
}


public MR01_id_ks_waluta () {}

}

}
