/*
 * A00 adds two date entries, data1 and data2, to the KS04STS1 tool strip as a from–to range.
 */
using System.Windows.Forms;
using QualaTro.Algor;

#pragma warning disable CS1591

namespace QualaTro.Algor.F1.AvKsiegowosc
{
    public class KS04S : AlgorBase
    {
        public void A00()
        {
            ToolStripDateCreate("KS04STS1", "data1", " Data od ");
            ToolStripDateCreate("KS04STS1", "data2", " Data do ");
        }
    }
}
