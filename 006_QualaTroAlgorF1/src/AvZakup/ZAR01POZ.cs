/*
 * Event handlers for the ZAR01POZ grid: A00 hides columns named by a database parameter, A01 and
 * A33 refresh the grid or picture box, and A18 opens a name panel.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.AvZakup
{
   public class ZAR01POZ : AlgorBase
   {
      public void A00()
      {
         SqlSetCommand(" SELECT iksys.parametry('UKRYJKOLPOZYCJEFAK'::text) ", 0);
         SqlOpenQuery(0, null);
         var ile = ReadSelect(0);
         // The parameter's first value is split on commas into column names; when it is empty, no
         // columns are hidden.
         if (!IsEmpty(ile[0]))
         {
            c = ",";
            TName = SplitToTabl(ile[0], c);
            HideColumnPanel("ZAR01POZ", true, TName);
         }
      }
      public void A01()
      {
         GridRefresh("ZAR01POZ");
         RefreshPictureBox("ZAR01PZ");
      }
      //
      // Podpięta kolumna: ksnazwa on column
      // 
      public void A18()
      {
         // The panel opens only while editing.
         if (IsEdit())
         {
            ShowPanel("KSNAZWA", "nazwa");
         }
      }
      //
      // Działanie po zaakceptowaniu przez operatora (on acceptcommand)
      // 
      public void A33()
      {
         RefreshPictureBox("ZAR01PZ");
      }
   }
}
