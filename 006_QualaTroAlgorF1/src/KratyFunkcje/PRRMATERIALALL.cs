/*
 * Loads into the grid the v_kpr rows for the panel's id_mg_slin where opera is '1', sorted by
 * data.
 */
using QualaTro.Algor;
namespace QualaTro.Algor.F1.KratyFunkcje
{
    public class PRRMATERIALALL:AlgorBase
    {
        public void A00()
        {
            T = ReadFieldPanel(new[] { "PRRMATERIAL", "id_mg_slin" });
            _select = " * ";
            _from = "  v_kpr ";
            // Doubling single quotes keeps the value inside one SQL string literal.
            _where = "id_mg_slin = '" + ToString(T[0]).Replace("'", "''") + "' and opera='1'";
            _order = " data ";
            GridSelect(_select, _from, _where, "", "","",_order);
      }

    }
}
