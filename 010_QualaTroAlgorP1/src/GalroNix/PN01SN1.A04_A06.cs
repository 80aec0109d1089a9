/*
 * Both checks only ever clear result: A04 when idfirm is outside four codes, A06 when the payroll
 * list for the read ids is locked.
 */
namespace QualaTro.Algor.P1.GalroNix
{
	using QualaTro.Algor.P1;

	public partial class PN01SN1 : AlgorBase
	{
		//Metody
		public void A04()
		{
			if (idfirm != "DEM" && idfirm != "ODG" && idfirm != "WPK" && idfirm != "POL")
				result = false;
		}

		public void A06()
		{
			//Automatyczny
			TD = ReadField("id_pl_listy", "id_ka_umowy");
			// The list's own status wins when true; otherwise the contract-specific status is
			// used, which defaults to false when no matching row exists.
			SqlSetCommand(@" SELECT case when l.status then l.status else coalesce(s.status_spec,false) end FROM pl_listy l left join pl_listy_spec s on s.id_pl_listy=l.id  and s.id_ka_umowy=:_idu WHERE  l.id=:_id", 0);
			SqlAddParameterT<long>("_id", TD[0]);
			SqlAddParameterT<long>("_idu", TD[1]);
			SqlOpenQuery(0);
			TWynik = ReadSelect(0);
			if (IsSelect)
			{
				if (TWynik[0])
				{
					//Komunikat
					ShowM("Odblokuj najpierw listę płac");
					result = false;
				}
			}
			//Koniec Automatyczny

		}
	}
}
