using System.Windows.Forms;
using QualaTro.Algor;


namespace QualaTro.Algor.M1.CvMagazyn
{
    /// <summary>
    /// Quantity check for a warehouse document line: A01 snapshots the quantity before editing so
    /// A03 can tell whether it changed.
    /// </summary>
    public class MR01SPEC_ilosc : AlgorBase
    {
        public void A01()
        {
          // Sprawdzenie poprawności ilości
          TT1 = ReadField(new string[] { "ilosc" });
        }


        public void A03()
        {
          // Sprawdzenie ilości - nie może być mniejsza od zera ilość przych.
          TVelsavik = ReadFieldMaster(new string[] { "id_mg_dowody" });
          TGr = ReadField(new string[] { "opera", "ilosc" });
          // An "opera" value of "1" marks a receipt document; negative quantities stop validation
          // here.
          if(TGr[0] == "1" && TGr[1] < 0)
          {
            ShowM("Na dokumentach przychodowych ilość nie może być mniejsza od zera!", 
                  "Magazyn", 0, 2);
            result = false;
            return;
          }
          // Sprawdzenie ilości - nie może być mniejsza od zera ilość rozch.
          SqlSetCommand(" SELECT typdo~'MM' FROM mg_dowody WHERE id = :idd ", 0);
          SqlAddParameter("idd", TVelsavik[0]);
          SqlOpenQuery(0, null);  // Otwarcie danych ze zmiennej SQL0
          TW = ReadSelect(0);
          // Blocks negative quantities on MM transfer documents.
          if(TW[0] && TGr[1] < 0) // obrót - nie może być mniejszy od zera
          { 
            ShowM("Na dokumentach MM ilość nie może być mniejsza od zera!", 
                  "Magazyn", 0, 2);
            result = false;
            return;
          }


          // Sprawdzenie przelicznika
          TT2 = ReadField(new string[] { "ilosc" });
          // The alternative-unit quantity is recalculated and saved only when the quantity differs
          // from the value read in A01.
          if(!Equals(TT1[0], TT2[0]))
          {       
            // Pobranie przelicznika
            T = ReadField(new string[] { "id_mg_przeliczniki", "ilosc_przel", "ilosc" });
            // Defaults to the plain quantity, which is saved when the line has no conversion
            // factor or it yields zero.
            il_prz = T[2];
            if(!IsEmpty(T[0]))
            {         
              SqlSetCommand(" SELECT id_mg_jmiar, coalesce(przelicznik,0) FROM mg_przeliczniki WHERE id = :id_p ", 0);
              SqlAddParameterT<long>("id_p", T[0]);
              SqlOpenQuery(0, null);  // Otwarcie danych ze zmiennej SQL0
              TJmP = ReadSelect(0);
              if(!IsSelect)
                TJmP = Tabl(new object[] { 0, 0});
              else
              {       
                if(TJmP[1] != 0)
                {
                  // Example: quantity 10 with factor 4 gives 2.5; a zero factor leaves the plain
                  // quantity in place.
                  il_prz = Round(T[2] / TJmP[1], 4);
                }
              }
            }
            SaveField("ilosc_przel", il_prz);
          }
        }  
    }  
}
