/*
 * Lets the user pick a place (A00) or a person (A01) from a combo box and writes that choice onto
 * the selected grid rows, then refreshes the grid. Each method branches on the panel name: TP07
 * updates st_stdow rows keyed by id_velsavik, and any other panel updates wp_dokumenty rows keyed
 * by id. Both work through the shared fields pn, T, st, sel_com, tabela and s1 in one order: read
 * row, gather ids, ask, build SQL, bind, run, refresh.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.S1.Srodki {
public class BWP07ZM : AlgorBase {

    /// <summary>
    /// Sets the place column, but only on rows whose month is not closed according to
    /// rmkal_archiw_dop and which are the highest id for their register entry, so other rows are
    /// skipped without notice.
    /// </summary>
    public void A00() {
        pn=PanelName();
        if(pn=="TP07") {
            T=ReadField("id_velsavik");
            // With no value in the current row there is nothing to fall back on, so the method
            // returns before asking the user.
            if(IsEmpty(T[0])) return;
            st=GridSelRowField("TP07","id_velsavik");
            // When no rows are selected, the current row's id becomes a one-item list, so "42"
            // gives "where id in (42)".
            if(IsEmpty(st)) st=ToString(T[0]);
            // The union adds a blank entry with a null id, which sorts first by its empty label,
            // so the user can clear the place.
            sel_com="select id as v,upper(kods||'-'||opis) as k from st_miejsce  union  select null::bigint as v,''::text as k order by k ";
            tabela=MyInputBox("ComboBox","Wybierz miejsce","Środki trwałe",sel_com);
            if(tabela=="Cancel") return;
            // A blank choice becomes NULL, and the :mi bigint cast then writes null, clearing the
            // column, while "Cancel" above leaves the data unchanged.
            if(tabela=="") tabela=NULL;
            s1="update st_stdow d set id_st_miejsce=:mi ::bigint where id in (<st>)  "+"\n";
            s1+="                        and not public.rmkal_archiw_dop('S1'::text,(extract ('year' from d_dowodu))::smallint,(extract ('month' from d_dowodu))::smallint,0:: smallint,current_user::character varying)  "+"\n";
            // If rows 10 and 11 share one id_st_stewi and both are selected, only 11 is updated.
            s1+="                    and  id=(select id from st_stdow d1 where  d1.id_st_stewi=d.id_st_stewi order by id desc limit 1)"+"\n";
            s1+= "                    ";
            // The id list goes into the text itself rather than being bound, so st has to be a
            // comma-separated list of numbers for the IN clause to parse.
            s1=Replace( s1, "<st>", st );
            //SMALL LETTERS IN QUERY
            SqlSetCommand(s1);
            SqlAddParameterT<string>("mi",tabela);
            SqlOpenQuery();
            GridRefresh("TP07");
            
            } else {
            T=ReadField("id");
            if(IsEmpty(T[0])) return;
            st=GridSelRow();
            if(IsEmpty(st)) st=ToString(T[0]);
            sel_com="select id as v,upper(miejsce||'-'||opis) as k from wp_miejsca  union  select null::bigint as v,''::text as k order by k ";
            tabela=MyInputBox("ComboBox","Wybierz miejsce","Wyposażenie",sel_com);
            if(tabela=="Cancel") return;
            if(tabela=="") tabela=NULL;
            s1="update wp_dokumenty d set id_wp_miejsca=:mi ::bigint where id in (<st>)  "+"\n";
            // Besides the closed-month check on rok and mc, only documents whose type has opera
            // equal to '1' are changed.
            s1+="                        and not public.rmkal_archiw_dop('W1'::text,rok::smallint,mc::smallint,0:: smallint,current_user::character varying)  and id_wp_typ_dokumentu in (select id from  wp_typ_dokumentu where opera='1')"+"\n";
            s1+="                        and  id=(select id from wp_dokumenty d1 where  d1.id_wp_ewidencja=d.id_wp_ewidencja order by id desc limit 1)"+"\n";
            s1+= "                    ";
            s1=Replace( s1, "<st>", st );
            //SMALL LETTERS IN QUERY
            SqlSetCommand(s1);
            SqlAddParameterT<string>("mi",tabela);
            SqlOpenQuery();
            GridRefresh("WP07");
            
            }
    }

    /// <summary>
    /// Same flow as A00, but sets the person column from st_osoba or wp_osoby, with the same
    /// closed-month and latest-row filters.
    /// </summary>
    public void A01() {
        pn=PanelName();
        if(pn=="TP07") {
            T=ReadField("id_velsavik");
            if(IsEmpty(T[0])) return;
            st=GridSelRowField("TP07","id_velsavik");
            if(IsEmpty(st)) st=ToString(T[0]);
            sel_com="select id as v,upper(kods||'-'||opis) as k from st_osoba  union  select null::bigint as v,''::text as k order by k ";
            tabela=MyInputBox("ComboBox","Wybierz osobę","Środki trwałe",sel_com);
            if(tabela=="Cancel") return;
            if(tabela=="") tabela=NULL;
            s1="update st_stdow d set id_st_osoba=:mi ::bigint where id in (<st>)  "+"\n";
            s1+="                        and not public.rmkal_archiw_dop('S1'::text,(extract ('year' from d_dowodu))::smallint,(extract ('month' from d_dowodu))::smallint,0:: smallint,current_user::character varying)                       and  id=(select id from st_stdow d1 where  d1.id_st_stewi=d.id_st_stewi order by id desc limit 1)"+"\n";
            s1+= "                    ";
            s1=Replace( s1, "<st>", st );
            //SMALL LETTERS IN QUERY
            SqlSetCommand(s1);
            SqlAddParameterT<string>("mi",tabela);
            SqlOpenQuery();
            GridRefresh("TP07");
            
            } else {
            T=ReadField("id");
            if(IsEmpty(T[0])) return;
            st=GridSelRow();
            if(IsEmpty(st)) st=ToString(T[0]);
            sel_com="select id as v,upper(osoba||'-'||opis) as k from wp_osoby  union  select null::bigint as v,''::text as k order by k ";
            tabela=MyInputBox("ComboBox","Wybierz osobę","Wyposażenie",sel_com);
            if(tabela=="Cancel") return;
            if(tabela=="") tabela=NULL;
            s1="update wp_dokumenty d set id_wp_osoby=:mi ::bigint where id in (<st>)  "+"\n";
            s1+="                        and not public.rmkal_archiw_dop('W1'::text,rok::smallint,mc::smallint,0:: smallint,current_user::character varying)  and id_wp_typ_dokumentu in (select id from  wp_typ_dokumentu where opera='1')"+"\n";
            s1+="                        and  id=(select id from wp_dokumenty d1 where  d1.id_wp_ewidencja=d.id_wp_ewidencja order by id desc limit 1)"+"\n";
            s1+= "                    ";
            s1=Replace( s1, "<st>", st );
            //SMALL LETTERS IN QUERY
            SqlSetCommand(s1);
            SqlAddParameterT<string>("mi",tabela);
            SqlOpenQuery();
            GridRefresh("WP07");
            
            }
    }
}}
