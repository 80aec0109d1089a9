using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztysla
{
    /// <summary>
    /// Report class whose A40 deletes expense document series (KOZ, KO1, KO2), either all of them
    /// or the one whose symbol the user enters.
    /// </summary>
    public partial class ROZKOSZTSLA : ReportBase
    {
        /// <summary>
        /// Kasuje wszystkie dowody kosztowe lub dowody o podanym symbolu
        /// </summary>
        public void A40()
       {

           ZSINIT(aaa);
           ZSINIT("id_ks_oddzial", o);

           x = "";
           x = MyInputBox("TextBox", "Wprowadź symbol dowodu: \n (pusty-kasowanie wsystkich SD kosztowych) ", x, "");

           // A cancelled dialog returns the text "Cancel", so that text is never treated as a
           // symbol.
           if (!("Cancel" == x))
           {
               if (IsEmpty(x))
               {
                   ProgressStart();
                   ZSDELSD(aaa, "KOZ");
                   ZSDELSD(aaa, "KO1");
                   ZSDELSD(aaa, "KO2");

                   ProgressStop();

                   sm = "Wszystkie dowody kosztowe zostały skasowane";
                   ShowM(sm, "Komunikat", 0);

                   return;
               }

               // Reached only with a non-empty symbol, since the empty case returns above.
               if (!IsEmpty(x) && x != "Cancel")
               {
                   y = Trim(x);
                   // The list and the trimmed input are wrapped in commas, so only a whole symbol
                   // of the list passes.
                   g = Contains(",KO1,KO2,KOZ,", "," + y + ",");

                   if (g)
                   {
                       ProgressStart();
                       ZSDELSD(aaa, y);

                       ProgressStop();

                       sm = "Dowody sd= " + y + " zostały skasowane";
                       ShowM(sm, "Komunikat", 0);
                       return;

                   }
                   else
                   {
                       ShowM("Kasować można tylko dokumenty kosztowe", "Komunikat", 0, 2);
                   }

                   return;
               }

           }
       }


    }/* END ROZKOSZTSLA */


} /* END KOSZTYSLA */
