/*
 * Two steps of a partial report class: A47 scales column 3 of each row in table Q by zz1 and
 * passes it to ZSS, keyed by part of that row's konto, then drops tables Q and R; A08 sets ZSINIT
 * values and three ZSP entries.
 */
#pragma warning disable 109

using Microsoft.CSharp.RuntimeBinder;


using QualaTro.Algor;

namespace QualaTro.Algor.Koszty.Kosztyzws
{ 
    #region ROZKOSZTZWS
    
public partial class ROZKOSZTZWS : ReportBase
{

public void A47()  
    {

    il = DTVCount("Q");
    if (il > 0)
        {
        for(int ip=1;ip<=il;ip++)
            {
            keyV = DTVReadKeyV("Q",ip);
            konto  = DTVRead("Q", keyV, 2);
            w_mat  = DTVRead("Q", keyV, 3);
            x = Round(w_mat*zz1, 2);
            c1 = konto;
            zlec = Substring(konto, 3, 7);
            c2 = cc3 + zlec + "4";
            ZSS(3, c2, 4, c1, x);
            }
        }

    // This runs even when Q has no rows, so both tables are cleared either way.
    DTVRemove("Q"); 
    DTVRemove("R"); 
    }

public void A08()  
    {
    ZSINIT(aaa);
    ZSINIT("id_ks_oddzial", o);
    ZSINIT("sdowo","94"); 
    ZSINIT("opis", "prod.pom.");
    ZSP("sw", "5801xxxxxx", "",1, "62011"  ,2,"5801xxxxxx3");
    ZSP("sw", "5805xxxxxx", "",1, "62050"  ,2,"5805xxxxxx3");
    ZSP("sw", "5807xxxxxx", "",1, "62077"  ,2,"5807xxxxxx3");

}
}
#endregion
}
