/*
 * Declares the selection controls: a checkbox bound to blad, starting at 1 and labelled "Pokaż
 * tylko błędy", then the year-month combo from ComboRokMc.
 */
namespace QualaTro.Report.F1.KsKontoWalid
{
	using QualaTro.Algor;
	using System.Windows.Forms;

	public partial class SALDABANKIKASA
	{
		public void A99()
		{
	  	  this.choiceList = "";
	  	  this.dropDownStyle = 0;
	  	  this.maskEdit = "";
	  	  this.widocznosc = 3;
	  	  this.varName = "kon";
	  	  this.fieldName = "aa.konto";
	  	  this.parName = "kkk";
	  	  this.maxLength = 100;
	  	  this.numLength = 10;
	  	  this.dotLength = 0;
	  	  this.foreColor = "0;0;0";
	  	  this.backColor1 = "230;232;222";
	  	  this.backColor2 = "237;235;224";
	  	  this.gradientStyle = 0;
		  this.oper = "";
		  this.equal = "";
		  this.lessThen = "";
		  this.greaterThen = "";
	  	  // maxLength, numLength, dotLength and the colour fields are passed through from the
	  	  // assignments above, while the name and operator arguments are literals.
	  	  this.WARS ("CheckBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "blad", "", "", 1, "Pokaż tylko błędy", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "=", 1, this.lessThen, this.greaterThen);
		  this.ComboRokMc (true);
		}
	}
}
