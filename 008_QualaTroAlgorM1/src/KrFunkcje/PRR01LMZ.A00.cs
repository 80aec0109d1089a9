/*
 * Adds the selected grid records to an order, either a newly created one or an open existing one,
 * by calling the database function kraty.zamowienie_dodaj. The user answers prompts, and each
 * prompt can end the flow early. Each database call's first returned column is shown as a message,
 * then the PRR07 grid is refreshed.
 */
using System.Linq;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.KrFunkcje {
    public partial class PRR01LMZ : AlgorBase {
        public void A00() {
                // The selection is passed to the database as text, so one value can carry several
                // rows; with nothing selected, only a notice is shown.
                st = GridSelRow();
                if (!(IsEmpty(st)))
                {
                	// Only a return of 6 goes on to create a new order; any other answer falls
                	// through to the existing-order question.
                	k = ShowM("Czy założyć NOWE zamówienie?", "Kraty", 4 , 1 );
                    if ((bool)((k == 6)))
                    {
                    	ShowPanel("PRR07ZDOS","");
                    	 // The panel's result array is read after the panel closes; its first
                    	 // element is either the cancel marker or the contractor id.
                    	 TKONTR = (object[])(ReadView("PRR07ZDOS_ID_KONTR"));
                        if ((bool)((TKONTR[0] == "ANULUJ")))
                        {
                            ShowM("Funkcja anulowana.", "Kraty", 0 , 0);
                        }
                        else
                        {
                            // Each registry entry pairs its id with a label of register plus name,
                            // and coalesce keeps a missing name from emptying the label.
                            sel_rej  = " select id as v, rejestr||' '||coalesce(nazwa,'') as k from kraty.kr_rejestry_zamowien order by k";
                            tabela2 = MyInputBox("ComboBox", "Wybierz rejestr:", "", sel_rej);
                            if (!(tabela2 == "Cancel"))
                            {
                                if (!(IsEmpty(tabela2)))
                                {
                                    // The new-order form takes four arguments: the selection, the
                                    // contractor id, the registry id and the flag 'C'.
                                    SqlSetCommand(@" SELECT kraty.zamowienie_dodaj(:_id::text,:_id_k::bigint,:_id_rej::bigint,'C'::text)", 0);
                                     SqlAddParameterT<string>("_id",st);
                                     SqlAddParameterT<long>("_id_k",ToInt(TKONTR[0]));
                                     SqlAddParameterT<long>("_id_rej",tabela2);
                                    SqlOpenQuery(0);
                                      // The function's reply text is read from the first column of
                                      // the result.
                                      T = (object[])(ReadSelect(0));
                                     ShowM(T[0], "Kraty", 0);
                                     GridRefresh("PRR07");
                                }
                            }
                        }
                    } else
                    {
                        // Declining this second question as well ends the method without any
                        // change.
                        l = ShowM("Czy chcesz dodać pozycje do ISTNIEJĄCEGO zamówienia?", "Kraty", 4 , 1 );
                        if ((bool)((l == 6)))
                        {
                            // Only orders not yet completed (wykonano=false) are listed, labelled
                            // number/year/register/contractor short name; the zero-padded number
                            // in the ordering sorts 12 after 9 rather than before it.
                            sel_com  = @"
            				 select distinct on (k) v, k from(
            				 select z.id as v,z.lpkmk_z||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot as k 
                                         from kraty.kro_zamowienia z
            				 left join kontr_perso k_p on k_p.id=z.id_kontr_perso
            				 left join kontr k on k.id=k_p.id_kontr
            				 left join kraty.kr_rejestry_zamowien r on r.id=z.id_kr_rejestry_zamowien 
                                         where z.wykonano=false
            				 order by lpad(z.lpkmk_z::text,4,'0')||'/'||z.rok_kal||'/'||r.rejestr||'/'||k.skrot) z ";
                            tabela = MyInputBox("ComboBox", "Wybierz zamówienie:", "", sel_com);
                            if ((!((bool)(tabela == "Cancel"))))
                            {
                                if (!((bool)(IsEmpty(tabela))))
                                {
                                    // This three-argument form adds the selection to the chosen
                                    // order instead of naming a contractor and registry.
                                    SqlSetCommand(@" SELECT kraty.zamowienie_dodaj(:_id::text,:_id_zam::bigint,'C'::text)", 0);
                                     SqlAddParameterT<string>("_id",st);
                                 	SqlAddParameterT<long>("_id_zam",tabela);
                                    SqlOpenQuery(0);
                                      T1 = (object[])(ReadSelect(0));
                                     ShowM(T1[0], "Kraty", 0);
                                     GridRefresh("PRR07");
                                }
                            }
                        }
                    }
                } else
                {
                    // No selected record means no prompts and no database call.
                    ShowM("Nie zaznaczono żadnego rekordu.", "Kraty", 0 , 0);
                }

        }
    }
}
