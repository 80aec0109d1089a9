/*
 * Reads three search values from the KONTRKRA toolbar, builds a PostgreSQL ILIKE filter from the
 * non-empty ones, loads matching rows of the kontr table into the grid ordered by nip, then moves
 * to the first record.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    public class KONTRKRA_askrot : AlgorBase
    {
        public void A05()
        {
            // Stays empty when all three inputs are empty, so the grid is then loaded without a
            // filter.
            _where = "";

            skrot = GetToolStripValue("KONTRKRA", "KONTRKRA_askrot");
            nip = GetToolStripValue("KONTRKRA", "KONTRKRA_anip");
            numer = GetToolStripValue("KONTRKRA", "KONTRKRA_anumer");

            _skrot = true;
            _numer = true;
            _nip = true;

            // Plus signs are removed before the emptiness checks, so an input of only "+" counts
            // as empty and adds no clause.
            skrot = Replace(skrot, "+", "");
            nip = Replace(nip, "+", "");
            numer = Replace(numer, "+", "");


            if (skrot == "")
            {
                _skrot = false;
            }

            if (nip == "")
            {
                _nip = false;
            }

            if (numer == "")
            {
                _numer = false;
            }

            // Quotes are removed after the emptiness checks, so an input of only "'" keeps its
            // flag set and yields a match-all pattern such as ilike '%%'.
            skrot = Replace(skrot, "'", "");
            numer = Replace(numer, "'", "");
            nip = Replace(nip, "'", "");

            // ILIKE treats backslash as its escape character, so doubling it makes a typed
            // backslash match literally.
            skrot = Replace(skrot, "\\", "\\\\");
            numer = Replace(numer, "\\", "\\\\");
            nip = Replace(nip, "\\", "\\\\");

            // skrot matches anywhere in the text of the four name columns, while nip and numer
            // match only as prefixes; each set of non-empty inputs joins its clauses with and.
            if ((_skrot && _nip) && _numer)
            {
                 _where = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike '%" + skrot +
                    "%' and nip ilike '" + nip + "%' and upper(nr_kontr) ilike upper('"+numer+"%')";
            }
           else if ((_skrot && _nip) && !_numer)
            {
                _where = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike '%" + skrot +
                    "%' and nip ilike '" + nip + "%'";
            }
           else if ((_skrot && _numer) && !_nip)
            {
                _where = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike '%" + skrot +
                    "%' and upper(nr_kontr) ilike upper('" + numer + "%')";
            }
           else if ((_nip && _numer) && !_skrot)
            {
                _where = " nip ilike '" + nip + "%' and upper(nr_kontr)ilike upper('" + numer + "%')";
            }
           else if (_skrot) 
            {
                _where = "row(skrot,nazwa1,nazwa2,nazwa3)::text ilike '%" + skrot+"%' ";
            }
           else if (_nip)
            {
                _where = " nip ilike '" + nip + "%' ";
            }
           else if (_numer)
            {
                _where = "upper(nr_kontr) ilike upper('" + numer + "%') ";
            }

            _select = "id, prefix, nip, nr_kontr, skrot, nazwa1, nazwa2, nazwa3, ulica, kod, poczta, miejsce, id_wojew, nr_tel, id_mg_spzap, i_dnizaplaty,k_zadluzenia, p_rabatu, id_mg_cennik, d_koncesji, jmiar_przel, kraj";
            _from = "kontr";

            _order = "nip";

            GridSelect(_select, _from, _where, "", "", "", _order);

            GridFirstRec();
        }
    }
}
