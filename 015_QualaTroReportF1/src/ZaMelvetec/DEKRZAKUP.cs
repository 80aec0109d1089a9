using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.F1.ZaMelvetec
{
    public partial class DEKRZAKUP : ReportBase
    {
        dynamic sumama;
        dynamic sumamapozbil;
        dynamic sumawn;
        dynamic sumawnpozbil;

        public void A90()
        {
            // The placeholder :select is filled with a derived table aliased xxx. Each entry links
            // to either a purchase document (ks_faz) or a general document (ks_velsavik), so coalesce
            // prefers the velsavik value and falls back to faz.
            s1 = @"
                    select
            	            xxx.lporz        	    	                        as lporz,
            	            xxx.konto_wn							                as konto_wn,
            	            xxx.konto_ma							                as konto_ma,
            	            xxx.kwota	    	        						    as kwota,
            	            xxx.opis              								as opis,
            	            coalesce(velsavik.nr_dowodu,faz.nr_dowodu)               as nr_dowodu,
            	            sd.sd       											as sd,
            	            coalesce(velsavik.ndowo,faz.ndowo)					    as ndowo,
            	            coalesce(velsavik.rok_kal,faz.rok_kal)::varchar          as rok_kal,
            	            lpad(coalesce(velsavik.mc_kal,faz.mc_kal)::text,2,'0')	as mc_kal,
            	            xxx.opera										    as opera,
            	            xxx.poza_bil									    as poza_bil
            	from :select
            	left join ks_faz faz on xxx.id_ks_faz=faz.id
            	left join ks_velsavik velsavik on xxx.id_ks_velsavik=velsavik.id
            	left join sl_sd sd on coalesce(velsavik.id_sl_sd,faz.id_sl_sd)=sd.id 
                order by lporz
            ";
            // The query text must be set before it is opened.
            SqlSetCommand(s1);
            SqlOpenQuery(0, null);
        }
    }
}
