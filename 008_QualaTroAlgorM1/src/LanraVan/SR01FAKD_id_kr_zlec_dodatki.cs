/*
 * Fills the current record from an add-on row: reads its id_kr_zlec_dodatki field and, when
 * positive, queries that row with its order and saves eight columns into same-named fields.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class SR01FAKD_id_kr_zlec_dodatki : AlgorBase
    {
        public void A03()
        {
            this.TGr = (object[])this.ReadField2(new string[] { "id_kr_zlec_dodatki" });
            if (this.TGr[0] > 0)
            {
                // Sale price is returned only when the order has no currency, else null; the LEFT
                // JOIN keeps rows whose order is missing.
                this.s1 = @" SELECT 	d.nazwa,
            					d.id_mg_jmiar,
            					d.id_sl_vat,
            					d.id_mg_magazyny,
            					d.ilosc,
            					d.cena0,
            					case when z.id_ks_waluta is null then d.cena_sprzedazy end,
            					d.id_mg_slin
            
            			FROM kraty.kr_zlec_dodatki d
            			LEFT JOIN kraty.kr_zlec z ON z.id=d.id_kr_zlec
            			WHERE d.id = :idd
            			";
                this.SqlSetCommand(this.s1);
                this.SqlAddParameter("idd", this.TGr[0]);
                this.SqlOpenQuery();
                this.T = (object[])this.ReadSelect();
                // T indices follow the SELECT column order.
                this.SaveField("nazwa", this.T[0], "id_mg_jmiar", this.T[1], "id_sl_vat", this.T[2], "id_mg_magazyny", this.T[3], "ilosc", this.T[4], "cena0", this.T[5], "cena_sprzedazy", this.T[6], "id_mg_slin", this.T[7]);
            }
        }
    }
}
