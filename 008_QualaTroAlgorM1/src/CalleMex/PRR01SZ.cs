
/*
 * A01 sets five PRR01SZ tool-strip values to true, while A32 and A13 each copy the same five
 * current values into views named by the key with a leading colon. Each method then runs PRR01SZG
 * with argument 0 and refreshes the PRR01SZ counters, so values are written before the run.
 */
namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01SZ : AlgorBase
    {
        public void A01()
        {
            // These five keys match, one for one, the keys read in A32 and A13.
            SetToolStripValue("PRR01SZ", "PRR01SZ__rodzaj", true);
            SetToolStripValue("PRR01SZ", "PRR01SZ__oczko", true);
            SetToolStripValue("PRR01SZ", "PRR01SZ__ocynk", true);
            SetToolStripValue("PRR01SZ", "PRR01SZ__nosny", true);
            SetToolStripValue("PRR01SZ", "PRR01SZ__serrated", true);

            RunAlgor("PRR01SZG", 0);
            // Counters refresh only after RunAlgor returns.
            RefreshCounters("PRR01SZ");
        }

        public void A32()
        {
            // Each key's current tool-strip value is saved under that key prefixed with a colon.
            SaveView(":PRR01SZ__rodzaj", GetToolStripValue("PRR01SZ", "PRR01SZ__rodzaj"));
            SaveView(":PRR01SZ__oczko", GetToolStripValue("PRR01SZ", "PRR01SZ__oczko"));
            SaveView(":PRR01SZ__ocynk", GetToolStripValue("PRR01SZ", "PRR01SZ__ocynk"));
            SaveView(":PRR01SZ__nosny", GetToolStripValue("PRR01SZ", "PRR01SZ__nosny"));
            SaveView(":PRR01SZ__serrated", GetToolStripValue("PRR01SZ", "PRR01SZ__serrated"));


            RunAlgor("PRR01SZG", 0);
            RefreshCounters("PRR01SZ");
        }

        public void A13()
        {
            // A13 performs the same steps as A32, in the same order.
            SaveView(":PRR01SZ__rodzaj", GetToolStripValue("PRR01SZ", "PRR01SZ__rodzaj"));
            SaveView(":PRR01SZ__oczko", GetToolStripValue("PRR01SZ", "PRR01SZ__oczko"));
            SaveView(":PRR01SZ__ocynk", GetToolStripValue("PRR01SZ", "PRR01SZ__ocynk"));
            SaveView(":PRR01SZ__nosny", GetToolStripValue("PRR01SZ", "PRR01SZ__nosny"));
            SaveView(":PRR01SZ__serrated", GetToolStripValue("PRR01SZ", "PRR01SZ__serrated"));

            RunAlgor("PRR01SZG", 0);
            RefreshCounters("PRR01SZ");
        }
    }
}
