/*
 * Validates and fills a record linked to a mg_zam_wlasne_poz position. A02 sets result to false
 * when that position belongs to another warehouse than the master record; A03 copies the
 * position's item, name, VAT and unit.
 */
using System.Linq;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MR01SPEC_id_mg_zam_wlasne_poz : AlgorBase
    {
        private dynamic TZm;
        public void A02()
        {
            T = (object[])ReadFieldMaster("id_mg_magazyny");
            TZm = (object[])ReadField2("id_mg_zam_wlasne_poz");
            // A zero id means no position is linked, so the check is skipped.
            if (TZm[0] != 0)
            {
                // The select returns the comparison itself, so VAL[0] is false when the warehouses
                // differ.
                SqlSetCommand(" SELECT id_mg_magazyny=:idm FROM mg_zam_wlasne_poz WHERE id = :idd ");
                SqlAddParameter("idd", TZm[0]);
                SqlAddParameter("idm", T[0]);
                SqlOpenQuery();
                VAL = (object[])ReadSelect();
                if (!VAL[0])
                {
                    ShowM("Pozycja zamówienia z innego magazynu", "Komunikat");
                    result = false;
                }
            }
        }
        public void A03()
        {
            TZm = (object[])ReadField2("id_mg_zam_wlasne_poz", "ilosc", "cena0");
            if (TZm[0] != 0)
            {
                SqlSetCommand(" SELECT id_mg_slin, nazwa, ilosc,cena0,(select id_sl_vat from mg_slin where id=mg_zam_wlasne_poz.id_mg_slin),(select id_mg_jmiar from mg_slin where id=mg_zam_wlasne_poz.id_mg_slin) FROM mg_zam_wlasne_poz WHERE id = :idd ");
                SqlAddParameter("idd", TZm[0]);
                SqlOpenQuery();
                TPoz = (object[])ReadSelect();
                SaveField("id_mg_slin", TPoz[0], "id_sl_vat", TPoz[4], "id_mg_jmiar", TPoz[5], "nazwa2", TPoz[1]);
                // Only zero values are overwritten: ilosc 5 stays 5, while ilosc 0 takes the
                // position's ilosc.
                if (TZm[1] == 0)
                    SaveField("ilosc", TPoz[2]);
                if (TZm[2] == 0)
                    SaveField("cena0", TPoz[3]);
            }
        }
    }

}
