/*
 * Reruns A01 for each entry in TNameSub whose fifth DTVRead value contains my_sub, clearing that
 * entry's field when b_change is set. It then copies my_sub's stored value into a view named after
 * its "B:" target.
 */
namespace QualaTro.Algor.B1.AvBudzetowanie
{
  using System;
  using QualaTro.Algor;

  public partial class COMBOSUB : AlgorBase
  {
    public void A02()
    {
      if (IsSub)
      {
        foreach (var sub in TNameSub)
        {
          x = DTVRead(WK_keyT, sub, 5);
          if (Contains(DTVRead(WK_keyT, sub, 5), my_sub))
          {
            // A01 works on my_sub, so it is swapped in for this entry and restored afterwards.
            Object previousSub = my_sub;
            my_sub = sub;
            A01();
            my_sub = previousSub;
            if ((bool)b_change)
            {
              SaveField(Substring(sub, 1), "");
            }
          }
        }
        if (Contains(DTVRead(WK_keyT, my_sub, 5), "B:"))
        {
          // For example, a value of "B:Kwota" gives pole "Kwota", so the view ":kwota" is written.
          pole = Replace(DTVRead(WK_keyT, my_sub, 5), "B:", "");
          wart = ReadField(Replace(my_sub, ":", ""));
          SaveView(my_sub, wart[0]);
          SaveView(":" + Lower(pole), wart[0]);
          A01();
        }
      }
    }
  }
}
