/*
 * Asks one question, then for every selected configuration row (or the current row when nothing is
 * selected) stores template files from a fixed path list as large objects against
 * wpx_oplaty_config. The answer decides which list positions are stored.
 */
using QualaTro;
using System;
namespace QualaTro.Algor.F1.Finanse
{
   public class BOPL00A:AlgorBase
   {
      public void A00()
      {
         k=ShowM("Czy zapisać szablon opłaty zmiennej ?","Komunikat",4,1);
         i1=1;
         // When k is 6, storage starts at the second path; otherwise only the first path is
         // stored.
         if ((k==6)) i1=2;
         T=ReadField(new string[]{"id","oddz","zlew","path_wzor1"});
         st=this.GridSelRow();
         if ((IsEmpty(st))) st=ToString(T[0]);
         // Only digits, commas, whitespace and minus signs survive, so st becomes the id list for
         // the IN clause.
         st=System.Text.RegularExpressions.Regex.Replace(Convert.ToString(st),@"[^0-9,\s-]","");
         s1=("select id,oddz,zlew,path_wzor1 from public.wpx_oplaty_config where id in ("+st+") order by zlew");SqlSetCommand(s1);
         SqlOpenQuery(1);
         dynamic w;
         while(SqlRead(1,out w))
         {
            i1=1;
            if ((k==6)) i1=2;
            T[0]=w[0];
            T[1]=w[1];
            T[2]=w[2];
            T[3]=w[3];
            if ((!IsEmpty(T[0])))
            {
               T[3]="C:\\OPŁATY\\wzor2020.docx|C:\\OPŁATY\\wzor2020_zm.docx|C:\\OPŁATY\\wzor2020_ryb.docx|C:\\OPŁATY\\wzor2020_rybpyt.docx|C:\\OPŁATY\\wzor2020_podw.docx|";
               if (((string)T[3]).Contains(@"|"))
               {
                  int a1=0;
                  // The trailing separator yields an empty sixth segment; a1 is its 1-based
                  // position.
                  foreach (string jj in ((string)T[3]).Split('|'))
                  {
                     a1=a1+1;
                     if ((i1==a1) && System.IO.File.Exists(jj))
                     {
                        long id=T[0];
                        opis=T[1]+Coalesce(T[2],"")+a1.ToString();
                        LargeObjectWrite("wpx_oplaty_config",-1,jj,true,opis,true);
                        // Advancing i1 chains the match onto the next path, so starting at 2
                        // stores paths 2 through 5.
                        if ((i1>1))
                        {
                           i1++;
                        }
                     }
                     else if ((i1==a1) && (i1>1))
                     {
                        // A missing file still advances the chain.
                        i1++;
                     }
                  }
               }
            }
         }
      ShowM("Zapisane","",0);
      }
   }
}
