/*
 * Adds the grid selection to an order, creating a new one or extending an open one. After
 * confirmation it collects a contractor and register, or an existing open order, from the user. It
 * then calls kraty.zamowienie_dodaj_kr with the selection and master id, shows the first returned
 * value and refreshes both grids.
 */
using System.Windows.Forms;

namespace QualaTro.Algor.M1.KrFunkcje
{
	public partial class PRR01LMZ : AlgorBase 
	{
		public void A03()
		{ 

			// Master record id, passed as _id_zlec in both branches.
			TM = ReadFieldMaster("id");
			st = GridSelRow();
			if(IsEmpty(st))
				ShowM("Nie zaznaczono żadnego rekordu.","Kraty");
			else
			{
				k = ShowM("Czy założyć NOWE zamówienie?","Kraty",MessageBoxButtons.YesNo); 
				if(k==DialogResult.Yes)
				{
					ShowPanel("PRR07ZDOS","");
					// The panel leaves its result in this view value, and "ANULUJ" at index 0
					// marks a cancelled panel.
					TKONTR= ReadView("PRR07ZDOS_ID_KONTR");
					if(TKONTR[0]=="ANULUJ")
					{
						ShowM("Funkcja anulowana.","Kraty");
						return;
					}

					// The combo box returns v (the register id); coalesce keeps the label non-null
					// when nazwa is null.
					sel_rej=" select id as v, rejestr||' '||coalesce(nazwa,'') as k from kraty.kr_rejestry_zamowien order by k ";
					tabela2 = MyInputBox("ComboBox","Wybierz rejestr:","",sel_rej);
					if(tabela2=="Cancel" || IsEmpty(tabela2)) 
						return;

					// This form takes a contractor and register.
					SqlSetCommand(" SELECT kraty.zamowienie_dodaj_kr(:_id::text,:_id_k::bigint,:_id_rej::bigint,'C'::text,:_id_zlec)");
					SqlAddParameterT<string>("_id",st);
					SqlAddParameterT<long>("_id_k",ToInt(TKONTR[0]));//id kontr_perso
					SqlAddParameterT<long>("_id_rej",tabela2);//id kr_rejestry_zamowien
					SqlAddParameterT<long>("_id_zlec",TM[0]);
					SqlOpenQuery();
					T = ReadSelect();
					ShowM(T[0],"Kraty");
					GridRefresh("PRR07");
					GridRefresh("PRR01Z");
				}
				else
				{
					l = ShowM("Czy chcesz dodać pozycje do ISTNIEJĄCEGO zamówienia?","Kraty",MessageBoxButtons.YesNo);
					if (l == DialogResult.Yes)
					{
						// Lists only orders with wykonano=false. lpad sorts numbers by value up to
						// four digits, e.g. 0007 before 0012.
						sel_com = @"
            				 	select distinct on (k) v,k from(
            				  select z.id as v,z.lpkmk_z||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot as k 
                              from kraty.kro_zamowienia z
            				  left join kontr_perso k_p on k_p.id=z.id_kontr_perso
            				  left join kontr k on k.id=k_p.id_kontr
            				  left join kraty.kr_rejestry_zamowien r on r.id=z.id_kr_rejestry_zamowien 
                              where z.wykonano=false
            				  order by lpad(z.lpkmk_z::text,4,'0')||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot) z ";
						tabela = MyInputBox("ComboBox","Wybierz zamówienie:","",sel_com);
						if(tabela=="Cancel" || IsEmpty(tabela))
							return;
						// This form takes an existing order id instead.
						SqlSetCommand(" SELECT kraty.zamowienie_dodaj_kr(:_id::text,:_id_zam::bigint,'C'::text,:_id_zlec::bigint)");
						SqlAddParameterT<string>("_id",st);
						SqlAddParameterT<long>("_id_zam",tabela);//id istniejącego zamówienia
						SqlAddParameterT<long>("_id_zlec",TM[0]);
						SqlOpenQuery();
						T1 = ReadSelect();
						ShowM(T1[0],"Kraty");
						GridRefresh("PRR07");
						GridRefresh("PRR01Z");
					}
				}
			}
		}
	}
}
