/*
 * Puts spaces into a 10-digit nip for display, choosing the layout by varView. Views 0 and 10 use
 * FormatNip, 11 uses FormatNipSkrot, and any other view returns the string unchanged.
 */
using Eden.Src.Cache.Providers;
using Eden.Src.Gui.Controls;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eden.Src.Sql;
using Syncfusion.Windows.Forms.Grid;

namespace Eden.Src.Gui.Dict {
	public static class NipFormatter {
        private static readonly StringBuilder builder = new StringBuilder();

		public static string Format(string nip, short varView)
		{
			switch (varView) {
				case 0:
				case 10:
					return FormatNip(nip);
				case 11:
					return FormatNipSkrot(nip);
				default:
					return nip;
			}
		}

        private static string FormatNip(string nip)
        {
            if (nip.Length != 10)
                return nip;
            // Inserts from the right so the earlier positions don't shift: "1234567890" becomes
            // "123 456 78 90". Any other length is returned unchanged.
            return builder.Clear().Append(nip).Insert(8, " ").Insert(6, " ").Insert(3, " ").ToString();	
		}

		private static string FormatNipSkrot(string nip)
		{
            // Applies only when the first space is at index 10. Two more spaces go after the
            // digits, so "1234567890 A" becomes "123 456 78 90   A".
            if (nip.IndexOf(' ') == 10)
                return builder.Clear().Append(nip).Insert(10, "  ").Insert(8, " ").Insert(6, " ").Insert(3, " ").ToString();
            return nip;
        }
    }
}
