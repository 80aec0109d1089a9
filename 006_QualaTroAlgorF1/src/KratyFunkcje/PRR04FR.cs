/*
 * Sends packages from kraty.kr_paczki to production lists by calling a database function once per
 * package id, then refreshes the dependent grids and combo lists. A00 and A04 start from the grid
 * selection or the current record; A01 and A03 start from every package of the current record's
 * order. Within each pair, the methods differ in that one calls pa_realizacja and the other calls
 * pa_realizacja_v2. All four share inherited fields (T, st, ID, k, kom, one_row). Each follows the
 * same order: build a comma-separated id string, ask for confirmation, run the function per id,
 * refresh the PRR03 form, then refresh the PRR04 grids.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.KratyFunkcje
{
    /// <summary>
    /// Each public method assigns every shared field it reads before reading it, so any method can
    /// run without another having run first.
    /// </summary>
    public class PRR04FR : AlgorBase
    {
        /// <summary>
        /// Works on the rows selected in the grid, or on the current record when nothing is
        /// selected.
        /// </summary>
        public void A00()
        {
           					one_row =false;
					// T[0] is the current record's package id and T[1] is its order id; the order
					// id is used only for the final PRR02 refresh.
					T=ReadField("id", "id_kr_zlec"); 
					// The selection comes back as one comma-separated id string. When it is empty,
					// the current record's id is used instead and one_row is set, which later
					// narrows two grid refreshes to that id.
					st=GridSelRow(); 
					if (IsEmpty(st))
					{						st = ToString(T[0]);						one_row =true; 					} 					if (!IsEmpty(st))
					{						k=ShowM("Czy przesłać paczkę do List produkcyjnych  ?","Kraty",4,1);
						// Only result code 6 from the dialog continues; any other answer leaves
						// the data and the grids untouched.
						if (k==6)
						{							kom="";
							ID=SplitToTabl(st, ",");
							// Each id gets its own call, so a selection of "12,15" runs the
							// function twice, first for 12 and then for 15, in the order of the
							// string.
							foreach (var i in ID) {								SqlSetCommand(" SELECT kraty.pa_realizacja(:idd::bigint)");
								SqlAddParameterT<long>("idd", i);
								SqlOpenDml();
							}							GridRefreshMyForm("PRR03"); 
							// The PRR03 form is refreshed first. Then, for each of its sub-grids,
							// the combo list is reloaded before its selection is set, so the
							// selection is applied to the reloaded list.
							GridSetComboSelectMyForm("PRR03", "id_kr_paczki"); 
							GridSetComboSelectMyForm("PRR03", "id_kr_zlec");
							ReloadComboData("PRR03POZ_id_kr_paczki_spec"); 
							ReloadComboData("PRR03SPEC_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ", "id_kr_paczki_spec"); 
							GridSetComboSelectMyForm("PRR03SPEC", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ2_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ2_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ3_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ3_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_dane_produkcyjne"); 							if (kom!="")
							{								ShowM("Rezerwacja nie została wykonana \n"+kom,"Kraty",0,2);
							}							if (one_row==true) 							{								GridRefresh("PRR04",T[0]); 
								// In the fallback case only the current record's id is refreshed
								// in both grids; a real selection reloads both grids in full.
								GridRefresh("PACZKI2POZ",T[0]);
							} 							else { 
								GridRefresh("PRR04"); 
								GridRefresh("PACZKI2POZ"); 
							}							GridRefresh("PRR04DOWRW"); 
							GridRefresh("PRR04DOWRWPOZ"); 
							// PRR02 is refreshed for the order of the record read at the start.
							GridRefresh("PRR02",T[1]); 
						} 
					}}
					/// <summary>
					/// Works on all packages of the current record's order and ignores the grid
					/// selection.
					/// </summary>
					public void A01()
        {
        T=ReadField("id_kr_zlec"); 
					// The subquery sorts the ids by paczkanr before comma_concat joins them, so
					// packages are processed in package-number order.
					SqlSetCommand(" SELECT comma_concat(x.id::text) FROM ( SELECT id FROM kraty.kr_paczki WHERE id in (select id from kraty.kr_paczki where id_kr_zlec=:_id_kr_zlec) order by paczkanr ) x");
					SqlAddParameterT<long>("_id_kr_zlec",T[0]);
					SqlOpenQuery();
					// Only the first value of the result is used; an empty value means the order
					// has no packages and nothing further happens.
					T2=ReadSelect();st=T2[0];
					if (!IsEmpty(st))
					{						k=ShowM("Czy przesłać paczkę do List produkcyjnych  ?","Kraty",4,0);
						if (k==6)
						{							kom="";
							ID=SplitToTabl(st, ",");
							foreach (var i in ID) {								SqlSetCommand(" SELECT kraty.pa_realizacja(:idd::bigint)");
								SqlAddParameterT<long>("idd", i);
								SqlOpenDml();
							}							GridRefreshMyForm("PRR03"); 
							GridSetComboSelectMyForm("PRR03", "id_kr_paczki"); 
							GridSetComboSelectMyForm("PRR03", "id_kr_zlec");
							ReloadComboData("PRR03POZ_id_kr_paczki_spec"); 
							ReloadComboData("PRR03SPEC_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ", "id_kr_paczki_spec"); 
							GridSetComboSelectMyForm("PRR03SPEC", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ2_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ2_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ3_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ3_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_dane_produkcyjne"); 							if (kom!="")
							{								ShowM("Rezerwacja nie została wykonana \n"+kom,"Kraty",0,2);
							}							GridRefresh("PRR04"); 
							GridRefresh("PACZKI2POZ"); 
							GridRefresh("PRR04DOWRW"); 
							GridRefresh("PRR04DOWRWPOZ"); 
							// Here T[0] is the order id, since only id_kr_zlec was read.
							GridRefresh("PRR02",T[0]); 
						} 
					}}
					/// <summary>
					/// Same flow as A00, but each id is passed to pa_realizacja_v2.
					/// </summary>
					public void A04()
        {
           					one_row =false;
					T=ReadField("id", "id_kr_zlec"); 
					st=GridSelRow(); 
					if (IsEmpty(st))
					{						st = ToString(T[0]);						one_row =true; 					} 					if (!IsEmpty(st))
					{						k=ShowM("Czy przesłać paczkę do List produkcyjnych  ?","Kraty",4,1);
						if (k==6)
						{							kom="";
							ID=SplitToTabl(st, ",");
							foreach (var i in ID) {								SqlSetCommand(" SELECT kraty.pa_realizacja_v2(:idd::bigint)");
								SqlAddParameterT<long>("idd", i);
								SqlOpenDml();
							}							GridRefreshMyForm("PRR03"); 
							GridSetComboSelectMyForm("PRR03", "id_kr_paczki"); 
							GridSetComboSelectMyForm("PRR03", "id_kr_zlec");
							ReloadComboData("PRR03POZ_id_kr_paczki_spec"); 
							ReloadComboData("PRR03SPEC_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ", "id_kr_paczki_spec"); 
							GridSetComboSelectMyForm("PRR03SPEC", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ2_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ2_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ3_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ3_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_dane_produkcyjne"); 							if (kom!="")
							{								ShowM("Rezerwacja nie została wykonana \n"+kom,"Kraty",0,2);
							}							if (one_row==true) 							{								GridRefresh("PRR04",T[0]); 
								GridRefresh("PACZKI2POZ",T[0]);
							} 							else { 
								GridRefresh("PRR04"); 
								GridRefresh("PACZKI2POZ"); 
							}							GridRefresh("PRR04DOWRW"); 
							GridRefresh("PRR04DOWRWPOZ"); 
							GridRefresh("PRR02",T[1]); 
						} 
					}}
					/// <summary>
					/// Same flow as A01, with pa_realizacja_v2 per id.
					/// </summary>
					public void A03()
        {
        T=ReadField("id_kr_zlec"); 
					// This query has no ORDER BY, so the ids are processed in whatever order the
					// database returns them.
					SqlSetCommand(" SELECT comma_concat(id::text) FROM kraty.kr_paczki WHERE id in (select id from kraty.kr_paczki where id_kr_zlec=:_id_kr_zlec) "); 
					SqlAddParameterT<long>("_id_kr_zlec",T[0]);
					SqlOpenQuery();
					T2=ReadSelect();st=T2[0];
					if (!IsEmpty(st))
					{						k=ShowM("Czy przesłać paczki do List produkcyjnych  ?","Kraty",4,1);
						if (k==6)
						{							kom="";
							ID=SplitToTabl(st, ",");
							foreach (var i in ID) {								SqlSetCommand(" SELECT kraty.pa_realizacja_v2(:idd::bigint)");
								SqlAddParameterT<long>("idd", i);
								SqlOpenDml();
							}							GridRefreshMyForm("PRR03"); 
							GridSetComboSelectMyForm("PRR03", "id_kr_paczki"); 
							GridSetComboSelectMyForm("PRR03", "id_kr_zlec");
							ReloadComboData("PRR03POZ_id_kr_paczki_spec"); 
							ReloadComboData("PRR03SPEC_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ", "id_kr_paczki_spec"); 
							GridSetComboSelectMyForm("PRR03SPEC", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ2_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ2_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ2", "id_kr_dane_produkcyjne"); 
							ReloadComboData("PRR03POZ3_id_kr_listyproduk_spec"); 
							ReloadComboData("PRR03POZ3_id_kr_dane_produkcyjne"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_listyproduk_spec"); 
							GridSetComboSelectMyForm("PRR03POZ3", "id_kr_dane_produkcyjne"); 							if (kom!="")
							{								ShowM("Rezerwacja nie została wykonana \n"+kom,"Kraty",0,2);
							}							GridRefresh("PRR04"); 
							GridRefresh("PACZKI2POZ"); 
							GridRefresh("PRR04DOWRW"); 
							GridRefresh("PRR04DOWRWPOZ"); 
							// As in A01, T[0] holds the order id because only id_kr_zlec was read.
							GridRefresh("PRR02",T[0]); 
						} 
					}}
        }}
