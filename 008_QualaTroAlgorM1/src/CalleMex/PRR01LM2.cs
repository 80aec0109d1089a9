/*
 * Reads the master record's id, runs two database functions on it and draws the first value each
 * returns as text on the PRR01LM2 panel, then runs RYSKRATY. A01 first runs PRR01POS, while A03
 * and A32 only redraw.
 */
using System;
using System.Windows.Forms;
using Microsoft.CSharp.RuntimeBinder;
using T = System.Object;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR01LM2 : AlgorBase
	{
        public void A00()
        {
            // The totals and the sketch of the row shown before are cleared first, so they do
            // not pile up under the new ones.
            PainterParamsClear("PRR01LM2");
            T = ReadFieldMaster("id");
            font = Tabl("Courier New", 9, 0);
            color = "0;0;0";
            colorR = "255;0;0";

            // Both queries bind the same T[0] as a bigint, so the two lines drawn always belong to
            // the same record.
            SqlSetCommand(@" SELECT kraty.kalkulacja_oferta_wiz(:_id_poz::bigint) ");
            SqlAddParameterT<long>("_id_poz", T[0]);
            SqlOpenQuery();
            TREJ = ReadSelect();

            DrawStringPanel("PRR01LM2", TREJ[0], "font", color, 20, 180, 0, 0);

            SqlSetCommand(@" SELECT kraty.kalkulacja_oferta_wiz_wal(:_id_poz::bigint) ");
            SqlAddParameterT<long>("_id_poz", T[0]);
            SqlOpenQuery();
            var Z = ReadSelect();

            // The second value goes 50 units lower, at y 230, and uses the second color.
            DrawStringPanel("PRR01LM2", Z[0], "font", colorR, 20, 230, 0, 0);

            RunAlgor("RYSKRATY", 1);
        }

        public void A01()
        {
            // PRR01POS runs before the redraw, so the panel shows values read after that algorithm
            // has finished.
            RunAlgor("PRR01POS", 1);
            A00();
        }

        public void A02()
        {
        }

        public void A03()
        {
            A00();
        }

        public void A32()
        {
            A00();
        }
    }
}
