/*
 * Resolves a scanned barcode into an item for the current line and fills that line's fields. It
 * reads four fields, passes them to the database function narz.na_kpr_narz and gets back one id.
 * The "opera" field then decides what the id means, which table supplies name, unit, price and
 * na_slin id, and whether the row is saved at once or focus moves to "ilosc".
 */
namespace QualaTro.Algor.N1.CvNarzedziownia
{
    public partial class NR01SPEC_kod_kreskowy : AlgorBase
    {
        public void A03()
        {
            // The branches below read TGr by position, so this order must stay: 0 barcode, 1
            // position id, 2 header id, 3 opera.
            TGr = ReadField2("kod_kreskowy",
                             "id_na_velsavik_pozycje",
                             "id_na_velsavik",
                             "opera");

            SqlSetCommand(@" SELECT narz.na_kpr_narz(:kk::VARCHAR,:id_kpr::BIGINT,:id_velsavik::BIGINT,:opera::VARCHAR) ");
            SqlAddParameter("kk", TGr[0]);
            SqlAddParameter("id_kpr", TGr[1]);
            SqlAddParameter("id_velsavik", TGr[2]);
            SqlAddParameter("opera", TGr[3]);

            SqlOpenQuery();

            TInd = ReadSelect();

            // An empty result writes nothing, so an unknown barcode leaves the row unchanged.
            if (!IsEmpty(TInd[0]))
            {
                // With opera "1" the id is an na_slin row and the user enters the quantity next.
                if (TGr[3]=="1")
                {
                    SaveField("id_na_slin",TInd[0]);
                    SqlSetCommand(@" SELECT nazwa, id_na_jmiar FROM na_slin WHERE id = :_id");
                    SqlAddParameter("_id",TInd[0]);
                    SqlOpenQuery();
                    TSl = ReadSelect();
                    SaveField("nazwa",TSl[0],"id_na_jmiar",TSl[1]);

                    PanelSetCurrentCell("ilosc");
                }
                else if (TGr[3]=="2" || TGr[3]=="6")
                {
                    // With opera "2" or "6" the quantity defaults to 1 and the row is saved at
                    // once, so each scan adds one unit with no further input.
                    SaveField("id_na_velsavik_pozycje",TInd[0]);
                    SqlSetCommand(@" SELECT nazwa, id_na_jmiar, cena, id_na_slin FROM na_velsavik_pozycje WHERE id = :_id ");
                    SqlAddParameter("_id",TInd[0]);
                    SqlOpenQuery();
                    TPoz = ReadSelect();
                    SaveField("nazwa",TPoz[0],"id_na_jmiar",TPoz[1],"ilosc",1d,"cena",TPoz[2],"id_na_slin",TPoz[3]);
                    PanelSave("NR01SPEC");
                }
                else if (TGr[3]=="3")
                {
                    // Here the returned id only gates entry; the search below uses the barcode
                    // again and the master row's id_kontr_perso.
                    TM = ReadFieldMaster("id_kontr_perso");
                    
                    // The barcode matches the row's own code, or its na_slin code when that is
                    // null, and only opera '2' rows with positive stan_o qualify.
                    SqlSetCommand(@" SELECT id, nazwa, id_na_jmiar, cena, id_na_slin FROM v_na_kpr WHERE coalesce(kod_kreskowy,(select kod_kreskowy from na_slin where id = id_na_slin)) = :kod and opera = '2' and stan_o >0 and id_kontr_perso = :_id_perso");
                    SqlAddParameter("kod",TGr[0]);
                    SqlAddParameterT<long>("_id_perso",TM[0]);
                    SqlOpenQuery();
                    TS = ReadSelect();
                    if (IsSelect)
                    {
                        SaveField("id_na_velsavik_pozycje_z",TS[0],"nazwa",TS[1],"id_na_jmiar", TS[2],"cena", TS[3],"id_na_slin",TS[4]);
                        PanelSetCurrentCell("ilosc");
                    }
                }
                else
                {
                    // Any other opera value works as "2", but PanelSave is called without a panel
                    // name.
                    SaveField("id_na_velsavik_pozycje",TInd[0]);
                    SqlSetCommand(@" SELECT nazwa, id_na_jmiar, cena, id_na_slin FROM na_velsavik_pozycje WHERE id = :_id");
                    SqlAddParameter("_id",TInd[0]);
                    SqlOpenQuery();
                    TPoz = ReadSelect();
                    SaveField("nazwa",TPoz[0],"id_na_jmiar",TPoz[1],"cena",TPoz[2],"id_na_slin",TPoz[3],"ilosc",1d);
                    PanelSave();
                }
            }

        }
    }
}
