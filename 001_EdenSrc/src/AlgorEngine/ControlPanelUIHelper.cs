/*
 * Applies a named layout setting to a control panel's grid: the heading row height, given directly
 * or as a row count, or the number of frozen columns. Unknown names, and any failure while
 * applying, go to NotFound.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.AlgorEngine
{
	public static class ControlPanelUIHelper
	{
		public static void ChangeUI(MyControlPanel controlPanel, string function, object parameter)
		{
			var grid = controlPanel.Grid;
			GridModel model = grid.Model;

			try
			{
				switch (function)
				{
					case "HeadingRows":
						// Rows are converted at 15 units each, so 2 gives 30 before LayoutHelper
						// scaling.
						ChangeHeadingHeight(model, 15 * (dynamic)parameter);
						break;
					case "HeadingHeight":
						ChangeHeadingHeight(model, (dynamic)parameter);
						break;
					case "FrozenColumns":
						// liczba zamrożonych kolumn do przodu
						ChangeFrozenColumns(model, (dynamic)parameter);
						break;
					default:
						NotFound(function, parameter);
						break;
				}
			}
			catch
			{
				// The dynamic cast binds at run time, so a parameter that can't be used as an int
				// throws and is reported here rather than propagated.
				NotFound(function, parameter);
			}
		}

		private static void ChangeHeadingHeight(GridModel model, int height)
		{
			model.RowHeights[0] = LayoutHelper.ScaleHeight(height);
		}

		private static void ChangeFrozenColumns(GridModel model, int numberOfFronzenCols)
		{
			model.Cols.FrozenCount = numberOfFronzenCols;
		}

		private static void NotFound(string function, object parameter)
		{
			// The error message is shown only when IsTelbetix is true; otherwise bad settings are
			// ignored silently.
			if (UserDataProvider.IsTelbetix)
			{
				Eden.Src.Gui.Dialogs.Messages.ShowError(string.Format("Błąd przy funkcji: '{0}', parametr: '{1}'", function, parameter), "Wygląd panelu", true);
			}
		}
	}
}
