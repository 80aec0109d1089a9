/*
 * Builds an HR letter print for the active master panel. It reads the report settings and toolbar
 * dates. It makes sure a per-user browser view definition exists. It loads company data for the
 * header and footer placeholders. It then finds which placeholders the RTF body template uses and
 * turns them into SQL columns, joins and per-tag subqueries. Finally it runs one query per
 * employee contract and starts the sorted print. Templates must be spooled before GetRtfTag reads
 * RTF0's tags, and the view must be generated before ka_przegladarka is searched.
 */
namespace QualaTro.Report.H1.HrPrzegl
{
	public partial class PISMAKADROWE : QualaTro.Algor.ReportBase
	{
		public void A00()
{
pn = MasterPanelName();
PO = ReadFieldPanel("HR11","id");
PB = ReadFieldPanel("HR14","id");
// rodz_ab and wers_ab keep an existing non-empty value and otherwise default to "A".
rodz_ab = IsVarNoEmpty("rodz_ab") ? rodz_ab : "A";
wers_ab = IsVarNoEmpty("wers_ab") ? wers_ab : "A";
// D's five entries are used by position: 0 path, 1 template name, 2 title, 3 signature, 4 copy
// field.
D = ReadField2("sciezka","nazwa_rap","nazwa","sygnatura","org_kop");
sciezka = D[0];
dynamic nazwaRap = D[1];
tytul = D[2];

object[] by = ReadField2("opis1","opis2","opis3");

opis1 = by[0];
opis2 = by[1];
opis3 = by[2];
data_dokumentu = GetToolStripValue("HR11W","TXHR11WDATA1");
data_wydruku = GetToolStripValue("HR11W","TXHR11WDATA2");
object dataStanu = GetToolStripValue("HR11W","TXHR11WDATA3");

sygnatura = D[3];
// A value equal to its own key name means it was never filled in, so it is blanked to print
// nothing.
if (sygnatura == "HR11W_sygnatura") {
	sygnatura = "";
}
org_kop = D[4];
if (org_kop == "HR11W_org_kop") {
	org_kop = "";
}


// Only these four panels set viewSelect, paramSelect and myWidok; any other panel leaves them as
// they were.
if (pn == "HR11" || pn == "PR11A")
{
	// The view definition is generated only when no row exists for this view name plus the session
	// user, so repeated prints reuse it. myWidok at the end of the branch rebuilds the same key.
	sw = @"select case when not exists(select id from ka_przegladarka where widok='kadry.hs20_p _' || session_user)
			 then
				kadry.ka_przegl_gener('kadry.hs20_p')
			end
			";
	SqlSetCommand(sw);
	SqlOpenDml();
	viewSelect = "kadry.hs20_p";
	if (pn == "HR11")
	{
		paramSelect = GetToolStripValue("HR11","HR11_okresy_zatr");
	}
	else
	{
		paramSelect = GetToolStripValue("PR11A","PR11A_okresy_zatr");
	}
	myWidok = "kadry.hs20_p _" + user;
}
else
{
	if (pn == "HR14" || pn == "PR14A")
	{
		sw = @"select case when not exists(select id from ka_przegladarka where widok='kadry.hs20_z_u _' || session_user)
			 then
				kadry.ka_przegl_gener('kadry.hs20_z_u')
			end
			";
		SqlSetCommand(sw);
		SqlOpenDml();
		viewSelect = "kadry.hs20_z_u";
		if (pn == "HR14")
		{
			paramSelect = GetToolStripValue("HR14","HR14_okresy_zatr");
		}
		else
		{
			paramSelect = GetToolStripValue("PR14A","PR14A_okresy_zatr");
		}
		myWidok = "kadry.hs20_z_u _" + user;
	}
}
// If valid_data returns empty, DATA[0] falls back to Data() and paramSelect keeps the toolbar
// period. Otherwise the returned date replaces paramSelect.
SqlSetCommand(@" select valid_data(:_d,null::text); ",0); SqlAddParameter("_d",dataStanu);
SqlOpenQuery(3);
DATA = ReadSelect(3);
if (IsEmpty(DATA[0]))
{
	DATA[0] = Data();
}
else
{
	paramSelect = DATA[0];
}
// Only the newest nf_cnf row (highest id) is read. Its thirteen columns match the TFirmaZ
// placeholders by position, and the last one is the logged-in user's real name.
selFirma = @"
                   SELECT firma.nazwa_linia_1 as f_nazwa1,
                          coalesce(firma.nazwa_linia_2,'') as f_nazwa2,
                          coalesce(firma.nazwa_linia_3,'') as f_nazwa3,
                          firma.miejscowosc as f_miejscowosc,
                          firma.ulica as f_ulica,
                          firma.numer as f_numer,
                          firma.kodpo as f_kod,
                          firma.poczta as f_poczta,
                          firma.nip as f_nip,
                          firma.regon as f_regon,
                          firma.krs as f_krs,
                          firma.kapital as f_kapital,
                          (select real_name from iksys.users where user_name=current_user)
                    FROM iksys.nf_cnf firma order by id desc limit 1
                       ";
SqlSetCommand(selFirma);
SqlOpenQuery(0);
TFirma = ReadSelect(0);
TFirmaZ = Tabl();
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA pierwszy człon nazwy>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA drugi człon nazwy>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA trzeci człon nazwy>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA miejscowość>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA ulica>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA numer>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA kod pocztowy>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA nazwa poczty>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA numer nip>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA numer regon>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA numer krs>>");
TFirmaZ = TablAdd(TFirmaZ,"<<FIRMA wartość kapitału>>");
TFirmaZ = TablAdd(TFirmaZ,"<<zalogowany>>");
// st holds the selected master rows. It is used below to narrow both queries to the selection.
st = GridMasterSelRow();
RtfToSpoolStream(sciezka,"RTF91","##HEADER","##");
RtfToSpoolStream(sciezka,"RTF92","##FOOTER","##");
RtfToSpoolStream(sciezka,"RTF0",nazwaRap,"##");
Param("RTF0_POLA","<<cid_umowy>>", "<<c_prac>>");
// These field lists pair with the ParamAdd values below by position.
Param("RTF91_POLA","<<sygnatura>>","<<org_kop>>", "<<tytuł>>", "<<data_dokumentu>>", "<<data_wydruku>>");
ParamTablAdd("RTF91_POLA","TFirmaZ");
Param("RTF92_POLA","<<sygnatura>>","<<org_kop>>", "<<tytuł>>", "<<data_dokumentu>>", "<<data_wydruku>>");
ParamTablAdd("RTF92_POLA","TFirmaZ");
ParamAdd("RTF91",sygnatura,org_kop,tytul,data_dokumentu,data_wydruku);
ParamTablAdd("RTF91","TFirma");
ParamAdd("RTF92",sygnatura,org_kop,tytul,data_dokumentu,data_wydruku);
ParamTablAdd("RTF92","TFirma");
// Builds regex literals for a SQL array. Quotes are doubled first so they stay inside the literal.
// For example, <<stanowisko>> becomes '^stanowisko$', which anchors the match to the whole name.
string fp = GetRtfTag("RTF0","<<",">>");
string fpq = Replace(fp, "'", "''");
string zn = Replace(fpq, "<<", "'^");
zn = Replace(zn, ">>", "$'");
if (zn != "")
{
	// Collapses all matching browser columns into one row. ComboBox columns left-join their
	// cb_select and print the key k, falling back to the raw value. numeric(12,2) gets digit
	// grouping and dates get dd.mm.yyyy.
	string sq = @"
                   select
			comma_concat(	case when typpola='numeric(12,2)'  then 'trim(to_char('||mapping_name||',''9999999 999 999.99'''||'::text))'
			when typpola='date' then 'to_char('||mapping_name||'::date,''dd.mm.yyyy'''||'::text)'
			   else  mapping_name  end) as mapping_name,
		 space_concat(left_join) as left_join, comma_concat('<<'||nazwa_sel||'>>') as znacznik
                   from (
                   SELECT case when class_name='ComboBox' then ' coalesce( qq_'||mapping_name||'.k,'||mapping_name||' ) as '||mapping_name
                                                       else mapping_name
                       end as mapping_name,
                       case when class_name='ComboBox' then ' left join ( '||cb_select||' ) as qq_'||mapping_name||' on '||mapping_name||' = qq_'||mapping_name||'.v'
                                                       else ''
                       end as left_join,
                       nazwa_sel,typpola
                   FROM ka_przegladarka
                   WHERE widok=:myWidok and nazwa_sel ~ any(array[:array_sel])
                       ) x
                       ";
	// The list is spliced in as text because it is a set of literals, not a single bind value.
	sq = Replace(sq, ":array_sel", zn);
	SqlSetCommand(sq);
	SqlAddParameter("myWidok",myWidok);
	SqlOpenQuery(0);
	dynamic[] cb = ReadSelect(0);
	// No row means the user's view lacks these columns, so printing stops with a message.
	if (IsEmpty(cb[0]))
	{
		ShowM("Przed drukowaniem raportu proszę odwiedzić przeglądarkę kadrową", "Komunikat", 0, 2);
		return;
	}
	c_pola = cb[0];
	c_join = cb[1];
	c = ",";
	// TPola lists the tag names in the same order as the c_pola columns.
	TPola = SplitToTabl(cb[2],c);
	ParamTablAdd("RTF0_POLA","TPola");
	// distinct on keeps one subquery per tag. Tags whose _select is empty are skipped.
	string so = @"
                   SELECT distinct on (znacznik) '<<'||coalesce(znacznik,'')||'>>',coalesce(opcja_druku,''),coalesce(_select,'')
                   FROM ka_wydruki_param
                   WHERE znacznik ~ any(array[:array_sel]) and coalesce(_select,'')<>''
                       ";
	so = Replace(so, ":array_sel", zn);
	SqlSetCommand(so);
	SqlOpenQuery(0);
	DTVSqlLoad("Mapp",0);
	ileMapp = DTVCount("Mapp");
	TPolaM = Tabl();
	TPolaMO = Tabl();
	// DTV rows are read from 1. Each tag's subquery result is loaded into a DTV table named after
	// the tag.
	int qm = 1;
	while (qm <= ileMapp)
	{
		znacznik = DTVReadKeyV("Mapp",qm);
		TPolaM = TablAdd(TPolaM,znacznik);
		opcja = DTVRead("Mapp",znacznik,3);
		sel = DTVRead("Mapp",znacznik,4);
		if (opcja != "")
		{
			// The print option goes before the closing marker. For example, <<adres>> with option
			// L becomes <<adres|L>>.
			TPolaMO = TablAdd(TPolaMO,Replace(znacznik, ">>", "|" + opcja + ">>"));
		}
		else
		{
			TPolaMO = TablAdd(TPolaMO,znacznik);
		}
		s1 = " select x.* from ( " + sel + " ) as x ";
		s1 = s1 + " left join ( select id from  :masterselect  ) as yyy  on yyy.id=x.id_ka_umowy ";
		// "1=1" is a marker. It is replaced by the selected id list when rows are selected, and
		// otherwise stays as an always-true condition.
		s1 = s1 + " WHERE yyy.id=x.id_ka_umowy and 1=1 ";
		if (!IsEmpty(st))
		{
			s1 = Replace(s1,"1=1"," yyy.id in (" + st + ")");
		}
		SqlSetCommand(s1);
		SqlAddParameter("data",DATA[0]);
		SqlOpenQuery(0);
		DTVSqlLoad(znacznik,0);
		qm = qm + 1;
	}
	if (ileMapp > 0)
	{
		ParamTablAdd("RTF0_POLA","TPolaMO");
	}
}
else
{
	c_pola = "";
	c_join = "";
}
ParamAdd("RTF0_POLA","<<sygnatura>>","<<org_kop>>", "<<tytuł>>", "<<data_dokumentu>>", "<<data_wydruku>>","<<opis1>>", "<<opis2>>", "<<opis3>>");
ParamTablAdd("RTF0_POLA","TFirmaZ");

// Tsel[0] is SQL text returned for the view and period, and it is used as a subquery below.
SqlSetCommand(@" select kadry.ka_przegl_select(:viewSelect::text, :paramSelect::text ) ");
SqlAddParameter("viewSelect",viewSelect);
SqlAddParameter("paramSelect",paramSelect);
SqlOpenQuery(0);
Tsel = ReadSelect(0);
if (IsEmpty(c_pola))
{
	c_pola = "";
}
if (c_pola == "")
{
	// Gives one row per employee name and contract. c_prac joins surname and first name with no
	// separator.
	s1 = @" select distinct on (c_prac,id_ka_umowy) id_ka_umowy, nazwisko||imie as c_prac
             from ( " + Tsel[0] + " ) as x ";
}
else
{
	s1 = @" select distinct on (c_prac,id_ka_umowy) id_ka_umowy, nazwisko||imie as c_prac," + c_pola + "  from ( " + Tsel[0] + " ) as x ";
}
s1 = s1 + c_join;

s1 = s1 + " left join ( select id from  :masterselect  ) as yyy  on yyy.id=x.id_ka_umowy ";
s1 = s1 + " WHERE yyy.id=x.id_ka_umowy and 1=1 ";
if (!IsEmpty(st))
{
	s1 = Replace(s1,"1=1"," yyy.id in (" + st + ")");
}
SqlSetCommand(s1);
SqlOpenQuery(0);
lp = 0;
// Header and footer use templates 91 and 92, matching the RTF91/RTF92 streams spooled above.
Header(raportShort,91);
Footer(raportShort,92);
TOrder = Tabl(1);
TKumul = Tabl(0);
SqlSorti("t",TOrder,TKumul);
}
}
}
