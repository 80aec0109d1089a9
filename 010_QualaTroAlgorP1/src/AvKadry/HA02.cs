/*
 * Draws a fixed help page in Polish. The page tells the user which fields to fill in so that the
 * engagement form and the employment contract print correctly. A00 sets two fonts and two colours
 * and then draws a title and seven lines of text at hard-coded positions.
 */
namespace QualaTro.Algor.P1.AvKadry
{
    public class HA02 : AlgorBase
    {
        public void A00()
        {
            this.font = (this.Tabl(new object[] { "Verdana", 9, 0 }));
            this.font1 = (this.Tabl(new object[] { "Tahoma", 16, 1 }));
            this.color = ("0;0;0");
            this.color1 = ("78;65;135");
            // The font is passed as the name string "font1", not as the field assigned above, and
            // the colour is passed as the field value.
            this.DrawString("Opisy składników w angażu", "font1", this.color1, 320, 25);
            // Body lines start at x=10 and step down 30 units each, from y=70 to y=250, so a
            // seventh item would go at y=280.
            this.DrawString("Dla potrzeb poprawnego wydruku angażu i umowy o pracę należy uzupełnić:", "font", this.color, 10, 70);
            this.DrawString("1.  Lp - kolejność w jakiej będą się drukowały składniki angażowe ", "font", this.color, 10, 100);
            this.DrawString("2.  Nazwa przed składnikiem - opis jaki wydrukuje się przed składnikiem angażowym", "font", this.color, 10, 130);
            this.DrawString("3.  Nazwa po składniku - opis jaki ewentualnie wydrukuje się po składniku angażowym", "font", this.color, 10, 160);
            this.DrawString("4.  Drukować zerowe wartości - parametr określający czy wydrukują się zerowe wartości przy zmianie składnika angażowego", "font", this.color, 10, 190);
            this.DrawString("5.  Drukować na angażu - parametr określający czy dany składnik angażowy ma się drukować na angażu", "font", this.color, 10, 220);
            this.DrawString("6.  Drukować na umowie - parametr określający czy dany składnik angażowy ma się drukować na umowie", "font", this.color, 10, 250);
        }
    }
}
