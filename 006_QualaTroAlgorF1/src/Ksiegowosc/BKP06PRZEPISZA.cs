/*
 * Reads the copy settings from form values and calls a database function that copies the document
 * for the selected master record. If the returned message contains "XXX", the user is asked
 * whether to create a new document anyway, and a yes answer repeats the call with the repeat flag
 * set. Other non-empty messages are shown, and the grid is refreshed at the end.
 */
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Algor.F1.Ksiegowosc
{
/// BKP06PRZEPISZA
public class BKP06PRZEPISZA: AlgorBase
{
	public void A00(){
		_pal = GetValue("_symb");
		if ((bool)(IsEmpty(_pal)))
			{_pal = "";}
		_nb = GetValue("_storno");
		if ((bool)(IsEmpty(_nb)))
			{_nb = "";}
		r = GetValue("_rok");
		if ((bool)(IsEmpty(r)))
			{r = "";}
		m = GetValue("_mc");
		if ((bool)(IsEmpty(m)))
			{m = "";}
		k = GetValue("_ksiegi");
		if ((bool)(IsEmpty(k)))
			{k = "";}
		ddow = GetValue("d_velsavik");
		dvat = GetValue("d_vat");
		dterm = GetValue("d_term");
		T = ReadFieldMaster("id");
		// The repeat flag is false for the first call and set to true only before the second call.
		a = false;
		A01();
		if ((bool)(KOM[0] != ""))
			{if ((bool)(Contains(KOM[0], "XXX")))
				{kom = Replace(KOM[0], "XXX", "");
				y = ShowM("Istnieje już dokument " + kom + "\n Czy utworzyć nowy dokument ?", "Komunikat", 4, 1);
				// The call is repeated only when ShowM returns 6.
				if ((bool)(y == 6))
					{a = true;
					A01();
					if ((bool)(KOM[0] != ""))
						{ShowM(KOM[0], "Komunikat", 0, 2);}}}
			else
				{ShowM(KOM[0], "Komunikat", 0, 2);}}
		// The grid is refreshed on every path, including when the user declines.
		GridRefreshForm("Księgowość", "KR01");
	}
	public void A01(){
		SqlSetCommand("select modulf1.przepisz_dokument_one(:r::text,:m::text,:k::text,:sd::text,:storno::text,:id::bigint,:ponownie::boolean,array[:d1,:d2,:d3]::text[])");
		SqlAddParameter("r", r);
		SqlAddParameter("m", m);
		SqlAddParameter("k", k);
		SqlAddParameter("storno", _nb);
		SqlAddParameter("sd", _pal);
		// The first element of the master row read in A00 supplies the bigint id.
		SqlAddParameter("id", ((object[])(T))[0]);
		// The three d values are packed into a single text array parameter.
		SqlAddParameterT<string>("d1", ddow);
		SqlAddParameterT<string>("d2", dvat);
		SqlAddParameterT<string>("d3", dterm);
		SqlAddParameter("ponownie", a);
		SqlOpenQuery();
		// A00 reads the first element of this result, and an empty string there means no message
		// is shown.
		KOM = ((object[])(ReadSelect()));
	}
}
}
