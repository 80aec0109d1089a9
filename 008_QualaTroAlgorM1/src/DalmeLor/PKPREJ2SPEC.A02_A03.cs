/*
 * Checks one record: A02 compares its effective and paid-downtime hours with the summed EF and PO
 * spec quantities and warns on a mismatch, while A03 runs algorithm 40 only when Rpoz has rows.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.M1.DalmeLor
{
	public partial class PKPREJ2SPEC: AlgorBase
	{
public void A02()
{
	TK1 = ReadFieldMaster("id");
	// Each interval becomes hours at two decimals, e.g. 01:30:00 gives 5400/3600 = 1.50, compared
	// with its spec sum; coalesce counts a missing interval or spec row as zero.
	sel=@"
                             SELECT
            			(extract (epoch from coalesce(rap.godz_efektywnych,'00:00:00'))/3600)::numeric(12,2)=coalesce(yyy.ilosc_ef,0),
            			(extract (epoch from coalesce(rap.godz_postoju_platnego,'00:00:00'))/3600)::numeric(12,2)=coalesce(yyy.ilosc_po,0)
            			FROM zallelor_karty_drogowe rap
            			LEFT JOIN (
            			SELECT sum(ilosc_ef) as ilosc_ef,sum(ilosc_po) as ilosc_po,id_zallelor_karty_drogowe from (
            				SELECT
            				case when spec.c_ind='EF' then spec.ilosc else 0 end as ilosc_ef,
            				case when spec.c_ind='PO' then spec.ilosc else 0 end as ilosc_po,
            				id_zallelor_karty_drogowe
            				FROM zallelor_karty_drogowe_spec spec
            				WHERE spec.id_zallelor_karty_drogowe=:_id_zallelor_karty_drogowe ) xxx group by id_zallelor_karty_drogowe ) yyy on yyy.id_zallelor_karty_drogowe=rap.id
            			where rap.id=:_id_zallelor_karty_drogowe
                            ";
	SqlSetCommand(sel);
	SqlAddParameter("_id_zallelor_karty_drogowe",TK1[0]);
	SqlOpenQuery();
	NB = ReadSelect();
	// The warning needs a returned row and at least one false comparison.
	if(IsSelect)
		if(!NB[0] || !NB[1]){
			ShowM("Niezgodność godzin raportu z godzinami fakturowanymi!!! Popraw.","Sprzęt i transport",0,2);
			}

}

public void A03()
{
	Tid = ReadField("id");
	Tpoz = DTVTabl("Rpoz",ToString(Tid[0]));
	// Nothing runs when Rpoz is empty for this id.
	if(TablCount(Tpoz)>0){
		RunAlgor("PKPREJ2SPEC",40);
		}

}

	}
}
