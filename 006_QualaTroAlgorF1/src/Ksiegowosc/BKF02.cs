/*
 * Renumbers accounting documents of one document symbol within the current booking period by
 * calling database functions. A03 and A00 run the same gate: Haslo2 must succeed, and RMArchiw
 * must report the booking month as not archived. A03 asks for a symbol and a start number, then
 * calls iksys.ks_renumeracja. A00 asks for five values in one dialog, passes them as text to
 * iksys.ks_renumeracja_nowa, refreshes grid KR01 and shows the message that the function returns.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKF02 : AlgorBase
	{
		public void A03()
		{
			// When Haslo2 returns false, the action ends with no message.
			b = Haslo2();
			if (!b) { return; }
			r = ToInt(rokKal);	m = ToInt(mcKal);
			_r = ToInt(rok); _m = ToInt(mc);
			_ksiegi = ToInt(ksiegi);
			// RMArchiw is checked against the booking year and month. When it returns true, only
			// the archived-month warning in the else branch is shown.
			TN = RMArchiw("F1", _r, _m);
			if (!TN) {
				x="";
				// For idfirm "PEC" the symbol list also accepts typ_velsavik matching S; otherwise
				// only D matches.
				if(idfirm=="PEC"){
			 	_sel = " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where  where_oddzial(oddzial::text,oddzial()::text)  and typ_velsavik ~'D|S' and rok="+ToString(_r)+" order by v";
				}else{
			 	_sel = " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where  where_oddzial(oddzial::text,oddzial()::text) and typ_velsavik ~'D' and rok="+ToString(_r)+" order by v";
				}
				x = MyInputBox("ComboBox", "Wprowadź symbol dowodu:", x, _sel);
				// Choosing Cancel or leaving the box empty ends the action with nothing changed.
				if(x == "Cancel" || IsEmpty(x)) {return;}
				else{
					lp = 1;
					lp = MyInputBox("Currency", "Wprowadź początkowy numer", ToString(lp), "");
					if(lp == "Cancel" || IsEmpty(lp)) {return;}
					lp = ToInt(lp);
					// Renumbering runs only when the start number is positive; zero or a negative
					// number ends without a message.
					if (lp>0) {
						// Both the booking period (_r, _m) and the calendar period (r, m) are
						// passed to the function.
						SqlSetCommand("SELECT iksys.ks_renumeracja(:_rok::int2,:_mc::int2,:_rok_kal::int2,:_mc_kal::int2,:_ksiegi::int2, :x::varchar,:lp::integer)");
						SqlAddParameter("x",x);SqlAddParameter("lp",lp);SqlAddParameter("_rok",_r);SqlAddParameter("_mc",_m);SqlAddParameter("_rok_kal",r);SqlAddParameter("_mc_kal",m);SqlAddParameter("_ksiegi",_ksiegi);
						SqlOpenDml();
						ShowM("Renumeracja zakończona", "Komunikat", 0 ,0);
					}
				}
			}else{
				ShowM("W miesiącu archiwalnym nie można renumerować", "Komunikat", 0 ,2);
			}
		}
		
		public void A00()
		{
			b = Haslo2();
			if (!b) { return; }
			r = ToInt(rokKal);	m = ToInt(mcKal);
			_r = ToInt(rok); _m = ToInt(mc);
			_ksiegi = ToInt(ksiegi);
			TN =  RMArchiw("F1", _r, _m);
			if (!TN) {
				x="";
				if(idfirm=="PEC"){
				_sel = " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where  where_oddzial(oddzial::text,oddzial()::text)  and typ_velsavik ~'D|S' and rok="+ToString(_r)+" order by v";
				}else{
				_sel = " select distinct on (sd) sd as v,sd||' '||coalesce(opis,'') as k from sl_sd where  where_oddzial(oddzial::text,oddzial()::text) and typ_velsavik ~'D|Z' and rok="+ToString(_r)+" order by v";
				}
				// There is one default per field, in order: empty symbol, start 1, empty range
				// bounds and sort mode 2.
				def = ToString("")+"|@|"+ToString("1")+"|@|"+ToString("")+"|@|"+ToString("")+"|@|"+ToString("2");
				// Only the combo box gets a query; the four other fields get blank entries.
				sel = _sel + "|@| |@| |@| |@| ";
				KmC=MyInputBox("ComboBox|@|Currency|@|Currency|@|Currency|@|TextBox","Wybierz symbol dowodu|@|Numer startowy|@|Zakres od|@|Zakres do|@|Rodzaj sortowania (1- data dowodu 2- numer dowodu)", def, sel);
				c="|@|";
				// Only the literal "Cancel" stops here, so empty fields reach the function as
				// empty text.
				if (KmC!="Cancel") 
				{
					// The separator is swapped for a single « before splitting, giving TKmC[0] to
					// TKmC[4] in field order.
					KmC= Replace(KmC,c,"«");
					TKmC = SplitToTabl(KmC,"«");
					SqlSetCommand("SELECT iksys.ks_renumeracja_nowa(:_rok::int2,:_mc::int2,:_ksiegi::int2, :x::text,:lp::text,:ndowo1::text,:ndowo2::text,:srt::text)");
					SqlAddParameterT<short>("_rok",_r);
					SqlAddParameterT<short>("_mc",_m);
					SqlAddParameterT<short>("_ksiegi",_ksiegi);
					SqlAddParameterT<string>("x",TKmC[0]);
					SqlAddParameterT<string>("lp",TKmC[1]);
					SqlAddParameterT<string>("ndowo1",TKmC[2]);
					SqlAddParameterT<string>("ndowo2",TKmC[3]);
					SqlAddParameterT<string>("srt",TKmC[4]);
					
					SqlOpenQuery(0);
					// The first value of the first result row is the function's message. The grid
					// is refreshed before the message is shown, and an empty message is skipped.
					KOM = (object[])ReadSelect(0);
					GridRefreshForm("Księgowość","KR01");
					if(KOM[0]!="") {
						ShowM(KOM[0], "Komunikat", 0 ,0);
					}
				}
			}else{
				ShowM("W miesiącu archiwalnym nie można renumerować", "Komunikat", 0 ,2);
			}	
		}
	}
}
