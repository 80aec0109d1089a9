/*
 * Gathers the data a compensation printout needs through three queries run in order, each reusing
 * the shared SQL command. The first loads the print-line texts for the chosen version. The second
 * loads company details and resolves an output path. The last reads one compensation record joined
 * to its contractor.
 */
using System.Linq;
using QualaTro.Algor;


namespace QualaTro.Report.F1.LorneTo
{
   #region druk
   public partial class BFR03DRU : ReportBase
   {
	private dynamic razem_n;
	private dynamic razem_z;

#region A90
	public void A90()
	{
	  s1=@"
            		SELECT pozycja,
                             coalesce(nadruk,''),
                             case when coalesce(bold,false)= false then 0 else 1 end,
                             coalesce(lporz,0),
                             p.id 
            		FROM ks_opisy_druk_poz p
            		left join ks_opisy_druk o on o.id=p.id_ks_opisy_druk
            		WHERE o.rodz='K' and coalesce(wersja,'') = :_wersja
            		ORDER BY pozycja,p.lporz
            	";
	  SqlSetCommand(s1);
	  // An unset version is sent as an empty string, which matches rows whose version is null
	  // because of the coalesce.
	  SqlAddParameterT<string>("_wersja", IsVarNoEmpty("wersja") ? wersja : "");
      SqlOpenQuery();
      DTVSqlLoad("NADRUK",4);



	  SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,regon,kapital,krs,opis,druk_stop,idfirm FROM iksys.v_firma1 ");
	  SqlOpenQuery();
	  TFirma=ReadSelect();
	  TPath=Tabl("");
	  TPath[0]=GetPath();
	  // Falls back to the "pathEports" setting when the default path is empty.
	  if(IsEmpty(TPath[0]))TPath[0]=GetPath("pathEports");

	  // The number is built as branch prefix, number and year, joined by slashes. The prefix is
	  // dropped when nf_cnf has no row. The id comes from the panel named by PanelName(), so no
	  // parameter is added here.
	  s1=@"
            	SELECT
            		kontr.nazwa1 as nazwa1,
            		kontr.nazwa2 as nazwa2,
            		kontr.nazwa3 as nazwa3,
            		kontr.kod as kod,
            		coalesce(kontr.miejsce,kontr.poczta) as miejsce,
            		kontr.ulica,
            		kontr.nr_kontr,
            		coalesce((select idoddz from iksys.nf_cnf limit 1)||'/','')||s.numer||'/'||to_char(s.data,'yyyy'::text),
            		s.id,
            		s.opis_alg,
            		s.data,
            		coalesce(s.uwagi,''),
            		s.osoba
            	FROM ks_kompensata s
            	LEFT JOIN kontr_perso kont ON s.id_kontr_perso1=kont.id
            	LEFT JOIN kontr kontr ON kont.id_kontr=kontr.id
            	WHERE s.id=:"+PanelName()+@".id
            	";

	  SqlSetCommand(s1);
      SqlOpenQuery();
      Kont=ReadSelect();
}
#endregion
}
#endregion

}
