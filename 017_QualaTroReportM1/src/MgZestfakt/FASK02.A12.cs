/*
 * Prints one summary row for an accumulated group when its counter exceeds one, with columns
 * chosen by n_uklad, then clears the counter and totals.
 */
using QualaTro;
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgZestfakt
{
  public partial class FASK02 : ReportBase
  {
    public void A12()
    {
  if (lp_a > 1)
    {
    // Volume markings are stripped from the name before printing.
    naz = Replace(naz,"2L","");
    naz = Replace(naz,"1L","");
    naz = Replace(naz,"0,75L","");
    naz = Replace(naz,"0.75L","");
    naz = Replace(naz,"0,75 L","");
    naz = Replace(naz,"0,7L","");
    naz = Replace(naz,"0.7L","");
    naz = Replace(naz,"0,5L","");
    naz = Replace(naz,"0.5L","");
  if (n_uklad == 1)
  {
  // Average price is total over quantity, e.g. 10 / 4 = 2.50; zero quantity yields 0.
  cena1 = ra_3 != 0 ? Round(ra_5 / ra_3, 2) : 0.0;    DruP("p02",ind,naz,jm,ra_3,cena1,ra_5,ra_6);
  }
  else if (n_uklad == 2)
  {
    DruP("p02",ind,naz,jm,ra_3,ra_5,ra_6,ra_6 - ra_5);  
  }
  else if (n_uklad == 3)
  {
  cena2n = ra_3 != 0 ? Round(ra_6 / ra_3, 2) : 0.0;    DruP("p02",ind,naz,jm,ra_3,cena2n,ra_5,ra_6);
  }
  else if (n_uklad == 4)
  {
    DruP("p02",ind,naz,jm,ra_3,ra_4,ra_6,ra_6 - ra_4);  
  }
    }  
    // The reset runs even when no row was printed, so each group starts at zero.
    lp_a = 0;
  
    ra_3 = 0m;
    ra_4 = 0m;
    ra_5 = 0m;
    ra_6 = 0m;
    ra_7 = 0m;
    }
  }
}
