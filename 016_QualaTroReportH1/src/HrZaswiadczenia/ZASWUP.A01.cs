/*
 * Draws one page of a printed notice to a labour office saying that the person named in the t
 * array was hired, with dotted blank fields for the contract and pay details. A01 places each line
 * through Draw calls at a vertical position held in p, and moves p down by fixed steps. Before
 * several blocks it sets linie and then calls A19. It reads the shared fields lp, t, nazwa_up1,
 * nazwa_up2 and opis_dod.
 */
namespace QualaTro.Report.H1.HrZaswiadczenia
{
 public partial class ZASWUP:QualaTro.Algor.ReportBase
 {
 //-----------------------------------------------------------------------------
   public void A01()   //--przygotowanie wydruku--------------------------------
 {
   // NowaStrona is called only when lp is above zero, before anything is drawn.
   if(lp>0) NowaStrona();

             // The addressee block sits at fixed coordinates, x 120 and y 50 to 65 in steps of 5,
             // so it does not depend on p.
             Draw("STR", "Urząd Pracy", "Courier New", 11, 1, 0, 0, 0, 120,  50, 0);
             Draw("STR", "w",         "Courier New", 11, 1, 0, 0, 0, 120,  55, 0);
             Draw("STR", nazwa_up1,    "Courier New", 11, 1, 0, 0, 0, 120,  60, 0);
             Draw("STR", nazwa_up2,    "Courier New", 11, 1, 0, 0, 0, 120,  65, 0);
             // t[7] is drawn alone near the top left in a smaller size 9 font.
             Draw("STR", t[7],         "Courier New",  9, 1, 0, 0, 0,   5,  25,0);

// p restarts at 40 for the body, and linie is set just before A19, as it is before every later A19
// call.
p=40; linie=8;
A19(); 
Draw("STR","Zgodnie z art. 36, ust. 6 ustawy z dnia 20.04.2004 r. o promocji zatrudnienia",   "Courier New", 10, 0, 0, 0, 0,    10, p,0);
p=p+5; 
Draw("STR","i instytucjach rynku pracy (tj. Dz. U. z 2004 r., Nr 99, poz. 1001), uprzejmie informuję,", "Courier New", 10, 0, 0, 0, 0,    5, p, 0);
p=p+5; 
Draw("STR","że zatrudniłem (powierzyłem wykonanie innej pracy zarobkowej) Pana(ią)",           "Courier New", 10, 0, 0, 0, 0,    5, p, 0);
p=p+5; 

// The dots go one unit below p and the name goes at p from x 40, so the bold name lies over the
// dots on the same row.
Draw("STR","...........................................................................................",                                                  "Courier New", 10, 0, 0, 0, 0,    5,  p+1, 0, 0, 1);
Draw("STR",t[1]+" "+t[2],                                                     "Courier New", 10, 1, 0, 0, 0,   40,  p,0);               //imie i nazwisko
        p=p+5; 
Draw("STR","zamieszkały(a) w",                                                "Courier New", 10, 0, 0, 0, 0,    5, p,0);
// The leading spaces keep the dots from starting under the label drawn at the same x and row.
Draw("STR","                 ..........................................................................",   "Courier New", 10, 0, 0, 0, 0,    5, p+1,0, 0, 1);
Draw("STR",t[4],                                                              "Courier New", 10, 1, 0, 0, 0,   50, p,0);
p=p+5; 
Draw("STR","na podstawie: ",                                                    "Courier New", 10, 0, 0, 0, 0,    5, p,0);
p=p+5; 
// The contract lines stay unfilled, and the asterisks refer to the footnote at the end.
Draw("STR"," - umowy o pracę w wymiarze ............................. * z dniem .................",       "Courier New", 10, 0, 0, 0, 0,    20,  p,0);                    //umowa
p=p+5;
Draw("STR","zawartej na ......................................................................",                      "Courier New", 10, 0, 0, 0, 0,    25, p,0);
linie=2;  A19();
Draw("STR"," - umowy zlecenia lub agencyjnej bez*, z* obowiązkiem ubezpieczenia społecznego*", "Courier New", 10, 0, 0, 0, 0,    20,  p, 0);      //umowa
p=p+5; 
Draw("STR","z dniem ............. zawartej na czas ...............................",                       "Courier New", 10, 0, 0, 0, 0,    25, p, 0);
linie=2;  A19();
Draw("STR","- innej* .......................................... z dniem ........................",  "Courier New", 10, 0, 0, 0, 0,    20,  p, 0);      //umowa
p=p+5; 
Draw("STR","zawartej na czas .................................................................",                       "Courier New", 10, 0, 0, 0, 0,    25, p, 0);
linie=2;  A19();
Draw("STR","z wynagrodzeniem: (łącznie)",                                       "Courier New", 10, 0, 0, 0, 0,    5, p,0);     //wynagrodzenie
p=p+5; 
Draw("STR","- niższym, równym lub wyższym *", "Courier New", 10, 0, 0, 0, 0,   10,  p,0);
p=p+5; 
Draw("STR","od połowy najniższego wynagrodzenia pracowników w gospodarce.",     "Courier New", 10, 0, 0, 0, 0,    5,  p,0);
linie=2;  A19();
Draw("STR","W/w Pan(i) oświadczył(a), że pozostaje w rejestrze bezrobotnych prowadzonym przez Wasz", "Courier New", 10, 2, 0, 0, 0,    5, p, 0);
p=p+5;
Draw("STR","urząd pracy.",       "Courier New", 10, 2, 0, 0, 0,    5, p,0);
p=p+10;

// The height of opis_dod can vary, so the next step uses yDraw, read after DrawY.
DrawY("STR",opis_dod,           "Courier New", 10, 1, 0, 0, 0,    10, p,0,0,0,   250);
// When yDraw is 0, p grows by 25; when yDraw is 12 it grows by 37, which leaves a 25-unit gap
// above the signature dots.
p=p+((yDraw==0) ? 25 : yDraw+25);
Draw("STR","............................",       "Courier New",  10, 0, 0, 0, 0,  135,  p,0);
p=p+5;
Draw("STR","podpis pracodawcy lub",       "Courier New",  9, 2, 0, 0, 0,  142,  p,0);
p=p+4;
Draw("STR","osoby upoważnionej      ",       "Courier New",  9, 2, 0, 0, 0,  150,  p,0);
                                                                                                                      linie=5;
A19();

Draw("STR","* niepotrzebne skreślić",                                          "Courier New", 10, 2, 0, 0, 0, 5, p,0);
// p still moves down after the footnote, so when A01 returns it points one row below the footnote.
p=p+5; 
  }
 }
}
