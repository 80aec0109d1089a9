/*
 * On confirmation, writes the summed delegacje_rach amounts into the current delegacje_poz row,
 * reruns kadry.delegacje_roz for its parent delegacje row, then refreshes both grids.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.P1.AvKadry
{
    public class HR20D03RACH : AlgorBase
    {
public void A10() {
T = ReadField( "id_delegacje_poz");
l = ShowM("Czy przepisać wartość do pozycji","Kadry",4,1);
if(l == 6) { 
// SUM yields NULL when no delegacje_rach rows match.
SqlSetCommand(" UPDATE delegacje_poz SET ilosc=1, wartosc=(SELECT SUM(kwota) FROM delegacje_rach WHERE id_delegacje_poz=:_id_poz) WHERE id=:_id_poz ");
  SqlAddParameterT<long>(  "_id_poz", T[0] );
SqlOpenDml();
T1 = ReadFieldPanel( "HR20D", "id_delegacje");
SqlSetCommand(" SELECT kadry.delegacje_roz(:_id::bigint)");
  SqlAddParameter(  "_id", T1[0] );
SqlOpenDml();
GridRefreshMyForm("HR20D");
GridRefreshMyForm("HR20DR");
}
}
    }
}
