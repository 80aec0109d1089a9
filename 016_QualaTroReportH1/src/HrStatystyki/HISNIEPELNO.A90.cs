/*
 * Builds and runs a parameterised SQL query listing employees from kadry.statystyki with their
 * disability records and the matching dictionary description, filtered by suspension, a free
 * selection condition and a date rule, sorted by a padded name, number and entry-date key.
 */
#pragma warning disable 109
using System.Linq;
using System.Windows.Forms;

using QualaTro.Algor;
///UpperusesBegin
///UpperusesEnd

///UspaceBegin
namespace QualaTro.Report.H1.HrStatystyki
{
	public partial class HISNIEPELNO : QualaTro.Algor.ReportBase
	{
		public void A90()
		{
		// kadry.statystyki returns untyped rows, so its column list must be declared; conditions
		// on np columns later in WHERE drop employees without a disability record.
		s1  = @"
                   select rpad(nazwisko,60,' ')||rpad(imie,60,' ')||rpad(nr_prac::text,10,' ')||d_wpisu as srt,
                   	 	  nr_prac,nazwisko,imie,kod_ubezp,etatc,
                   	 	  slpoz.opis,
                   	 	  np.d_wpisu,
                          np.d_od,
                          np.d_do,
                          np.stopien,
                          np.grupa,
                          np.szczeg_n,
                          np.skr_norma,
                          x.id,
            			  x.grupa,
            			  x.sub8
                   from kadry.statystyki(:_data::text) x (id bigint,etatc text,etatn numeric, plec text,kategoria text, zawieszony text ,d_start date, um_end date, nazwisko text, imie text, nr_prac text,
            				 prac text,d_end date,dzial text,grupa_st text,kod_ubezp text,stanowisko text,id_umowy bigint, prdz2 text,grupa character varying(20) ,sub8 character varying(30))
            	   LEFT JOIN ka_niepelnosprawnosc np on np.id_ka_perso = x.id
            	   LEFT JOIN ka_slownik sl on sl.kods = 'RODZSW'
            	   LEFT JOIN ka_slownik_poz slpoz on slpoz.id_ka_slownik = sl.id and slpoz.kods = np.rodzaj
            			";

		// "WHERE true" gives each Replace an anchor, so conditions stack before earlier ones: with
		// both set, WHERE <WarSelekt> AND zawieszony<>'Z' AND true.
		s2  = @" WHERE true";

		s3  = @" order by srt";

		if(zawieszony ) 
		  { s2 = Replace(s2,"WHERE","WHERE zawieszony<>'Z' AND "); }

		if(WarSelekt!="") 
		    { s2 = Replace(s2,"WHERE","WHERE "+WarSelekt+" AND "); }

		// Without koniec, records active on datastan are kept, an open end counting as 2099-12-31;
		// otherwise the end date's text must start with koniec.
		if(IsEmpty(koniec) ) 
		{ s2 = Replace(s2,"WHERE","WHERE np.d_od<=:_data::date and coalesce(np.d_do,'2099-12-31'::date)>=:_data::date AND "); } else 
		{ s2 = Replace(s2,"WHERE","WHERE coalesce(np.d_do,'2099-12-31'::date)::text~('^'||:_koniec::text) AND "); }

		h1 = s1   + s2 + s3;

		SqlSetCommand( h1 );
		SqlAddParameter( "_data", datastan );
		// _koniec is bound only when the SQL refers to it.
		if(!IsEmpty(koniec) ) 
		{ SqlAddParameter( "_koniec", koniec ); }

		SqlOpenQuery();
		}
	}
}
///UspaceEnd
///UspaceSafeBegin
///UspaceSafeEnd
#pragma warning restore
