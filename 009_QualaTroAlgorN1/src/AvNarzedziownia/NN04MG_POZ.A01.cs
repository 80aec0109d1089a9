/*
 * Configures grid columns for the current record based on its "id_mg_velsavik" field. When that
 * field is not empty, it reads that row's opera code, document id, own-order id and warehouse id.
 * These values, together with flags read from mg_dowody, mg_magazyny and mg_dowody_combo, decide
 * which price, account, barcode and order-position columns are shown, editable or read-only. A03
 * is called both before and after this work, so it also runs when the field is empty.
 */
namespace QualaTro.Algor.N1.AvNarzedziownia
{
    public partial class NN04MG_POZ : AlgorBase
    {
        public void A01()
        {
            A03();
            
            T = ReadField("id_mg_velsavik");

            if (!IsEmpty(T[0]))
            {
                // coalesce turns null columns into '' or 0, so TGr holds defaults instead of
                // nulls; its indexes follow the select order: opera, document id, own-order id,
                // warehouse id.
                SqlSetCommand(" SELECT coalesce(opera,''),coalesce(id_mg_dowody,0),coalesce(id_mg_zam_wlasne,0),coalesce(id_mg_magazyny,0) FROM mg_velsavik WHERE id = :id_velsavik ");
                SqlAddParameter("id_velsavik", T[0]);

                SqlOpenQuery();
                TGr = ReadSelect();

                // Opera "2" disables cena0 and hides cena1, cena1w and cena_zc. Opera "7" does the
                // same except that cena_zc stays visible, relabelled "Nowa cena". Any other opera,
                // including '' from a null, shows all of them and enables cena0.
                if (TGr[0] == "2")
                {
                    HideColumn("id_mg_slin", true);
                    EnableColumn("cena0", false);
                    HideColumn("cena1", true);
                    HideColumn("cena1w", true);
                    HideColumn("cena_zc", true);
                }
                else
                    if (TGr[0] == "7")
                    {
                        HideColumn("id_mg_slin", true);
                        EnableColumn("cena0", false);
                        HideColumn("cena1", true);
                        HideColumn("cena1w", true);
                        HideColumn("cena_zc", false);
                       
                        TextColumn("cena_zc", "Nowa cena");
                    }
                    else
                    {
                        HideColumn("id_mg_slin", false);
                        EnableColumn("cena0", true);
                        HideColumn("cena1", false);
                        HideColumn("cena1w", false);
                        HideColumn("cena_zc", false);
                    }

                // alg_pozycji falls back to '00', so a missing value counts as not "1" and hides
                // konto below.
                SqlSetCommand(" SELECT coalesce(b_cena3,false), coalesce(alg_pozycji,'00') FROM mg_dowody WHERE id = :id_d ");
                SqlAddParameter("id_d", TGr[1]);

                SqlOpenQuery();
                TC = ReadSelect();

                SqlSetCommand(" SELECT coalesce(b_kmg3,false) FROM mg_magazyny WHERE id = :id_m ");
                SqlAddParameter("id_m", TGr[3]);

                SqlOpenQuery();
                TM = ReadSelect();


                // cena3 is shown only when the document flag b_cena3 is set. Its read-only and
                // enabled state is changed only when the warehouse flag b_kmg3 is also set;
                // otherwise that state is left as it was. Under opera "2", cena3 is locked.
                if (TC[0])
                {
                    HideColumn("cena3", false);

                    if(TM[0])
                    {
                        if (TGr[0] == "2")
                        {
                            ReadOnlyColumn("cena3", true);
                            EnableColumn("cena3", false);
                        }
                        else
                        {
                            ReadOnlyColumn("cena3", false);
                            EnableColumn("cena3", true);
                        }
                        
                    }
                }
                else
                    HideColumn("cena3", true);

                if(TC[1] == "1")
                {
                    HideColumn("konto", false);
                }
                else
                {
                    HideColumn("konto", true);
                }

                // Barcode visibility depends on the document and warehouse pair, not on either id
                // alone.
                SqlSetCommand(" SELECT coalesce(b_kod_kreskowy,false) FROM mg_dowody_combo WHERE id_mg_dowody = :id_d and id_mg_magazyny = :id_m ");
                SqlAddParameter("id_d", TGr[1]);
                SqlAddParameter("id_m", TGr[3]);

                SqlOpenQuery();
                TCM = ReadSelect();
                
                if (TCM[0])
                {
                    HideColumn("kod_kreskowy", false);
                }
                else
                {
                    HideColumn("kod_kreskowy", true);
                }
                
                // An own-order id of 0, including a null coalesced to 0, hides the order-position
                // column.
                if (TGr[2] == 0)
                {
                    HideColumn("id_mg_zam_wlasne_poz", true);
                }
                else
                {
                    HideColumn("id_mg_zam_wlasne_poz", false);
                }
                
                // Runs only after every column change in this block.
                RefreshPcBox();
                


            }

            A03();
        }
    }
}
