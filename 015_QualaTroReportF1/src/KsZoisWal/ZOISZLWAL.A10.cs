/*
 * When wnw and maw are both nonzero, prints their positive difference in one of two columns;
 * fl_pers ends true only if that line was printed.
 */
using QualaTro.Algor;
namespace QualaTro.Report.F1.KsZoisWal
  {
    public partial class ZOISZLWAL:ReportBase
     {
     public void A10()
      {
      fl_pers = false;
      if (wnw != 0m && maw != 0m)
       {
        // Equal values also take this branch, printing zero in the first column.
        if (wnw >= maw)
         {
          LineMove(-1, 1);
          DruP(pw, "", "", "", "", "", "", "", "", "", "", "", "", wnw - maw, "");
          fl_pers = true;
          return;
         }
        LineMove(-1, 1);
        DruP(pw, "", "", "", "", "", "", "", "", "", "", "", "", "", maw - wnw);
        fl_pers = true;
       }
      }
     }
   }
