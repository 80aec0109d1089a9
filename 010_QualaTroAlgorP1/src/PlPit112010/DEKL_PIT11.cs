namespace QualaTro.Algor.P1.PlPit112010
{
    public class DEKL_PIT11 : AlgorBase
    {
        public void A99()
        {
           //Wywołanie algorytmu wypełnienia pit11
       DeklPit11(@"D:\TelbeTix\Pit8c\Pit8c\xsd\PIT-11(17)_v1-1.xsd");
       // Dane nagłówka
       DeklNaglowek(1,"2009-01-01","2009-12-31","0204");

       //Wypełnienie zestawu podmiot1
       DeklPodmiotOsNiefiz(1,0,"1123456987","MILUSIŃSCY I SPÓŁKA S.A.","015803782");
       //Wypełnienie miejsca zamieszkania lub siedziby płatnika
       DeklPodmiotAdresPolski(1,"MAZOWIECKIE","WARSZAWSKI","M.ST.WARSZAWA","MIŁA","5","","WARSZAWA","00-234","WARSZAWA");

       //Wypełnienie zestawu podmiot2
       DeklPodmiotOsFiz(2,1,"5999999991","ADAM","KOWALSKI","1980-01-01","80010111111");
       //Wypełnienie adresu podatnika
       DeklPodmiotAdresPolski(2,"MAŁOPOLSKIE","KRAKOWSKI","M.KRAKÓW","KWIATOWA","1","2","KRAKÓW","30-001","KRAKÓW");

       //Pozostałe pola przychód, koszty, zaliczka,
       DeklPozSzcz("P_35",1);
       // Amounts are plain decimals with two places, for example 1000.23 as income and 178.23 as
       // costs.
       DeklPozSzcz("P_36",1000.23);
       DeklPozSzcz("P_37",178.23);
       DeklPozSzcz("P_39",0.00);
       DeklPozSzcz("P_40",13.00);

        //Przetwarzanie dokumentu
        this.s=DeklValiduj();
        // The validation result is only shown, so saving below still runs whatever it reports.
        Show(s);

        // The value returned by saving is what DeklShow receives to display the stored
        // declaration.
        this.i=DeklSave();
        DeklShow(i);

  }
    }
}
