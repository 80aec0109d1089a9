/*
 * Groups AlgorBase subclasses whose numbered methods call the inherited RunAlgor with a name and a
 * number. Each SPEC class's A03 names the PRR02SPEC class with its own suffix, passing 3.
 */
namespace QualaTro.Algor.M1.LanraVan
{
    /// <summary>
    /// Adds no members, so it behaves as AlgorBase alone.
    /// </summary>
    public class PRR01P_rodzaj : AlgorBase
    {
        public PRR01P_rodzaj()
        {
        }
    }

    public class PRR01PO_CBPRR01PO : AlgorBase
    {
        public void A07()
        {
            RunAlgor("PRR01PO", 1);
        }
        public PRR01PO_CBPRR01PO()
        {
        }
    }

    public class PRR01SPEC_id_mg_slin_nosny : AlgorBase
    {
        /// <summary>
        /// Puts what ReadField returns for the single name id_mg_slin_nosny into the inherited
        /// OLDREC.
        /// </summary>
        public void A01() { OLDREC = ReadField(new string[] { "id_mg_slin_nosny" }); }
        public void A03() { RunAlgor("PRR02SPEC_id_mg_slin_nosny", 3); }

        public PRR01SPEC_id_mg_slin_nosny() { }
    }


    public class PRR01SPEC_oczkox : AlgorBase
    {
        public void A03() { RunAlgor("PRR02SPEC_oczkox", 3); }

        public PRR01SPEC_oczkox() { }
    }

    public class PRR01SPEC_id_mg_slin_mata : AlgorBase
    {
        public void A03() { RunAlgor("PRR02SPEC_id_mg_slin_mata", 3); }

        public PRR01SPEC_id_mg_slin_mata() { }
    }

    public class PRR01SPEC_id_mg_slin_obram_gora : AlgorBase
    {
        public void A03() { RunAlgor("PRR02SPEC_id_mg_slin_obram_gora", 3); }

        public PRR01SPEC_id_mg_slin_obram_gora() { }
    }
}
