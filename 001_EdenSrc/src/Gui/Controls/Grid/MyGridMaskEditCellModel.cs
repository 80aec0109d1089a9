/*
 * Supplies a Syncfusion static grid cell model that hands drawing to MyGridMaskEditCellRenderer.
 * It builds display text by pushing the cell value through one shared MaskedTextBox set to the
 * style's mask. String values are first replaced by password characters or recased with the
 * style's culture.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.Grid;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.GridHelperClasses;
using System.Runtime.Serialization;

namespace Eden.Src.Gui.Controls.Grid
{
	/// Static grid cell model that formats its text through the style's edit mask.
	public class MyGridMaskEditCellModel : GridStaticCellModel
		{  
		/// <summary>
		/// When textInfo equals this, password substitution is skipped.
		/// </summary>
		private const int RawTextInfo = 3;

		public MyGridMaskEditCellModel(GridModel grid)
			: base(grid)
			{
				AllowFloating = true;
				AllowMerging = true;
			}
		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			return new MyGridMaskEditCellRenderer(control, this);
		}


		protected MyGridMaskEditCellModel(SerializationInfo info, StreamingContext context)
		: base(info,context)
		{
		}

		/// <summary>
		/// Reused by every call, which overwrites its Mask and Text.
		/// </summary>
		private readonly MaskedTextBox maskedTextBox = new MaskedTextBox();
		public override string GetFormattedText(GridStyleInfo style, object value, int textInfo)
		{
			// Stays empty for non-string or empty values, so the mask then formats empty text.
			string valueString = string.Empty;
			if (value == null)
				return null;

			if (!string.IsNullOrEmpty(value as string))
			{
				// A space means no password character; otherwise "abc" with '*' yields "***".
				if (textInfo != RawTextInfo && style.PasswordChar != ' ')
					return new string(style.PasswordChar, value.ToString().Length);

				switch (style.CharacterCasing)
				{
					case CharacterCasing.Upper:
						valueString = value.ToString().ToUpper(style.GetCulture(true));
						break;
					case CharacterCasing.Lower:
						valueString = value.ToString().ToLower(style.GetCulture(true));
						break;
					default:
						valueString = value.ToString();
						break;
				}
			}

			this.maskedTextBox.Mask = style.MaskEdit.Mask;
			this.maskedTextBox.Text = valueString;
			return this.maskedTextBox.Text;
		}        
		}
}
