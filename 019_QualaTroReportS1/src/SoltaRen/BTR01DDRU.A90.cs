/*
 * Loads the company row into TFirma, then builds the document query over st_stdow, splices
 * optional filters in after WHERE, and opens it.
 */
using QualaTro.Algor;

namespace QualaTro.Report.S1.SoltaRen {
public partial class BTR01DDRU : ReportBase {
 public void A90() {
  SqlSetCommand("SELECT nazwa1,nazwa2,miejsce,adres,numer,naznip,www_ik,mmrr_obl,miejsdata,godzmin,idfirm FROM iksys.v_firma1 ");
  SqlOpenQuery();
  // Column order matters: A91 and A94 print TFirma[0] to [4], here nazwa1, nazwa2, miejsce, adres
  // and numer.
  TFirma=ReadSelect();

  s1=@"
            	  select
            		typ.opera,
            		velsavik.id,
            		coalesce(sld.kods,''),
            		typ.typdow,
            		typ.opis,
            		velsavik.id_st_stewi,
            		COALESCE(velsavik.rok,0),
            		COALESCE(velsavik.mc,0),
            		velsavik.nr_dowodu   							as nr_dowodu,
            		to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)   		as d_dowodu
            		from st_stdow velsavik
            		left join st_typdow typ on typ.id=velsavik.id_st_typdow
            		left join st_sldow sld on sld.id=velsavik.id_st_sldow
            		WHERE typ.opera!~'^(ST+|ST-|SP+|SP-)' and true
            		ORDER BY typ.opera,typ.typdow,extract(year from d_dowodu),nr_dowodu
            	 ";

  WarSelekt=Coalesce(WarSelekt,"");
  // A null, empty or literally "WarSelekt" value adds no condition.
  if (WarSelekt!="WarSelekt") {
   if (WarSelekt!="") s1=Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");
  }
  // Each filter goes straight after WHERE, so with both set the query reads WHERE velsavik.id=:_id
  // AND <WarSelekt> AND typ.opera...
  if (!IsEmpty(T[0]) && T[0]!=0) s1=Replace(s1,"WHERE","WHERE velsavik.id=:_id AND ");

  SqlSetCommand(s1);
  SqlAddParameter("_id",T[0]);

  SqlOpenQuery();
 }
}
}
