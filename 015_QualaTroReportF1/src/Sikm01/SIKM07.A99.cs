#pragma warning disable 0219
#pragma warning disable 0267

using QualaTro.Algor;
using System.Linq.Expressions;


namespace QualaTro.Report.F1.Sikm01
{
	public partial class SIKM07
	{
		public void A99()
		{
			choiceList="";		// Choice list
			dropDownStyle=0;	// Editable drop down combo box
			maskEdit="";		// MaskEdit

			widocznosc=3;	// 0 - nie widoczny ani edycja ani w wydruku

			varName="kon";		// Nazwa zmienniej ReportVar
			fieldName="magazyn";	// Nazwa zmienniej - nowe slowo wyszukwyania
			parName="kkk";		// Nazwa parametru
			maxLength=100;	// MaxLength
			numLength=10;	// NumLength 
			dotLength=0;	// DotLength
			foreColor="0;0;0";	// foreColor
			backColor1="230;232;222";
			backColor2="237;235;224";
			gradientStyle=0;	// gradientStyle


			oper="";		// operator - =, <=, bez operatora
			equal="";   	// odpowiednik = (factory)
			lessThen="";	// odpowiednik <= (factory)
			greaterThen="";	// odpowiednik  >= (factory)


			dat=Now();
			dd=Format(dat,"yyyy-MM-dd");

			WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
				"datawys","datawys","datawys",
				widocznosc,"Data wysyłki",foreColor,backColor1,backColor2,gradientStyle,
				"=",dd,lessThen,greaterThen
				);
		}
	}
}
