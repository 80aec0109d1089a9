/*
 * Runs a fixed sequence of ZS calls labelled "Odchylenia od cen 320", bracketed by ProgressStart
 * and ProgressStop.
 */
namespace QualaTro.Algor.Koszty.Kosztychm
{
  public partial class ROZKOSZTCHM : ReportBase
  {
    public   void A02_old()
    {
      ProgressStart();
      ZSINIT(aaa);
      ZSINIT("id_ks_oddzial", o);
      ZSINIT("sdowo", "K81");
      ZSINIT("opis", "Odchylenia od cen 320");
      ll = ZSO("sw","320","");
      x1 = ZSO("mw","501.......","01");
      lm = x1;
      ZSWSP(ll, lm);
      // z1 holds the ll value from before ZSN, and ZSS receives it as its last argument.
      z1 = ll;
      ZSN("mw", "501xxxxxxx", "01", 1, "501xxxxxxx03", 2, "320", true, true);
      ZSS(1, "4111", 2, "490", z1);
      ProgressStop();
    }
  } // ROZKOSZTCHM
} // QualaTro.Algor.Koszty.Kosztychm
