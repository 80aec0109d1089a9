/*
 * Recalculates one position row: reads id, quantity and price, stores quantity and a rounded line
 * value under "Rpoz" as "Tsum", sums "Rpoz" into the "narzedziownia" entry of "Rnarz", then reads
 * both back into Tpoz and Tnarz before calling A40.
 */
using QualaTro.Algor;
using Microsoft.CSharp;


namespace QualaTro.Algor.N1.AvNarzedziownia { 
    #line 1 "AvNarzedziownia\\NR01SPEC.alg"
    public partial class NR01SPEC : AlgorBase {
        #line 2
        #line 3
        #line 5
        public void A10 () {
            #line 6
            ID = ReadField ("id_na_velsavik", "opera", "id_na_slin", "ilosc");

            #line 7
            SqlSetCommand (" SELECT coalesce(zestaw,false) FROM na_slin WHERE id = :_id ");
            #line 8
            // ID[2], the id_na_slin field, keys this lookup of the zestaw flag, which coalesce
            // turns to false when it is null.
            SqlAddParameterT<long> ("_id", ID [2]);
            #line 9
            SqlOpenQuery ();
            #line 10
            TZ = ReadSelect ();
            #line 12
            Rpoz = ReadField ("id", "ilosc", "cena");
            #line 13
            RpozC = Tabl (0, 0M, 0M);
            #line 14
            // Null fields take RpozC's zeros, so the arithmetic below never meets nulls.
            Rpoz = CoalesceT (Rpoz, RpozC);
            #line 15
            DTVRemove ("Rpoz", ToString (Rpoz [0]));
            #line 16
            Tsum = Tabl (0, 0);
            #line 17
            Tsum [0] = Rpoz [1];
            #line 18
            // Line value is quantity times price to two places, e.g. 2 × 10.555 = 21.11.
            Tsum [1] = Round (Rpoz [1] * Rpoz [2], 2);
            #line 19
            DTVAddTabl ("Rpoz", ToString (Rpoz [0]), "Tsum");
            #line 20
            // Comes after DTVAddTabl so the sum includes this row's new Tsum.
            DTVSum ("Rpoz", "Rnarz", "narzedziownia");
            #line 21
            Tpoz = DTVTabl ("Rpoz", ToString (Rpoz [0]));
            #line 23
            Tnarz = DTVTabl ("Rnarz", "narzedziownia");
            #line 25
            A40 ();
            #line 26
        }
        #line 28
    }
}
