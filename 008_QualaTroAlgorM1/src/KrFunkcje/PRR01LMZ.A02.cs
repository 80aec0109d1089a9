/*
 * Adds the grid's selected record to an order, either a new one or an existing open one, by
 * calling the database function kraty.zamowienie_dodaj. A02 first asks whether to create a new
 * order; on a no it asks about adding to an existing one, and a no to both does nothing. Each
 * branch collects its choices through a panel or a combo box and returns early on cancel. It then
 * shows the function's returned value and refreshes the PRR07 and PRR01Z grids.
 */
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.KrFunkcje
{
    public partial class PRR01LMZ : AlgorBase
    {



        public void A02()
        {
            // The selected row's value becomes the _id text argument of either database call; when
            // it is empty only a message is shown.
            st = GridSelRow();
            if (!IsEmpty(st))
            {
                k = this.ShowM("Czy założyć NOWE zamówienie?", "Kraty", 4, 1);
                // Only a result of 6 takes the new-order path; any other answer falls through to
                // the second question.
                if (k == 6)
                {
                    ShowPanel("PRR07ZDOS", "");
                    TKONTR = (object[])ReadView("PRR07ZDOS_ID_KONTR");
                    // A first element of ANULUJ from the panel's view value is treated as a
                    // cancel.
                    if (TKONTR[0] == "ANULUJ")
                    {
                        this.ShowM("Funkcja anulowana.", "Kraty", 0, 0);
                        return;
                    }
                    // Each combo item pairs the register id as value with the register code and
                    // name as label, so the chosen value is the register id.
                    sel_rej = " select id as v, rejestr||' '||coalesce(nazwa,'') as k from kraty.kr_rejestry_zamowien order by k ";
                    tabela2 = MyInputBox("ComboBox", "Wybierz rejestr:", "", sel_rej);
                    if (tabela2 == "Cancel" || IsEmpty(tabela2))
                    {
                        return;
                    }
                    // This call passes contractor and register ids, while the existing-order call
                    // below passes only an order id.
                    SqlSetCommand(" SELECT kraty.zamowienie_dodaj(:_id::text,:_id_k::bigint,:_id_rej::bigint,'D'::text)");
                    this.SqlAddParameterT<string>("_id", st);
                    this.SqlAddParameterT<long>("_id_k", ToInt(TKONTR[0]));
                    this.SqlAddParameterT<long>("_id_rej", tabela2);
                    SqlOpenQuery(0);
                    T = (object[])ReadSelect(0);

                    this.ShowM(T[0], "Kraty", 0);
                    GridRefresh("PRR07");
                    GridRefresh("PRR01Z");
                }
                else
                {
                    l = this.ShowM("Czy chcesz dodać pozycje do ISTNIEJĄCEGO zamówienia?", "Kraty", 4, 1);
                    if (l == 6)
                    {
                        // distinct on (k) drops duplicate labels, and only orders with wykonano
                        // false are offered.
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
                        if (tabela == "Cancel" || IsEmpty(tabela))
                        {
                            return;
                        }
                        SqlSetCommand(" SELECT kraty.zamowienie_dodaj(:_id::text,:_id_zam::bigint,'D'::text)");
                        this.SqlAddParameterT<string>("_id", st);
                        this.SqlAddParameterT<long>("_id_zam", tabela);
                        SqlOpenQuery(0);
                        T1 = (object[])ReadSelect(0);

                        // The first column of the returned row is shown as the result message.
                        this.ShowM(T1[0], "Kraty", 0);
                        GridRefresh("PRR07");
                        GridRefresh("PRR01Z");
                    }
                }
            }
            else
            {
                this.ShowM("Nie zaznaczono żadnego rekordu.", "Kraty", 0, 0);
            }
        }




    }




}
