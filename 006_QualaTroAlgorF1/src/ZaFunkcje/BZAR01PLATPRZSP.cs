/*
 * Toggles the 'Split Payment' flag on the selected invoices after the user confirms, then offers
 * to add an MPP code to each invoice's JPK tab. Each id is updated and its row refreshed before
 * the MPP check, so the check sees the new flag value.
 */
using QualaTro.Algor.F1.ZaFunkcje;
using System.Windows.Forms;
using System.Runtime;
using System.IO.Compression;


namespace QualaTro.Algor.F1.ZaFunkcje
{
    #region modele

    public class BZAR01PLATPRZSP : AlgorBase
    {
        public void A00()
        {
            T = (object[])ReadField("id");

            // Nothing runs without a current record id.
            if (!IsEmpty(T[0]))
            {
                y = ShowM("Czy zmienić status pola 'Split Payment' na zaznaczonych fakturach ?", "Komunikat", 4, 1);

                if (y == 6)
                {
                    st = GridSelRow("ZR01");
                    // Without a grid selection, only the current record's id is used.
                    if (IsEmpty(st))
                    {
                        T = (object[])ReadField("id");
                        st = ToString(T[0]);
                    }
                    c = ",";
                    TI = SplitToTabl(st, c);

                    foreach (var i in TI)
                    {
                        // A null flag counts as false and so becomes true; trigger blokada_arch is
                        // off only around this update.
                        s1 = " ALter table ks_faz disable trigger blokada_arch; UPDATE ks_faz SET splitpayment=case when coalesce(splitpayment,false) then false else true end WHERE id=:id; ALter table ks_faz enable trigger blokada_arch; ";

                        SqlSetCommand(s1);
                        SqlAddParameterT<long>("id", i);
                        SqlOpenDml();

                        GridRefresh("ZR01", i);


                        // The first column is true only when no MPP row exists yet, the flag is
                        // now set, kwota exceeds 15000 and KOD_MPP_FAZ is 'TAK', with null read as
                        // 'NIE'; lp_fak feeds the prompt.
                        SqlSetCommand("  SELECT not  exists (select 1 from ks_faz_jpk where id_ks_faz=:_id  and jpk_kod='MPP' and jpk_bool=true) and  coalesce(splitpayment,false)=true and kwota>15000 and coalesce(iksys.parametry('KOD_MPP_FAZ'::text),'NIE')='TAK',lp_fak from ks_faz where id=:_id", 0);
                        SqlAddParameterT<long>("_id", i);
                        SqlOpenQuery();
                        TR = (object[])ReadSelect(0);

                        if (TR[0])
                        {
                            k = ShowM("Czy wstawić kod MPP do zakładki JPK  dla faktury  o lp=" + TR[1] + " ?", "Komunikat", 4);

                            if (k == 6)         
                            {
                                SqlSetCommand(" insert into ks_faz_jpk (id_ks_faz,jpk_kod,jpk_bool)  values(:_id,'MPP',true)", 0);
                                SqlAddParameterT<long>("_id", i);
                                SqlOpenQuery();
                                TR = (object[])ReadSelect(0);

                                ShowM("Uwaga. Wstawiony  został kod MPP w zakładce JPK", "Zakup", 0, 2);
                                // Refreshes the JPK grid so the inserted row shows.
                                GridRefresh("ZR01JPK");
                            }
                        }
                    }
                }
            }
        }

    }



    #endregion
}
