/*
 * Loads the company's own header data, then opens a query that lists bank transfers configured for
 * the EXPMULTI export, with counterparty names and addresses trimmed and stripped of double
 * quotes. A80 reads the first result fully into TFirma before slot 0 is opened again. It leaves
 * the transfer query open without reading it.
 */
namespace QualaTro.Algor.BankRenmeVex.BankExpExpmulti
{
    using QualaTro.Algor;

    public partial class EXPMULTI : AlgorBase
    {
        public void A80()
        {
            base.SqlSetCommand("SELECT nazwa1,nazwa2,nazwa3,adres1,adres2,naznip,miejscowosc,www_ik,idfirm FROM iksys.v_firma_fak ", 0);
            base.SqlOpenQuery(0, null);
            // The company row must be read into TFirma here, before slot 0 is opened for the
            // transfer query.
            base.TFirma = (object[])base.ReadSelect(0);
            // chr(34) removal strips double quotes. The sort key pads the transfer number to
            // equal-length text, so 5 gives "1000000005" and 42 gives "1000000042", making text
            // order match numeric order.
            base.s1 = "\r\n                  SELECT prz.id_sl_bank, prz.id_rach_bank, prz.nr_przelewu, prz.kwota, prz.sum_kwota,\r\n                  prz.konto, prz.status, prz.opis, prz.d_przelewu, prz.term_p, prz.zlepr, prz.id_kontr_perso,\r\n                  replace(prz.nr_dowodu,chr(34),''), ex.plik, ex.path, ex.algor, b.bank1||b.bank2||b.bank3 as rbank_firma,\r\n                  rb.bank1||rb.bank2||rb.bank3 as rbank_kontr,\r\n                  replace(coalesce(k.skrot,''),chr(34),'') as skrot,\r\n                  replace(substring(coalesce(k.nazwa1,'') for 35),chr(34),'') as nazwa1,\r\n                  replace(substring(coalesce(k.nazwa2,'') for 35),chr(34),'') as nazwa2,\r\n                  replace(substring(coalesce(k.nazwa3,'') for 35),chr(34),'') as nazwa3,\r\n                  replace(substring(coalesce(k.ulica,'') for 35),chr(34),'') as ulica, replace(coalesce(k.poczta,''),chr(34),'') as poczta, replace(coalesce(k.kod,''),chr(34),'') as kod,\r\n                  replace(coalesce(k.miejsce,''),chr(34),'') as miejsce,\r\n                  (1000000000+nr_przelewu)::text as sort,prz.id\r\n                  FROM ks_przelew prz\r\n                  JOIN sl_bank b ON prz.id_sl_bank = b.id AND stat = true AND status = '1'\r\n                  JOIN ks_export ex ON ex.id_sl_bank = b.id AND ex.algor = 'EXPMULTI'\r\n                  JOIN kontr_perso kp ON prz.id_kontr_perso = kp.id\r\n                  LEFT JOIN kontr k ON kp.id_kontr = k.id\r\n                  LEFT JOIN ka_perso p ON kp.id_perso = p.id\r\n                  JOIN ks_rach_bank rb ON prz.id_rach_bank = rb.id\r\n                  ORDER BY sort\r\n               ";
            SqlSetCommand(base.s1);
            // Rows are not read here.
            base.SqlOpenQuery(0, null);
        }
    }
}
