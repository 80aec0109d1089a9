/*
 * Keeps wartosc_pln in step with wartosc and the exchange rate.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR20DR : AlgorBase
    {
public void A01() {
GridRefresh("HR20DR");
}


public void A09() {
T = ReadField( "id_ks_waluta","kurs","wartosc");
// With no currency, wartosc is copied as is.
if(IsEmpty(T[0])) { 
SaveField("wartosc_pln",T[2]);
} else {
w = Round(T[1]*T[2],2);
SaveField("wartosc_pln",w);
}
}
    }
}
