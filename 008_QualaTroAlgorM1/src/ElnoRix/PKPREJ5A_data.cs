/*
 * A02 asks the database whether the record's date falls in year rokKal and month mcKal; if not, it
 * shows a message and sets result to false. A03 finds the rate in force on that date for the
 * record's vehicle and saves it as stawka, or shows a message when there is none.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro;

namespace QualaTro.Algor.M1.ElnoRix
{
public class PKPREJ5A_data : AlgorBase
{	public void A02()
	{	T = (object[])ReadField("data"); //¶1data
		SqlSetCommand("select extract(year from :d::date)=:r and extract(month from :d::date)=:m");
		SqlAddParameter("d",T[0]);
		SqlAddParameter("r",rokKal);
		SqlAddParameter("m",mcKal);
		SqlOpenQuery();
		D = (object[])ReadSelect();
		if(!D[0])
		{	ShowM("Miesiąc daty przejazdu nie zgadza się z miesiącem obliczeniowym", "SiT", 0,2);
			result = false;
		}
	}
	public void A03()
	{	T = (object[])ReadField("data","id_sam_pojazdy"); //¶1data,¶2trans_jazdy.id_sam_pojazdy
		// For each rate name, distinct on with d_od descending keeps the newest row that starts on
		// or before the date.
		s1=@"	select
			stawka
		from sam_pojazdy p
		join (select
					 distinct on (nazwa) nazwa,stawka
				 from sam_stawki
				 where d_od<=:_d_od::date
				 order by nazwa,d_od desc
				) s on s.nazwa=p.nazwa_stawki
		where p.id=:_id_sam_pojazdy
			";
		SqlSetCommand(s1);
		SqlAddParameter("_d_od",T[0]);
		SqlAddParameterT<long>("_id_sam_pojazdy",T[1]);
		SqlOpenQuery();
		TS = (object[])ReadSelect();
		if(IsSelect)
		{	SaveField("stawka",TS[0]);
		}
		else ShowM("Brak określonej stawki za km dla tego samochodu", "SiT", 0,2);
	}
}}
