/*
 * Starts a database order from the grid row selected in the current view, or adds that row to an
 * existing open order. On the new-order path the user picks a contractor in a panel and then a
 * register. On the other path the user picks an open order. Both paths call the
 * kraty.zamowienie_dodaj_kr function, show the text it returns and refresh the PRR07 and PRR01Z
 * grids.
 */
using System.Net.Mail;

namespace QualaTro.Algor.M1.KrFunkcje
{
    public partial class PRR01LMZ: AlgorBase
    {
		public void A04() {
				//ZAŁÓŻ ZAMÓWIENIE KRATOWE
			st=GridSelRow();
			if(!(IsEmpty(st))) {
				k=ShowM("Czy założyć NOWE zamówienie?", "Kraty", 4, 1);
				// Only answer code 6 creates a new order; any other answer leads to the
				// existing-order question.
				if (k==6) {
					ShowPanel("PRR07ZDOS","");
					TKONTR=ReadView("PRR07ZDOS_ID_KONTR");
					// The panel reports a cancel by returning "ANULUJ" as the first value, so the
					// code stops before any database call.
					if (TKONTR[0]=="ANULUJ") {
						ShowM("Funkcja anulowana.", "Kraty", 0, 0);
						return;
					}
					sel_rej=" select id as v, rejestr||' '||coalesce(nazwa,'') as k from kraty.kr_rejestry_zamowien order by k ";
					tabela2=MyInputBox("ComboBox","Wybierz rejestr:","",sel_rej);
					if ("Cancel".Equals(tabela2) || IsEmpty(tabela2))
						return;
					SqlSetCommand(@" SELECT kraty.zamowienie_dodaj_kr(:_id::text,:_id_k::bigint,:_id_rej::bigint,'S'::text)");
					SqlAddParameterT<string>("_id",st);
					SqlAddParameterT<long>("_id_k",ToInt(TKONTR[0]));
					SqlAddParameterT<long>("_id_rej",tabela2);
					SqlOpenQuery(0,null);
					T=ReadSelect(0);
					ShowM(T[0],"Kraty",0);
					GridRefresh("PRR07");
					GridRefresh("PRR01Z");
				} else {
					l=ShowM("Czy chcesz dodać pozycje do ISTNIEJĄCEGO zamówienia?", "Kraty", 4, 1);
					if (l==6) {
						// distinct on (k) keeps one id for each label. Only orders with
						// wykonano=false are listed, sorted with the number padded to four digits.
						sel_com=@"
							select distinct on (k) v,k from(
								select z.id as v,z.lpkmk_z||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot as k 
							     from kraty.kro_zamowienia z
								left join kontr_perso k_p on k_p.id=z.id_kontr_perso
								left join kontr k on k.id=k_p.id_kontr
								left join kraty.kr_rejestry_zamowien r on r.id=z.id_kr_rejestry_zamowien 
							     where z.wykonano=false
								order by lpad(z.lpkmk_z::text,4,'0')||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot) z ";
						tabela=MyInputBox("ComboBox","Wybierz zamówienie:","",sel_com);
						if (tabela=="Cancel" || IsEmpty(tabela))
							return;
						// This three-argument call takes the chosen order id in place of a
						// contractor and a register.
						SqlSetCommand(@" SELECT kraty.zamowienie_dodaj_kr(:_id::text,:_id_zam::bigint,'S'::text)");
						SqlAddParameterT<string>("_id",st);
						SqlAddParameterT<long>("_id_zam",tabela);
						SqlOpenQuery(0,null);
						T1=ReadSelect(0);
						ShowM(T1[0],"Kraty",0);
						GridRefresh("PRR07");
						GridRefresh("PRR01Z");
					} else
						return;
				}
			} else {
				// With no row selected, only a message is shown.
				ShowM("Nie zaznaczono żadnego rekordu.", "Kraty", 0, 0);
			}
		}
    }
}
