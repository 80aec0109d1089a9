/*
 * Builds and runs the query behind a posting-order printout and sets up its page header. A00
 * resets counters and zeroed accumulator tables, calls A90 to open the query, registers header and
 * footer ids 91 and 92, then calls SqlSorti with order and cumulation tables. A90 unions one row
 * per document with one row per posting line, sorted so that each document row comes before its
 * lines. A91 fills the title and two caption rows.
 */
using QualaTro.Algor;

namespace QualaTro.Report.F1.KsDokKsiegowe
{
    public partial class BKR02DRU1:ReportBase 
    { 
      
      public void A90() 
      {
        // An empty selection keeps the single-record :KR02.id parameter; a non-empty one is
        // spliced into an IN list below.
        st = GridSelRow();
        // Both union branches must list columns in the same order and types; the document branch
        // reuses the lporz and opera slots for the koszty flag and the status. Posting rows sort
        // by ndowo*100000+lporz+10000, with a null lporz counted as 1, and the document row by
        // ndowo*100000+10000. For ndowo 7 and lporz 3 the keys are 710000 and 710003, so the
        // document row comes first. sort1 pads ndowo to five digits so that text order matches
        // numeric order.
        s20 = @"
             (select  ''::varchar,
            	''::varchar,
            	case when kope.kp='K' then kontr.nip
            		when kope.kp='P' or kope.kp='Z'  then pe.nip
            		 else '' end as nip,
            	dek.nr_dowodu,
            	to_char(dek.term_p,'dd.mm.yyyy'::text) as dat,
            	dek.opis,
            	dek.lporz::varchar,
            	dek.opera::varchar,
            	dek.konto,
            	case when dek.opera in (1,3) then dek.kwota else 0 end as kwota_wn,
                    case when dek.opera in (2,4) then dek.kwota else 0 end as kwota_ma,
            	(velsavik.ndowo*100000+coalesce(dek.lporz,1)+10000)::varchar as sort,
            	to_char(velsavik.d_dowodu,'dd.mm.yyyy'::text)  as d_dowodu,
            	dek.poza_bil,
            	null,
            	null as osoba,
            	lpad(velsavik.ndowo::text,5,'0') as sort1
            from ks_faz velsavik
            join ks_dekret dek on velsavik.id=dek.id_ks_faz
            left join sl_sd sd on dek.id_sl_sd=sd.id
            left join kontr_perso kope on dek.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR02.id)
            union
            ( select  sd.sd,
            	velsavik.ndowo::varchar,
            	case when kope.kp='K' then kontr.nip
            	when kope.kp='P' or kope.kp='Z'  then pe.nip
            	 else '' end as nip,
            	velsavik.nr_dowodu,
            	to_char(velsavik.term_p,'dd.mm.yyyy'::text) as dat,
            	velsavik.opis,
            	case when velsavik.koszty=true then 'T' else 'N' end as koszty,
            	velsavik.status::varchar,
                 ''::varchar as konto,
            	0.0::numeric,
            	0.0::numeric,
            	(velsavik.ndowo*100000+10000)::varchar as sort,
            	''::text as d_ksieg,
            	false,
            	to_char(velsavik.d_ksieg,'dd.mm.yyyy'::text) as d_ksieg,
            	coalesce(velsavik.osoba_dekr,velsavik.osoba) as osoba,
            	lpad(velsavik.ndowo::text,5,'0') as sort1
            from ks_faz velsavik
            left join sl_sd sd on velsavik.id_sl_sd=sd.id
            left join kontr_perso kope on velsavik.id_kontr_perso=kope.id
            left join kontr kontr on kope.id_kontr=kontr.id
            left join ka_perso pe on kope.id_perso=pe.id
            where velsavik.id=:KR02.id)
            order by sort1,sort ";  
        if (!IsEmpty(st)) 
        {
          // Widens the filter from the current record to every id in st.
          s20 = Replace(s20,"velsavik.id=:KR02.id","velsavik.id in (" + st + ")");
        }
        SqlSetCommand(s20);
        SqlOpenQuery();
      } 
      
      public void A91() 
      {
        raport_strona = true;raport_move = true;
        raport_nazwa = "Polecenie księgowania";
        raport_selekcja = true;raport_nazwa_rm1 = MiesiacRok(mcKal,rokKal);
        raport_nazwa_rm2 = "";
        RunAlgor("NAGLOWEK0");
        // The two DruP calls build two-line captions, where entries at the same position share a
        // column: Termin over płatności, Kwota over Wn and Ma.
        DruP(new string[]{"p01","SD","ND","NIP","Nr dokumentu","Termin","Treść","K","S","Data","Konto","Kwota","Kwota"});
        DruP(new string[]{"p02","","","","","płatności","","Lp","O","dowodu","","Wn","Ma"});
      } 
      
      public void A00() 
      {
        PartAdd();
        il_s = 1;sum = 0;
        d_ks = "";kon_rap = "";
        ts = Tabl(0M,0M);tr = Tabl(0M,0M);tobr = Tabl(0M,0M);tobrp = Tabl(0M,0M);
        raport = "BKR02DRU1";
        // The query is opened here, before the header, footer and SqlSorti setup.
        A90();
        Header(raport,91);
        Footer(raport,92);
        TOrder = Tabl(16);TKumul = Tabl(5);
        SqlSorti("t",TOrder,TKumul);
      } 
    }
}
