/*
 * Turns the selected grid rows into order lines for kraty. After confirmation the rows either
 * start a new order, for a contractor chosen in the PRR07ZDOS panel and a register picked from a
 * list, or are added to an open order picked from a list. Both paths pass the selected row string
 * to kraty.zamowienie_dodaj, show the first value it returns and refresh the PRR07 and PRR01Z
 * grids.
 */
using QualaTro.Algor;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;

namespace QualaTro.Algor.M1.KrFunkcje
{
	public partial class PRR01LMZ : AlgorBase
    {
        public void A01()
        {
            st = GridSelRow();

            if (!IsEmpty(@st))
            {
                // Only a result of 6 takes the new-order path. Any other answer falls through to
                // the existing-order question.
                @k = ShowM("Czy założyć NOWE zamówienie?", "Kraty", 4, 1);
                if (@k == 6)
                {
                    ShowPanel("PRR07ZDOS");
                    TKONTR = ReadView("PRR07ZDOS_ID_KONTR");
                    // The ANULUJ check has to run before ToInt, which would otherwise receive that
                    // text as the contractor id.
                    if (TKONTR[0] == "ANULUJ") { ShowM("Funkcja anulowana.", "Kraty", 0, 0); return; }

                    sel_rej = (" select id as v, rejestr||' '||coalesce(nazwa,'') as k from kraty.kr_rejestry_zamowien order by k ");
                    tabela2 = MyInputBox("ComboBox", "Wybierz rejestr:", "", sel_rej);
                    // Cancel or an empty choice ends the method with no message and no database
                    // call.
                    if (tabela2 == "Cancel" || IsEmpty(tabela2)) return;

                    SqlSetCommand(" SELECT kraty.zamowienie_dodaj(:_id::text,:_id_k::bigint,:_id_rej::bigint,'S'::text)");
                    SqlAddParameterT<string>("_id", @st);
                    SqlAddParameterT<long>("_id_k", ToInt(TKONTR[0]));
                    SqlAddParameterT<long>("_id_rej", tabela2);
                    SqlOpenQuery();

                    T = ReadSelect();
                    ShowM(T[0], "Kraty");
                    GridRefresh("PRR07");
                    GridRefresh("PRR01Z");
                    return;
                }

                // Declining this question too ends the method silently.
                @l = ShowM("Czy chcesz dodać pozycje do ISTNIEJĄCEGO zamówienia?", "Kraty", 4, 1);
                if (@l == 6)
                {
                    // Only orders with wykonano false are listed. The inner sort pads the number
                    // to four digits, so order 7 sorts as 0007, ahead of 12.
                    sel_com = @"
            						 select distinct on (k) v,k from(
            							 select z.id as v,z.lpkmk_z||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot as k 
                                         from kraty.kro_zamowienia z
            							 left join kontr_perso k_p on k_p.id=z.id_kontr_perso
            							 left join kontr k on k.id=k_p.id_kontr
            							 left join kraty.kr_rejestry_zamowien r on r.id=z.id_kr_rejestry_zamowien 
                                         where z.wykonano=false
            							 order by lpad(z.lpkmk_z::text,4,'0')||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot) z ";
                    tabela = MyInputBox("ComboBox", "Wybierz zamówienie:", "", sel_com);
                    if (tabela == "Cancel" || IsEmpty(tabela)) return;

                    // This is the three-argument call, where the order id takes the place of the
                    // contractor and register ids.
                    SqlSetCommand(" SELECT kraty.zamowienie_dodaj(:_id::text,:_id_zam::bigint,'S'::text)");
                    SqlAddParameterT<string>("_id", @st);
                    SqlAddParameterT<long>("_id_zam", tabela);
                    SqlOpenQuery();

                    T1 = ReadSelect();
                    ShowM(T1[0], "Kraty");
                    GridRefresh("PRR07");
                    GridRefresh("PRR01Z");
                    return;
                }
            }
            else
            {
                ShowM("Nie zaznaczono żadnego rekordu.", "Kraty");
            }
        }
	}
}
