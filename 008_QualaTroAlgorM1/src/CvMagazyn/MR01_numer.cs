/*
 * Checks a changed number: A01 keeps the value before editing, and A02, run after it, asks the
 * database to validate a new number for the record id.
 */
using QualaTro.Algor;
using System;
using System.IO.Ports;
using System.Windows.Forms;
// dowolne using należy umieścić tutaj

namespace QualaTro.Algor.M1.CvMagazyn {
    public class MR01_numer : AlgorBase {
      public void A01() {
        TT1= (object[]) ReadField("numer");
      }

      public void A02() {
        TT2= (object[]) ReadField("numer", "id");
        if(!Equals(TT1[0], TT2[0]))
        {
          SqlSetCommand(" SELECT mg.mg_velsavik_nr_valid(:_id::bigint, :_nr::integer) ");
          SqlAddParameterT<Int64>("_id", TT2[1]); // id
          SqlAddParameterT<Int64>("_nr", TT2[0]); // nr
          SqlOpenQuery();
          KOM = (object[]) ReadSelect();
          // Any non-empty text from the check is shown to the user and rejects the change by
          // setting result to false.
          if(!IsEmpty(KOM[0]))
          {
            ShowM( KOM[0], "Komunikat", 0, 2);
            result=false;
          }
        }

      }
    }
}
