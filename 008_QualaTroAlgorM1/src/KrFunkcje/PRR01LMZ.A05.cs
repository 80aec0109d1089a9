/*
 * Turns the selected grid row into order items, either in a new order or an existing open one,
 * through the database function kraty.zamowienie_dodaj_kr. A reply of 6 to the first prompt leads
 * to a contractor panel and a register combo box. Any other reply leads to a second prompt and a
 * combo box of unfinished orders. Each successful call shows the function's returned text and
 * refreshes the PRR07 and PRR01Z grids.
 */
using QualaTro.Algor;
using System.Linq;

namespace QualaTro.Algor.M1.KrFunkcje
{
	public partial class PRR01LMZ : AlgorBase
	{
		// Metoda wykonuje 'PRR07 Złożenie zamówienia' (okno otwarcia) 
		public void A05()
		{			
			st = GridSelRow();
			if (!IsEmpty(st)) {
				k = ShowM("Czy założyć NOWE zamówienie?", "Kraty", 4, 1);
				if (k == 6) {
					ShowPanel("PRR07ZDOS");
					TKONTR = ReadView("PRR07ZDOS_ID_KONTR");
					// The panel's first value is "ANULUJ" when the user backs out, so nothing is
					// created.
					if (TKONTR[0] == "ANULUJ") {
						ShowM("Funkcja anulowana.", "Kraty");
						return;
					}
					//okno wyboru rejestru
					sel_rej=" select id as v, rejestr||' '||coalesce(nazwa,'') as k from kraty.kr_rejestry_zamowien order by k ";
					tabela2=MyInputBox ("ComboBox","Wybierz rejestr:","", sel_rej);
					// Both Cancel and an empty choice skip the database call without any message.
					if(tabela2=="Cancel")
					{
					}
					else
					{
					if(!IsEmpty(tabela2))
					{
						// This form takes the contractor id and register id, so the function
						// starts a new order.
						SqlSetCommand(@" SELECT kraty.zamowienie_dodaj_kr(:_id::text,:_id_k::bigint,:_id_rej::bigint,'D'::text)");
						SqlAddParameterT<string>("_id", st);
						SqlAddParameterT<long>("_id_k", ToInt(TKONTR[0]));
						SqlAddParameterT<long>("_id_rej", tabela2);
						SqlOpenQuery();
						T = ReadSelect();
						ShowM(T[0], "Kraty", 0);
						GridRefresh("PRR07");
						GridRefresh("PRR01Z");
					}}
				}
				else
				{
					l = ShowM("Czy chcesz dodać pozycje do ISTNIEJĄCEGO zamówienia?", "Kraty", 4, 1);
					if (l==6)
					{
						// Only orders with wykonano=false are listed, and distinct on (k) keeps
						// one entry per number/year/register/short-name label.
						sel_com = @"
            						 select distinct on (k) v,k from(
            							 select z.id as v,z.lpkmk_z||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot as k 
                                         from kraty.kro_zamowienia z
            							 left join kontr_perso k_p on k_p.id=z.id_kontr_perso
            							 left join kontr k on k.id=k_p.id_kontr
            							 left join kraty.kr_rejestry_zamowien r on r.id=z.id_kr_rejestry_zamowien 
                                         where z.wykonano=false
            							 order by lpad(z.lpkmk_z::text,4,'0')||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot) z ";

						tabela=MyInputBox ("ComboBox","Wybierz zamówienie:","", sel_com);
						if(tabela=="Cancel")
						{
						}else
						{
						if(!IsEmpty(tabela))
						{
							// This form passes the chosen order id in place of contractor and
							// register, so items go into that order.
							SqlSetCommand(@" SELECT kraty.zamowienie_dodaj_kr(:_id::text,:_id_zam::bigint,'D'::text)");
							SqlAddParameterT<string>("_id", st);
							SqlAddParameterT<long>("_id_zam", tabela);

							SqlOpenQuery();
							T1 = ReadSelect();
							ShowM(T1[0], "Kraty", 0);
							GridRefresh("PRR07");
							GridRefresh("PRR01Z");
						}
					}
					}
				}
			}
			else
			{
				ShowM("Nie zaznaczono żadnego rekordu.", "Kraty");
			}
		}

	}
}
