/*
 * Strips litre-size markings from the item name in naz, prints one "p02" row through DruP with
 * columns chosen by n_uklad, then zeroes the ra_ totals shared with the rest of the class.
 */
using QualaTro.Algor;


namespace QualaTro.Report.M1.IxvaVan
{
/// <summary>
/// Rozliczenie kosztów
/// </summary>
public partial class FASA01:ReportBase
{
public void A12()
{
                                             // Each call removes one literal text, so comma, dot
                                             // and spaced forms each need their own line.
                                             naz = Replace(naz,"2L","");
                                             naz = Replace(naz,"1L","");
                                             naz = Replace(naz,"0,75L","");
                                             naz = Replace(naz,"0.75L","");
                                             naz = Replace(naz,"0,75 L","");
                                             naz = Replace(naz,"0,7L","");
                                             naz = Replace(naz,"0.7L","");
                                             naz = Replace(naz,"0,5L","");
                                             naz = Replace(naz,"0.5L","");

                        if(n_uklad == 1)
                        {
                    // Unit price is the value over the quantity, rounded to two places, or 0 when
                    // the quantity is zero; for example 10 over 4 gives 2.5.
                    cena1 = ra_3!=0?Round((ra_5/ra_3),2):0d;
                            DruP( "p02",ind,naz,jm,ra_3,cena1,ra_5,ra_6);
                        }
                        else if(n_uklad == 2)
                        {
                            
                        // The last column is the difference ra_6 minus ra_5.
                        DruP( "p02",ind,naz,jm,ra_3,ra_5,ra_6,ra_6-ra_5);
                        }
                        else if(n_uklad == 3)
                        {
                    cena2n = ra_3!=0?Round((ra_6/ra_3),2):0d;
                            DruP( "p02",ind,naz,jm,ra_3,cena2n,ra_5,ra_6);
                        }
                        else if(n_uklad == 4)
                        {
                            DruP( "p02",ind,naz,jm,ra_3,ra_4,ra_6,ra_6-ra_4);
                        }
        // Clearing the totals after printing keeps them out of the next row.
        ra_3=0m;
        ra_4=0m;
        ra_5=0m;
        ra_6=0m;
        ra_7=0m;

    }
}
}
