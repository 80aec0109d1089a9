using System;
namespace QualaTro.Algor.B1.SitFunkcje
{
///<summary>
//*****Algorytm przepisania z roku rok  do przeglądów na rok na+1 *** lp 12 "LORVODEX01".
///<summary>
    public class LORVODEX01 : AlgorBase
    {
        ///<summary>
        //****************** Przepisanie przeglądów z roku bieżącego na +1 rok- ubezpieczenia - zallelor_ubezpieczenia *******
        ///<summary>
		///<pg id='A001' name='Przepisanie przeglądów z roku bieżącego na +1 rok- ubezpieczenia'>
        //populacja. mini_populacja83
		///<category>Algor/Sit/AutoZallelor</category>		
        public void A00()
        //[[ALGOR-OBI SITOG001]] 
		{
            // The source year comes from rokKal; the target is always x+1.
            x = rokKal;
            y = ShowM("Czy przepisać przeglądy z roku "+ Convert.ToString(x)+" na rok "+Convert.ToString(x+1)+" ?", "SiT", 4, 1);

            // The carry-over runs only when the answer stored in y is 6; any other answer leaves
            // the data untouched.
            if (y == 6)
            {
                SqlSetCommand(" SELECT rodzaj FROM zallelor_ubezpieczenia WHERE extract(year from data_od) = :_rok and rodzaj = 'S' ");
                SqlAddParameterT<short>("_rok", x);
                SqlOpenQuery(1);

                // The single row read here is only a presence check: any row with rodzaj 'S' for
                // that year is enough to run the carry-over.
                TOp=(object[]) ReadSelect(1);
                if (!(IsSelect))
                {

                    ShowM("Brak pozycji do przepisania z roku " + Convert.ToString(x) + " na rok " + Convert.ToString(x+1)+ "!!!", "SiT", 0, 2);


                }
                else
                {
                // The year is cast to int2 so the call matches the smallint parameter of
                // przepisz_przeglady.
                SqlSetCommand(" SELECT przepisz_przeglady(:_rok::int2) ");
                SqlAddParameterT<short>("_rok", x);
                SqlOpenDml();
                ShowM("Przepisanie przeglądów na nowy rok zostało wykonane", "SiT", 0, 0);

                }
            }
                
        }
		/// </pg>;
    }
}
