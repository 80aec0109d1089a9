/*
 * Fills the day fields of OCA10A through OCA10G with seven consecutive dates, starting from the
 * first date held in the OCA09 weeks value.
 */
using System;

using QualaTro.Algor.M1;

namespace QualaTro.Algor.M1.LantaRex
{
  public class OCA09 : AlgorBase
   {
    public void A00()//TOOLSTRINPANELINIT
    {
      // Only the text before the first '|' is parsed as the start date; a value with no '|' is
      // parsed whole.
      DateTime TT = ToDateTime(GetToolStripValue("OCA09", "OCA09_weeks").Split('|')[0]);
        // Each field gets the current date as dd/MM/yyyy before it advances a day, so OCA10G ends
        // six days after OCA10A.
        SetToolStripValue("OCA10A", "OCA10A_day", TT.ToString("dd/MM/yyyy")); TT = TT.AddDays(1);
        SetToolStripValue("OCA10B", "OCA10B_day", TT.ToString("dd/MM/yyyy")); TT = TT.AddDays(1);
        SetToolStripValue("OCA10C", "OCA10C_day", TT.ToString("dd/MM/yyyy")); TT = TT.AddDays(1);
        SetToolStripValue("OCA10D", "OCA10D_day", TT.ToString("dd/MM/yyyy")); TT = TT.AddDays(1);
        SetToolStripValue("OCA10E", "OCA10E_day", TT.ToString("dd/MM/yyyy")); TT = TT.AddDays(1);
        SetToolStripValue("OCA10F", "OCA10F_day", TT.ToString("dd/MM/yyyy")); TT = TT.AddDays(1);
        SetToolStripValue("OCA10G", "OCA10G_day", TT.ToString("dd/MM/yyyy"));
    }


    public void A01() {}
        
  }
}
