/*
 * Builds and opens the row query for a report over kraty.obiegowkan. It keeps rows by machine type
 * and print flags, narrows them to one list, package or order, and sorts them by package, list and
 * dimensions. The PRR04 and PACZKI2POZ panels take the first branch and read ids from their own
 * panel variables. Every other panel takes the second branch, reading ids from PRR03. Both
 * branches set s1 and order, append the ORDER BY, swap the 1=1 placeholder for _where, insert the
 * scope prefix, and bind parameters before opening.
 */
using QualaTro.Algor;

namespace QualaTro.Report.H1.ObiegowkaNew
{
    public partial class KARTAOBIEG:ReportBase{
        public void A90()
        {
            // This branch has no list-level scope, and its BO sort key ends without the wym_prod
            // suffix the other branch adds.
            if (panelName == "PRR04" || panelName == "PACZKI2POZ")
            {
                // The 1=1 is a placeholder replaced by the _where filter below; the rest of that
                // line is a SQL comment.
                s1 = @"
                 SELECT
                    zlecenie,          nrlistyproduk, paczkanr,       il_list,        rodzaj_kod,
                    nazwa,             infor,         namiary,        oczko,          rodzaj,
                    oczkoproduk,       ocynk,         mat_nosny,      mat_laczacy,    wypalarka,
                    urzadzenie,        lpkmk,         wym_prod,       ilosc_pakietow, ilosc_proces,
                    suma_plaskownikow, opis,          grupid,         iloscnosn,      ilosclacz,
                    wym_prod2,         indek,         wymiar,         konclmiedzyos,  koncbmiedzyos,
                    ilosc_ls,          wyciecie,      poz_kontrah,    typ_km,         ilosckratnamate,
                    ilosc_ls_razem,    wym_produk,    lista_prod,     kod_urz,        cs_id,
                    coalesce(ilosc_lp,0) as ilosc_lp,         qm,     part,           pa_id,          lp_id,
                    element,           ilosc_m,       ilosckratna_m,  ilosc_ks,		  bb_specjalne,
            	    coalesce(paczkanrdod,'') as paczkanrdod,       info,          ciac_na,        data_potwierdzenia,  nr_kontr,
            	    kraj, nr_zlec_obcy,  id_kr_zlec_dodatki,     uwagi
                 FROM kraty.obiegowkan
                 WHERE 1=1 --and 2=2
             ";
                // When Upper(spawacz) equals TRUE, dimensions sort ascending with no element-based
                // key; otherwise they sort descending.
                if (Upper(spawacz) == "TRUE")
                {
                    // lpad pads the package number to fixed-width text, so paczkanr -5 becomes
                    // '005' and sorts before '012'; wymiar '600x400' yields 600, then 400, as
                    // integers.
                    order = @" ORDER BY lpad(abs(paczkanr)::text,3,'0'::text)||lista_prod ,
            		lpad(trim(split_part(wymiar,'x',1)),4,'0')::integer , lpad(trim(split_part(wymiar,'x',2)),4,'0')::integer , poz_kontrah  ";
                }
                else
                {
                    // For an element containing BO, e.g. 'BO12X3', stripping BO leaves '12X3', so
                    // the key gets '03' then '0012' after package and list.
                    order = @" ORDER BY CASE WHEN element ~ 'BO' THEN lpad(abs(paczkanr)::text,3,'0'::text)||lista_prod||lpad(split_part(replace(upper(element),'BO',''),'X',2),2,'0'::text)||lpad(split_part(replace(upper(element),'BO',''),'X',1),4,'0')
            				ELSE lpad(abs(paczkanr)::text,3,'0'::text)||lista_prod END,
            		lpad(trim(split_part(wymiar,'x',1)),4,'0')::integer desc, lpad(trim(split_part(wymiar,'x',2)),4,'0')::integer desc, poz_kontrah
            		 ";
                }
                // The base text ends with a line break, so the appended ORDER BY falls outside the
                // trailing -- comment rather than being commented out.
                s1 = s1 + order;
                
                // Base rows are all from 'Stukarka nośne', plus 'Stół' rows lacking mat_nosny,
                // plus 'Stół' rows with ilosc_m whose typ_km is below 0 or above 2.
                _where = @" urzadzenie = 'Stukarka nośne' or (urzadzenie = 'Stół' and mat_nosny is null) or (urzadzenie = 'Stół' and ilosc_m is not null and (typ_km<0 or typ_km >2))";

                // druk_bortnica adds 'Stół' rows of typ_km 6 that have no id_kr_zlec_dodatki.
                if (druk_bortnica)
                    _where = _where + @" OR (urzadzenie = 'Stół' and typ_km=6 and id_kr_zlec_dodatki is null )";
                // With druk_katownik every 'Stukarka obramowanie' row is kept; without it, only
                // those whose indek does not start with L.
                if (druk_katownik)
                    _where = _where + @" OR urzadzenie = 'Stukarka obramowanie' ";
                else
                    _where = _where + @" OR ( urzadzenie = 'Stukarka obramowanie' and indek !~ '^L' )";

                // The parentheses keep the OR chain as one term, so the scope condition prefixed
                // below applies to every alternative and not just the first.
                s1 = Replace(s1, "1=1", " ( " + _where + " ) ");
                // A RaportParT other than 1 or 2 leaves the query unscoped here.
                if (RaportParT == "1")

                    s1 = Replace(s1, "WHERE", "WHERE pa_id = :_id_paczki  AND ");
                if (RaportParT == "2")

                    s1 = Replace(s1, "WHERE", "WHERE zl_id = :_id_zlec AND ");

                SqlSetCommand(s1);
                
                // Both parameters are bound whichever scope was chosen; ids come from the panel
                // that triggered the report.
                if (panelName == "PRR04")
                {
                    SqlAddParameterT<long>("_id_paczki", GetVar("PRR04.id"));
                    SqlAddParameterT<long>("_id_zlec", GetVar("PRR04.id_kr_zlec"));
                }
                else
                {
                    SqlAddParameterT<long>("_id_paczki", GetVar("PACZKI2POZ.id"));
                    SqlAddParameterT<long>("_id_zlec", GetVar("PACZKI2POZ.id_kr_zlec"));
                }
                SqlOpenQuery(0);
                
              
            }
            else
            {
                s1 = @"
                    SELECT
            	        zlecenie,          nrlistyproduk, paczkanr,       il_list,        rodzaj_kod,
                        nazwa,             infor,         namiary,        oczko,          rodzaj,
                        oczkoproduk,       ocynk,         mat_nosny,      mat_laczacy,    wypalarka,
                        urzadzenie,        lpkmk,         wym_prod,       ilosc_pakietow, ilosc_proces,
                        suma_plaskownikow, opis,          grupid,         iloscnosn,      ilosclacz,
                        wym_prod2,         indek,         wymiar,         konclmiedzyos,  koncbmiedzyos,
                        ilosc_ls,          wyciecie,      poz_kontrah,    typ_km,         ilosckratnamate,
                        ilosc_ls_razem,    wym_produk,    lista_prod,     kod_urz,        cs_id,
                        coalesce(ilosc_lp,0) as ilosc_lp,         qm,        part,        pa_id,          lp_id,
                        element,           ilosc_m,       ilosckratna_m,  ilosc_ks,		  bb_specjalne,
            	        coalesce(paczkanrdod,'') as paczkanrdod,   	   info,          ciac_na,        data_potwierdzenia, 	   nr_kontr,
                        kraj,          nr_zlec_obcy,   id_kr_zlec_dodatki,     uwagi
                    FROM kraty.obiegowkan
             	    WHERE 1=1 --and 2=2
                ";
                if (Upper(spawacz) == "TRUE")
                {
                    order = @" ORDER BY lpad(abs(paczkanr)::text,3,'0'::text)||lista_prod ,
            		lpad(trim(split_part(wymiar,'x',1)),4,'0')::integer , lpad(trim(split_part(wymiar,'x',2)),4,'0')::integer , poz_kontrah  ";
                }
                else
                {
                    // Unlike the first branch, the BO key also ends with wym_prod padded to 10
                    // characters, e.g. 250 becomes '0000000250', ordering equal elements by that
                    // value.
                    order = @"ORDER BY CASE WHEN element ~ 'BO' THEN lpad(abs(paczkanr)::text,3,'0'::text)||lista_prod||lpad(split_part(replace(upper(element),'BO',''),'X',2),2,'0'::text)||lpad(split_part(replace(upper(element),'BO',''),'X',1),4,'0')||lpad(wym_prod::text,10,'0'::text)
            		     ELSE lpad(abs(paczkanr)::text,3,'0'::text)||lista_prod END,
            	lpad(trim(split_part(wymiar,'x',1)),4,'0')::integer desc, lpad(trim(split_part(wymiar,'x',2)),4,'0')::integer desc, poz_kontrah
            	 ";
                }

                s1 = s1 + order;
                
                _where = @" urzadzenie = 'Stukarka nośne' or (urzadzenie = 'Stół' and mat_nosny is null) or (urzadzenie = 'Stół' and ilosc_m is not null and (typ_km<0 or typ_km >2))";

                if (druk_bortnica)
                    _where = _where + @" OR (urzadzenie = 'Stół' and typ_km=6 and id_kr_zlec_dodatki is null)";
                if (druk_katownik)
                    _where = _where + @" OR urzadzenie = 'Stukarka obramowanie' ";
                else
                    _where = _where + @" OR ( urzadzenie = 'Stukarka obramowanie' and indek !~ '^L' )";

                s1 = Replace(s1, "1=1", " ( " + _where + " ) ");
                // Only this branch can scope by a single list through lp_id.
                if (RaportParT == "0")

                    s1 = Replace(s1, "WHERE", "WHERE lp_id = :_id_lp AND ");
                if (RaportParT == "1")

                    s1 = Replace(s1, "WHERE", "WHERE pa_id = :_id_paczki AND ");
                if (RaportParT == "2")

                    s1 = Replace(s1, "WHERE", "WHERE zl_id = :_id_zlec AND ");
                
                SqlSetCommand(s1);
                // All three ids come from PRR03 variables regardless of the calling panel or which
                // scope was inserted.
                SqlAddParameterT<long>("_id_lp", GetVar("PRR03.id"));
                SqlAddParameterT<long>("_id_paczki", GetVar("PRR03.id_kr_paczki"));
                SqlAddParameterT<long>("_id_zlec", GetVar("PRR03.id_kr_zlec"));
                SqlOpenQuery(0);
               
            }
        }
    }
}
