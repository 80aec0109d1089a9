/*
 * Collects the data for a printed offer or order document from SQL queries. It reads the
 * contractor name and address, the first contact person, the order header, the template version
 * and a set of marker name/value pairs, then opens the query for the printable item lines. By
 * default the queries use the kro_* tables; when _panel is "PRR02", table and key names are
 * rewritten to their kr_* counterparts before each query runs. Markers are added to RTF_POLA, each
 * with its value added to RTF_WART right after it, so the two lists stay paired by position.
 */
using QualaTro.Report.M1.TelnoLin;
using System;
using System.Data.Common;
using System.Linq;

namespace QualaTro.Report.M1.TelnoLin
{
//------------------------------------------------------------------------------
public partial class PRR01OFERDRU : QualaTro.Algor.ReportBase
{
public void A90()
{
// The name is built from nazwa1 to nazwa3 joined with double spaces, with null parts treated as
// empty. It is passed to iksys.enter_text twice, once with 100 and once with 50 (the column
// nazwa_p).
select =
@"
                         select iksys.enter_text((select coalesce(kon.nazwa1,'')||'  '||coalesce(kon.nazwa2,'')||'  '||coalesce(kon.nazwa3,'') as nazwa from kontr where id=kon.id)::text, 100::smallint),
                                coalesce(kon.kod,'')||' '||coalesce(kon.miejsce,'')||'  '||coalesce(kon.ulica,'') as adres,
                         		iksys.enter_text((select coalesce(kon.nazwa1,'')||'  '||coalesce(kon.nazwa2,'')||'  '||coalesce(kon.nazwa3,'') as nazwa from kontr where id=kon.id)::text, 50::smallint) as nazwa_p
                         from kontr_perso  k_p
                         join kontr   kon on kon.id = k_p.id_kontr
                         where k_p.id =:id_kontr_perso and k_p.kp::text = :zlepr
                       ";
SqlSetCommand(select);

// TK[1] selects the kontr_perso row, and TK[2] is compared with its kp column as text.
SqlAddParameterT<long>("id_kontr_perso",TK[1]);
SqlAddParameterT<string>("zlepr",TK[2]);
SqlOpenQuery();

KONTR = ReadSelect();
if (!IsSelect)
	KONTR=Tabl("","");

// The phone falls back from tel_praca to tel_kom and then to empty; ordering by osk.id with limit
// 1 takes only the lowest-id contact.
select =
@"
                        select coalesce(kok.imie,'')||' '||coalesce(kok.nazwisko,'')||'     tel. '||coalesce(kok.tel_praca,kok.tel_kom,'') as osoba
                        from kraty.kro_os_kontakt  osk
                        join kontr_os_kontakt      kok on kok.id = osk.id_kontr_os_kontakt
                        where osk.id_kro_zlec=:_id
                        order by osk.id
                        limit 1
                       ";
// Both the table and its foreign-key column are renamed, so the where clause still matches the
// kr_zlec key under PRR02.
if (_panel == "PRR02")
 {
 select = Replace(select,"kraty.kro_os_kontakt","kraty.kr_os_kontakt");
 select = Replace(select,"osk.id_kro_zlec","osk.id_kr_zlec");
 }
SqlSetCommand(select);

SqlAddParameterT<long>("_id",TK[0]);
SqlOpenQuery();

OSOBA = ReadSelect();
if (!IsSelect)
	OSOBA=Tabl("");

// <nr_zlecenia> is a text marker that is always replaced with a numbering expression before the
// query is sent.
select =
@"
                        select 	<nr_zlecenia> as zlecenie,
            			     coalesce(us.real_name,'') as user1,
            				coalesce(kz.data_zlec,current_date) as data,
            				coalesce(w.symbw,'PLN') as waluta,
            				nr_zlec_obcy
                        from kraty.kro_zlec kz
                        left join iksys.users us on us.id=kz.id_users
            		  left join  kraty.kr_rejestry_ofert  r on r.id=kz.id_kr_rejestry_ofert
            		  left join ks_waluta                 w on w.id=kz.id_ks_waluta
                        where kz.id=:_id
                       ";


// PRR02 and kinds P, D and C number by nr_zlec; any other kind uses nr_oferty. For example,
// nr_zlec 12, a null nr_podzlec, rejestr 3 and rok_kal 24 give "12/01/3/24".
if (_panel == "PRR02")
 {
 select = Replace(select,"kraty.kro_zlec","kraty.kr_zlec");
 select = Replace(select,"kraty.kr_rejestry_ofert","kraty.kr_rejestry_zlec");
 select = Replace(select,"kz.id_kr_rejestry_ofert","kz.id_kr_rejestry_zlec");
 select = Replace(select,"<nr_zlecenia>","coalesce(kz.nr_zlec::text,'')||'/'||coalesce(kz.nr_podzlec,'01')||'/'||coalesce(rejestr::text,'')||'/'||coalesce(kz.rok_kal::text,'')");
 }
else if(OFER[1]=="P")
 select = Replace(select,"<nr_zlecenia>","coalesce(kz.nr_zlec::text,'')||'/'||coalesce(kz.nr_podzlec,'01')||'/'||coalesce(rejestr::text,'')||'/'||coalesce(kz.rok_kal::text,'')");
else if(OFER[1]=="D")
 select = Replace(select,"<nr_zlecenia>","coalesce(kz.nr_zlec::text,'')||'/'||coalesce(kz.nr_podzlec,'01')||'/'||coalesce(rejestr::text,'')||'/'||coalesce(kz.rok_kal::text,'')");
else if(OFER[1]=="C")
 select = Replace(select,"<nr_zlecenia>","coalesce(kz.nr_zlec::text,'')||'/'||coalesce(kz.nr_podzlec,'01')||'/'||coalesce(rejestr::text,'')||'/'||coalesce(kz.rok_kal::text,'')");
else
 select = Replace(select,"<nr_zlecenia>","coalesce(kz.nr_oferty::text,'')||'/'||coalesce(kz.nr_podoferty,'01')||'/'||coalesce(rejestr::text,'')||'/'||coalesce(kz.rok_kal::text,'')");
SqlSetCommand(select);
SqlAddParameterT<long>("_id",TK[0]);
SqlAddParameter("rodzaj",OFER[1]);
SqlOpenQuery();

ZLECE = ReadSelect();
SqlSetCommand
(
@" SELECT wersja FROM kraty.kr_szablony_teksty WHERE id = :_id "
);
// OFER[3] holds the id of the text template whose version is read.
SqlAddParameterT<long>("_id",OFER[3]);
SqlOpenQuery();

WERSJA = ReadSelect();
if (!IsSelect)
	WERSJA = Tabl("");

// panel_znaczniki returns records, so the column definition list x(name text, wartosc text) is
// needed to name and type its output.
SqlSetCommand
(
@" SELECT name, wartosc FROM kraty.panel_znaczniki( :_panel, :_id ) x ( name text, wartosc text ) "
);
SqlAddParameter("_panel",_panel);
SqlAddParameterT<long>("_id",TK[0]);
SqlOpenQuery();
dynamic e;
while (SqlRead(out e))
{
// Each name is wrapped in << >> so it matches the marker text compared below.
znacznik = "<<"+e[0]+">>";
if (znacznik == "<<Rodzaj pisma>>")
{
	// The document kind comes from OFER[1]: O gives "Oferta", P gives "Potwierdzenie", and
	// anything else gives a single space.
	ParamAdd("RTF_POLA",znacznik);
	if (OFER[1] == "O")
		ParamAdd("RTF_WART","Oferta");
	else if (OFER[1] == "P")
		ParamAdd("RTF_WART","Potwierdzenie");
	else
		ParamAdd("RTF_WART"," ");
}
else if (znacznik == "<<Data wykonania>>")
{
	// A "Brak" execution date on a kind D document makes the user pick a date, prefilled with the
	// database's current date. Cancel or an empty answer becomes NULL, and the choice is both
	// printed and saved as d_swiadectwa of order OFER[4].
	if ((e[1] == "Brak") && OFER[1] == "D")
	  {
	  
		SqlSetCommand
		(
		@" SELECT now()::date "
		);
		// Slots 17 and 18 are used here, apart from the default query that is still looping over
		// the markers.
		SqlOpenQuery(17);
		TNow = ReadSelect(17);

		data = TNow[0];
		data = MyInputBox("DateTimePicker","Brak daty wykonania zlecenia, podaj date świadectwa.",ToString(data),"");
			if (data == "Cancel"||IsEmpty(data))
				data = NULL;
		
		ParamAdd("RTF_POLA",znacznik);
		ParamAdd("RTF_WART",data);
		SqlSetCommand
		(
		@" UPDATE kraty.kro_zlec SET d_swiadectwa=:_data WHERE id=:_id "
		);
		SqlAddParameterT<long>("_id",OFER[4]);
		SqlAddParameterT<DateTime>("_data",data);
		SqlOpenQuery(18);
	  }
	else
	  {
		ParamAdd("RTF_POLA",znacznik);
		ParamAdd("RTF_WART",e[1]);
	  }
}
else
{
// Every other marker is passed through with the value returned by panel_znaczniki.
ParamAdd("RTF_POLA",znacznik);
ParamAdd("RTF_WART",e[1]);
}
}


// Only lines whose druk flag is true are listed, and a null flag counts as false. The unit comes
// from jmiar_lang or else mg_jmiar, and a null price or value becomes 0.
select =
@"
                        select t.lporz,t.poz_kontrah,t.nazwa,coalesce(t.jmiar_lang,jm.jmiar),t.ilosc,coalesce(t.cena,0), coalesce(t.wartosc,0), slin.indek
                        from kraty.kro_zlec_ofer_t t
            		   left join mg_slin slin on slin.id=t.id_mg_slin
                        left join mg_jmiar jm on jm.id=t.id_mg_jmiar
                        where id_kro_zlec_ofer = :_id and coalesce(druk,false)=true
                        order by t.lporz
                       ";
if (_panel == "PRR02")
 {
 select = Replace(select,"kraty.kro_zlec_ofer_t","kraty.kr_zlec_ofer_t");
 select = Replace(select,"id_kro_zlec_ofer","id_kr_zlec_ofer");
 }
SqlSetCommand(select);
// OFER[0] is the offer id; the query is opened but its rows are not read within A90.
SqlAddParameterT<long>("_id",OFER[0]);
SqlOpenQuery();


}                  //   public void A90()

}                                            //   public class PRR01OFERDRU
}
