/*
 * Keeps pairs of tool-strip combo boxes on a control panel in step. AddPairComboBox registers a
 * panel's two boxes, and ChangedBrother, given the name of the box that changed, copies its index
 * into the other box when the max index exceeds the min index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;

namespace Eden.Src.AlgorEngine
{
	public static class ComboBoxHelper
	{
		private static Dictionary<MyControlPanel, Tuple<MyToolStripComboBox, MyToolStripComboBox>> reference = new Dictionary<MyControlPanel, Tuple<MyToolStripComboBox, MyToolStripComboBox>>();

		/// <summary>
		/// Holds panels whose partner box is being set right now. A change event raised by that
		/// assignment re-enters ChangedBrother and returns false instead of looping.
		/// </summary>
		private static List<MyControlPanel> inProgress = new List<MyControlPanel>();

		public static bool ChangedBrother(MyControlPanel panel, string name)
		{
			if (panel == null || !reference.ContainsKey(panel))
			{
				return false;
			}

			if (inProgress.Contains(panel))
			{
				return false;
			}

			MyToolStripComboBox minComao = reference[panel].Item1;
			MyToolStripComboBox maxCombo = reference[panel].Item2;

			if (minComao == null || maxCombo == null)
			{
				return false;
			}

			// Any name other than the min box's name counts as a change to the max box. Example:
			// with min at 2, max at 5 and the min box's name, max is set to 2.
			MyToolStripComboBox changed = minComao.Name == name ? maxCombo : minComao;
			MyToolStripComboBox base_ = minComao.Name == name ? minComao : maxCombo;

			if (maxCombo.SelectedIndex > minComao.SelectedIndex)
			{
				inProgress.Add(panel);
				changed.SelectedIndex = base_.SelectedIndex;
				inProgress.Remove(panel);

				return true;
			}

			return false;
		}

		public static void AddPairComboBox(MyControlPanel panel, string minCombo, string maxCombo)
		{
			if (minCombo == "" || maxCombo == "")
			{
				return;
			}

			// Items are looked up under the panel-prefixed names. The pair is stored only when
			// each name matches exactly one item, and it replaces any earlier pair.
			minCombo = panel.Name + "_" + minCombo;
			maxCombo = panel.Name + "_" + maxCombo;
      ToolStripItem[] toolStrips__1 = panel.ToolStrips[0].Items.Find(minCombo, false);
      ToolStripItem[] toolStrips__2 = panel.ToolStrips[0].Items.Find(maxCombo, false);

      if (toolStrips__1.Length == 1 && toolStrips__2.Length == 1)
			{
				reference[panel] = Tuple.Create(toolStrips__1[0] as MyToolStripComboBox, toolStrips__2[0] as MyToolStripComboBox);
			}
		}
	}
}
