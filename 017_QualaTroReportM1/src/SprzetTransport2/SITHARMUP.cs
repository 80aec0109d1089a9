/*
 * Builds a yearly schedule report for registered devices: one printed row per device and entry
 * kind, with twelve month cells that show a due date or a status word. A99 defines the filter
 * form, which includes the year, schedule kind, category, group, device, department and device
 * group, plus a checkbox for signature lines. A00 drives a run. It fills in the defaults, hands
 * the numbers 90 and 91 to RunAlgor and Header (matching the query method A90 and the heading
 * method A91), walks the result with SqlSorti and may append a signature block. A01 prints one
 * result row numbered by the shared counter lp, and Init defines the row styles that these print
 * calls name. The members share a_rok, d_podpisy, lp, WarSelekt and t through ReportBase.
 */
#region using
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using File=System.IO.File;
using QualaTro.Algor;
#endregion
namespace QualaTro.Report.M1.SprzetTransport2
{
	#region SITHARMUP 
	/// <summary>
	/// Report class whose public A-methods and Init are driven by ReportBase. All report state
	/// (year, flags, counters, query text) lives in inherited members rather than in fields
	/// declared here.
	/// </summary>
	public class SITHARMUP : ReportBase
	{
		#region A90
		/// <summary>
		/// Each month cell of the inner query is decided in this order. If data_do falls outside
		/// that month, the cell is ''. For category code 'S', an entry of rodzaj 'A' shows 'Awaria'
		/// and any other entry gets a status from the spec subquery. For any other category, or
		/// when the left joins leave kat empty, the cell shows data_do as dd.mm.yy. Example: a
		/// non-'S' entry due 2024-03-15 gives III = '15.03.24' and '' in the other eleven months.
		/// </summary>
		public void A90()
		{
			// The inner query yields one row per schedule entry in zallelor_ubezpieczenia, with
			// twelve month columns. Only the column for the month of data_do gets a value and the
			// other eleven are empty strings. The outer query groups by device and rodzaj and
			// joins each month with enter_concat. Several entries of the same kind for one device,
			// such as two insurances due in March, therefore print stacked in one cell instead of
			// as separate rows.
			s1 =@"
            select  x.opis,
            		x.nr_rejestracyjny,
            	        enter_concat(I) as I,
            	        enter_concat(II) as II,
            	        enter_concat(III) as III,
            	        enter_concat(IV) as IV,
            	        enter_concat(V) as V,
                            enter_concat(VI) as VI,
            	        enter_concat(VII) as VII,
            	        enter_concat(VIII) as VIII,
            	        enter_concat(IX) as IX,
            	        enter_concat(X) as X,
            	        enter_concat(XI) as XI,
                 	   enter_concat(XII) as XII,
            		   enter_concat(x.uwagi) as uwagi
            		from (
            				select slurz.opis,
            		slurz.nr_rejestracyjny,
            	        case when extract('month' from u.data_do)=1 then
                                    case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as I,
            	        case when extract('month' from u.data_do)=2 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 	when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as II,
            	        case when extract('month' from u.data_do)=3 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as III,
            	        case when extract('month' from u.data_do)=4 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as IV,
            	        case when extract('month' from u.data_do)=5 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as V,
                            case when extract('month' from u.data_do)=6 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as VI,
            	        case when extract('month' from u.data_do)=7 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as VII,
            	        case when extract('month' from u.data_do)=8 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as VIII,
            	        case when extract('month' from u.data_do)=9 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as IX,
            	        case when extract('month' from u.data_do)=10 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as X,
            	        case when extract('month' from u.data_do)=11 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as XI,
                            case when extract('month' from u.data_do)=12 then case when kat.kods='S' then
                                            case when u.rodzaj='A' then 'Awaria'
                                                    else (select case when not exists (select 1 from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id) then 'X'
            						 		when count(*)>0 then 'X' else 'Wykonany' end from zallelor_ubezpieczenia_spec where id_zallelor_ubezpieczenia=u.id and (data_b is null or opis is null) limit 1) end
                                    else to_char(u.data_do,'dd.mm.yy')::text end else '' end as XII,
            		   u.opis as uwagi,
            		   u.rodzaj
            	from zallelor_slurz slurz
            	left join zallelor_ubezpieczenia u on u.id_zallelor_slurz=slurz.id
                 left join zallelor_slsprz s on s.id=slurz.id_zallelor_slsprz
                 left join zallelor_slgrsprz gr on gr.id=s.id_zallelor_slgrsprz
                 left join zallelor_slkatsprz kat on kat.id=gr.id_zallelor_slkatsprz
                 WHERE extract('year' from coalesce(u.data_do,(:_rok||'-01-01')::date))::text=:_rok::text ) x
             group by x.opis,x.nr_rejestracyjny,x.rodzaj
             order by x.opis,x.nr_rejestracyjny,x.rodzaj
            			";
			// The spec subquery counts the entry's spec rows that lack data_b or opis. It gives
			// 'X' when the entry has no spec rows at all, 'X' when any row is incomplete, and
			// 'Wykonany' only when rows exist and every one has both values. An empty WarSelekt
			// leaves the query unchanged, so only the year condition applies.
			if ((WarSelekt) != "")
			{
				// The form's conditions are spliced in front of the year test and joined with AND,
				// so both must hold. The only upper-case WHERE in s1 is the inner query's filter,
				// while the nested subqueries spell it lower-case. Keep that spelling if the SQL
				// is edited.
				s1 = Replace(s1,"WHERE","WHERE "+WarSelekt+" AND ");
			}
			SqlSetCommand(s1);
			// The year test compares the year of coalesce(u.data_do, January 1 of _rok) with _rok.
			// A device with no schedule entry, where u is all null after the left join, still
			// passes and prints with twelve empty cells. Entries from other years are dropped.
			// _rok is concatenated as text and cast to a date, so a_rok must hold a plain year
			// such as 2024.
			SqlAddParameter("_rok",a_rok);
			SqlOpenQuery();
		}
		#endregion
		#region A91
		/// <summary>
		/// Sets the page heading for the schedule and prints the column captions once. A00 passes
		/// 91 to Header for this.
		/// </summary>
		public void A91()
		{
			raport_strona = true;
			raport_move = true;
			// The title uses a_rok, which A00 has already defaulted to the current year when the
			// form left it empty.
			raport_nazwa = ("Harmonogram na rok "+ToString(a_rok));
			raport_nazwa_rm1 = "";
			raport_nazwa_rm2 = "";
			raport_selekcja = true;
			// Runs the shared heading block before the caption row, so the title lines print above
			// the table captions.
			RunAlgor("NAGLOWEK1");
			// Seventeen captions in the p21 style: Lp, description, registration number, the
			// twelve months, Uwagi and an error column. Their order must match the values DruY
			// prints in A01.
			DruP("p21","Lp","Opis/marka","Nr rejestracyjny","I","II","III","IV","V","VI","VII","VIII","IX","X","XI","XII","Uwagi","Błąd");
		}
		#endregion
		#region A00
		/// <summary>
		/// Main run. It settles the parameters, opens the query and heading, processes the rows,
		/// then optionally adds signature lines. The order matters: a_rok must be set before the
		/// query method reads it, and lp must be reset before any row prints.
		/// </summary>
		public void A00()
		{
			// A checkbox that was never set is treated as unchecked, so the later if (d_podpisy)
			// always tests a boolean.
			if ((IsEmpty(d_podpisy)) == true)
			{
				d_podpisy = false;
			}
			// With no year chosen, the database server's current year is used, not the client
			// clock.
			if (IsEmpty(a_rok))
			{
				SqlSetCommand("SELECT extract('year' from Now()::date)::int");
				SqlOpenQuery(1);
				TR = ReadSelect(1);
				// TR[0] is the single integer column of the one-row result, for example 2024.
				a_rok = TR[0];
			}
			if (IsEmpty(d_podpisy))
			{
				d_podpisy = false;
			}
			// Row numbers start at 1 for every run. A01 increments lp after each printed row.
			lp = 1;
			selekcja = true;
			// Number 90 matches A90, which builds and opens the schedule query. It must run before
			// SqlSorti walks the rows.
			RunAlgor(raportShort,90);
			// Number 91 matches A91, which supplies the title and column captions.
			Header(raportShort,91);
			// Both tables are created empty, so no sort columns and no running totals are passed
			// to SqlSorti.
			TOrder = Tabl(0);
			TKumul = Tabl(0);
			// Walks the open query's rows under the name "t". That is the array A01 indexes with
			// t[0] to t[14].
			SqlSorti("t",TOrder,TKumul);
			// The signature block is printed only when the form checkbox was ticked. It follows
			// all data rows because it comes after SqlSorti.
			if (d_podpisy)
			{
				// Adds vertical space before the signature lines. LineMin, called with the p02
				// style, runs just before the block.
				LineMove(1,10);
				LineMin(5,"p02");
				// "Opracował" sits in the fourth slot of the p02 row and "Zatwierdził" further
				// right, with empty strings padding the remaining columns. The two later rows
				// reuse the same positions so the dotted lines and captions line up beneath each
				// label.
				DruP("p02","","","","Opracował","","","","","","","","","","Zatwierdził","","","","");
				LineMove(1,"p02");
				DruP("p02","","","","...............","","","","","","","","","",".................","","","","");
				DruP("p02","","","","data, podpis","","","","","","","","","","data, podpis","","","","");
			}
		}
		#endregion
		#region A01
		/// <summary>
		/// Prints one schedule row. lp goes first, then the fifteen query columns in order, and an
		/// empty string fills the last column under the error caption.
		/// </summary>
		public void A01()
		{
			// Style p01 defines seventeen columns in Init, matching the seventeen values given
			// here. Description and registration number print in bold there.
			DruY("p01",lp,t[0],t[1],t[2],t[3],t[4],t[5],t[6],t[7],t[8],t[9],t[10],t[11],t[12],t[13],t[14],"");
			// Keeps the numbering consecutive across rows and pages. A00 resets it to 1 at the
			// start of each run.
			lp = (lp+1);
		}
		#endregion
		#region A02
		public void A02()
		{
			x = 1;
		}
		#endregion
		#region A99
		/// <summary>
		/// Defines the filter form: the year, the schedule kind, five dictionary drop-downs, a
		/// department and a device group, and the signature checkbox. The settings below are shared
		/// defaults that each WARS call reads at the moment it is made.
		/// </summary>
		public void A99()
		{
			choiceList = "";
			dropDownStyle = 0;
			maskEdit = "";
			// Every field except the signature checkbox uses this visibility value. The checkbox
			// passes 1 directly.
			widocznosc = 3;
			varName = "rej";
			fieldName = "rej.rejestr";
			parName = "naz";
			maxLength = 100;
			numLength = 10;
			dotLength = 2;
			foreColor = "0;0;0";
			backColor1 = "230;232;222";
			backColor2 = "237;235;224";
			gradientStyle = 0;
			oper = "";
			equal = "";
			lessThen = "";
			greaterThen = "";
			// The current year is fetched from the server so the Rok field can offer it as its
			// preset value.
			SqlSetCommand("SELECT extract('year' from Now()::date)::int");
			SqlOpenQuery(1);
			TRS = ReadSelect(1);
			// The four schedule kinds are hard-coded rather than read from a table. order by 2
			// desc sorts them by the displayed label, not by the code.
			sel_rodz = @"select 'UAC' as v,'Ubepieczenie AC' as k
            				union select 'UOC' as v,'Ubezpiecenie OC' as k
            				union select 'P' as v,'Podatek' as k
            				union select 'S' as v,'Przegląd' as k
            				order by 2 desc";
			String sel_kat =@"select id as v, kods as k,opis as o from zallelor_slkatsprz order by k";
			String sel_gr =@"select id as v, kods as k,opis as o from zallelor_slgrsprz order by k";
			String sel_sprz =@"select id as v, kods as k,opis as o from zallelor_slsprz order by k";
			// Each device is listed by its side number when it has one, and by its registration
			// number otherwise.
			sel_sit =@"select id as v, coalesce(nr_boczny,nr_rejestracyjny) as k,opis as o from zallelor_slurz       order by k";
			// Departments come from the dictionary whose header code is PKPDZIAL. The value is the
			// entry code and the label is "code - description". Because of the left join, a header
			// with no entries yields one row with empty value and label.
			sel_dzial =@"select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPDZIAL' order by p.kods";
			// Same shape as the department list, but read from the dictionary coded PKPGRUPA.
			sel_urz =@"select p.kods as v,p.kods||' - '||p.opis as k  from firma_slownik s left join firma_slownik_poz p on s.id=p.id_firma_slownik where s.kods='PKPGRUPA' order by p.kods";
			// The Rok field uses TRS[0], the server's current year, where the other fields pass
			// equal. It has no field expression, because the year reaches the query through the
			// _rok parameter, not through the selection text.
			WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,null,"a_rok","","",widocznosc,"Rok",foreColor,backColor1,backColor2,gradientStyle,"",TRS[0],lessThen,greaterThen);
			WARS("ComboBox",maxLength,numLength,dotLength,sel_rodz,dropDownStyle,maskEdit,"rodzaj","rodzaj","",widocznosc,"Rodzaj harmonogramu",foreColor,backColor1,backColor2,gradientStyle,"","",lessThen,greaterThen);
			// The field expressions kat.id, gr.id, s.id, u.id_zallelor_slurz, slurz.grupa_dzial
			// and slurz.grupa_urz name the table aliases used in the A90 query. If an alias
			// changes on either side, the other must change with it.
			WARS("ComboBox",maxLength,numLength,dotLength,sel_kat,dropDownStyle,maskEdit,"id_kat","kat.id","",widocznosc,"Kat. sprzętu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("ComboBox",maxLength,numLength,dotLength,sel_gr,dropDownStyle,maskEdit,"id_gr","gr.id","",widocznosc,"Gr. sprzętu",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("ComboBox",maxLength,numLength,dotLength,sel_sprz,dropDownStyle,maskEdit,"id_s","s.id","",widocznosc,"Sprzęt",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("ComboBox",maxLength,numLength,dotLength,sel_sit,dropDownStyle,maskEdit,"id_zallelor_slurz","u.id_zallelor_slurz","id_zallelor_slurz",widocznosc,"Sit",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// The mask "C" and the extra id_zallelor_karty_grupy argument apply only to the two
			// dictionary-backed fields: department and device group.
			WARS("ComboBox",maxLength,numLength,dotLength,sel_dzial,dropDownStyle,"C","grupa_dzial","slurz.grupa_dzial","id_zallelor_karty_grupy",widocznosc,"Dział",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			WARS("ComboBox",maxLength,numLength,dotLength,sel_urz,dropDownStyle,"C","grupa_urz","slurz.grupa_urz","id_zallelor_karty_grupy",widocznosc,"Grupa urządzeń",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			// The checkbox writes d_podpisy, which A00 defaults to false and tests before printing
			// the signature block.
			WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"d_podpisy","","",1,"Drukować podpisy ?",foreColor,backColor1,backColor2,gradientStyle,"","",lessThen,greaterThen);
		}
		#endregion
		#region Init
		/// <summary>
		/// Declares every row style the report prints with, and the page setup. Each Rtf call
		/// appends one column to the named style, with its width code, font and alignment, so the
		/// order of calls within a style is the order of its printed columns.
		/// </summary>
		public override void Init()
		{
			// Styles x00 to x04 each get three columns of widths 37, 5 and 43. They differ in
			// alignment, and x04 also differs in its boolean flag.
			Rtf("x00","37X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x00","5X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x00","43X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x01","37X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x01","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x01","43X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x02","37X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x02","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x02","43X",Fonts.Arial9,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x03","37X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x03","5X",Fonts.Arial9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x03","43X",Fonts.Arial9,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x04","37X",Fonts.Arial9,Alignment.Left,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x04","5X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("x04","43X",Fonts.Arial9,Alignment.Right,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p00, p21, p02, P00 and P01 follow the same seventeen-column layout as p01. A narrow
			// number column comes first, then description, registration number, twelve 6-wide
			// month columns, a 27-wide remarks column and a 4-wide last column.
			Rtf("p00","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","20X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","27X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p01 is the data-row style A01 prints with. Its columns line up with the p21 captions
			// so each value sits under its heading.
			Rtf("p01","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Description and the following registration column use the bold font, so device
			// identity stands out in each data row.
			Rtf("p01","20Y",Fonts.Arial8Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","11X",Fonts.Arial8Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// The remarks column of data rows is right-aligned, unlike its centred caption in p21.
			Rtf("p01","27Y",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p21 is the caption style used by A91.
			Rtf("p21","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","20X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","10X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","27X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p21","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// p02 uses the larger Arial10 font for the signature lines printed at the end by A00.
			Rtf("p02","3X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","20Y",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","11X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","6X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","27Y",Fonts.Arial10,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("p02","4X",Fonts.Arial10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// P00 and P01 repeat the p00 and p01 layouts under upper-case names.
			Rtf("P00","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","20X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","11X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","27X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P00","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","3X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","20Y",Fonts.Arial8Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","11X",Fonts.Arial8Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","6X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","27Y",Fonts.Arial8,Alignment.Right,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			Rtf("P01","4X",Fonts.Arial8,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
			// Margins, orientation and scale apply to the whole printout.
			MarginesInit(1,5,5,2);
			Orientacja(true);
			Skala(100,100);
			// The flag is turned off only for x04.
			SeparatorBeforeFirstColumn("x04",false);
			// x01 gets both a top and a bottom border, while x04 gets a bottom border only.
			FormatRow("x01",4,0,5,4,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			TopBorder("x01",0,3,1,4, System.Drawing.KnownColor.Black);
			BottomBorder("x01",0,3,1,2,0, System.Drawing.KnownColor.Black);
			FormatRow("x02",0,0,5,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("x03",0,0,5,0,0,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("x04",1,0,5,0,2,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			BottomBorder("x04",0,3,1,2,0, System.Drawing.KnownColor.Black);
			FormatRow("p01",1,0,0,0,4,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			FormatRow("p21",4,0,0,0,4,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			// The 17 passed to the p21, p01 and P01 border calls equals the number of columns
			// these styles define in the Rtf calls above.
			TopBorder("p21",0,17,0,4, System.Drawing.KnownColor.Black);
			BottomBorder("p21",0,17,0,4,0, System.Drawing.KnownColor.Black);
			TopBorder("p01",0,17,0,4, System.Drawing.KnownColor.Black);
			// The data-row styles p01 and P01 pass 15 as the last bottom-border argument, while
			// the caption style p21 passes 0.
			BottomBorder("p01",0,17,0,4,15, System.Drawing.KnownColor.Black);
			FormatRow("P01",0,0,0,0,4,Fonts.CourierNew12, System.Drawing.KnownColor.Black);
			TopBorder("P01",0,17,0,4, System.Drawing.KnownColor.Black);
			BottomBorder("P01",0,17,0,4,15, System.Drawing.KnownColor.Black);
		}
		#endregion
	}
	#endregion
}
