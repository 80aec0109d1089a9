/*
 * For a sales record whose code is MPP and whose flag is set, A10 makes sure a split-payment
 * description line exists, using a database function or a guarded insert, and then refreshes grid
 * SR01NAD; separately, it warns when the code contains Marza and the amount is empty or zero.
 */
namespace QualaTro.Algor.M1.LorriNix
{
	using System;
	using System.Windows.Forms;
	public class SR01JPK:AlgorBase
	{
		public void A10()
		{
			this.T=(Object[])this.ReadField("jpk_kod","id_mg_sprzedaz","jpk_bool","jpk_numeric");
			// IsEmpty is checked before the flag's value is tested.
			if((this.T[0]=="MPP")&&(!IsEmpty(this.T[2]))&&(this.T[2]))
			{
				// The query returns true only if the phrase already exists and the record's
				// calendar year and month come before 2021-07.
				this.SqlSetCommand(" select exists (SELECT 1 from mg_sprzedaz s left join mg_sprzedaz_opis o on o.id_mg_sprzedaz=s.id  where  s.id=:id and o.nadruk~*'Mechanizm podzielonej płatności' and  (s.rok_kal,s.mc_kal)<(2021,7)) ");
				this.SqlAddParameter("id",this.T[1]);
				this.SqlOpenQuery();
				this.OS=(Object[])this.ReadSelect();
				if(this.OS[0]==false)
				{
					this.SqlSetCommand(" SELECT sprz_nadruki_opisy_wstaw( (select id_mg_nadruki from mg_nadruki_opis where nadruk~*'Mechanizm podzielonej płatności' limit 1),:_id_mg_sprz::bigint) ");
					this.SqlAddParameterT<long>("_id_mg_sprz",this.T[1]);
					this.SqlOpenDml();
					this.TNOTICE=(Object[])this.ReadView("NOTICE2");
					// A NOTICE2 value is read as confirmation from the function; it is then
					// cleared.
					if(!IsEmpty(this.TNOTICE[0]))
					{
						this.ShowM("Do nadruków wstawiono automatycznie nadruk Mechanizm podzielonej płatności","Komunikat",0,2);
						this.SaveView(":NOTICE2","");
					}
					else
					{
						// The NOT EXISTS guard stops a duplicate line if the phrase is already
						// present.
						this.SqlSetCommand(" INSERT INTO mg_sprzedaz_opis (id_mg_sprzedaz,pozycja,lporz,margines,font,bold,nadruk) select :_id_mg_sprz, 'B', 0, 8, 8, true, 'Mechanizm podzielonej płatności' where not exists (select 1 from mg_sprzedaz_opis where id_mg_sprzedaz=:_id_mg_sprz and nadruk~*'Mechanizm podzielonej płatności') ");
						this.SqlAddParameterT<long>("_id_mg_sprz",this.T[1]);
						this.SqlOpenDml();
						this.ShowM("Do nadruków wstawiono automatycznie nadruk Mechanizm podzielonej płatności","Komunikat",0,2);
					}
					this.GridRefreshMyForm("SR01NAD");
				}
			}
			// Coalesce turns a null amount into 0, so it also triggers the warning.
			if((Contains(this.T[0],"Marza"))&&(Coalesce(this.T[3],0)==0))
			{
				this.ShowM("Uwaga dla tego parametru pole Kwota powinno być uzupełnione kwotą brutto faktury","Sprzedaż",0,1);
			}
		}
	}
}
