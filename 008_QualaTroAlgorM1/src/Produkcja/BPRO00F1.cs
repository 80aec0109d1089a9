
/*
 * Builds a PDF path from the PRO00 panel's two project numbers and opens the file only if it
 * exists.
 */
namespace QualaTro.Algor.M1.Produkcja
{
   public class BPRO00F1 : AlgorBase
   {
      public void A00()
      {
         T = ReadFieldPanel("PRO00", "nr_projekt", "nr_projekt2");
         // The query only joins strings: t1 A1 and t2 B2 yield c:\prezentacja\A1_B2.pdf.
         SqlSetCommand("select 'c:\\prezentacja\\'||:t1||'_'||:t2||'.pdf' ");
         SqlAddParameterT<string>("t1", T[0]);
         SqlAddParameterT<string>("t2", T[1]);
         SqlOpenQuery(0, null);
         KOM = ReadSelect(0);
         sciezka = KOM[0];
         if (ExistsFile(sciezka))
         {
            OpenFile(sciezka);
         }
      }
   }
}
