/*
 * Builds this report's parameter form by first loading a set of shared default field values and
 * then registering each input control through repeated WARS calls. Most arguments of every call
 * come from those fields, so they must be assigned before the first call. Each call supplies its
 * own control type, names, visibility value and label. Two extra controls are registered only for
 * one idfirm value, and ComboRokMc(true) runs after all registrations.
 */
namespace QualaTro.Report.F1.KsZlZois3 {

	 using QualaTro.Algor;

	 public partial class ZOISZL3D : ReportBase {

		public void A99()
		{
			// The WARS calls below read these fields as arguments, so changing one here changes it
			// for every control that passes the field rather than a literal.
			this.choiceList="";
			this.dropDownStyle=0;
			this.maskEdit="";
			this.widocznosc=3;
			this.varName="kon";
			this.fieldName="s.konto";
			this.parName="kkk";
			this.maxLength=1000;
			this.numLength=10;
			this.dotLength=0;
			this.foreColor="0;0;0";
			this.backColor1="230;232;222";
			this.backColor2="237;235;224";
			this.gradientStyle=0;
			this.oper="";
			this.equal="";
			this.lessThen="";
			this.greaterThen="";
			// Two-row choice list for the account-group combo box; ordering by k puts
			// 'Rozliczeniowe' before 'Wynikowe'.
			string rw = "Select 'R' as v, 'Rozliczeniowe' as k union Select 'W' as v, 'Wynikowe' as k order by k";

			this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"konto","s.konto","konto",widocznosc,"Konto księgowe",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			// Passes a literal empty operator and visibility 1 in place of the shared oper and
			// widocznosc fields.
			this.WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"p31","","",1,"Kumulacja  I stopień",
			foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);

			this.WARS("Currency",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"p32","","",1,"Kumulacja II stopień",
			foreColor,backColor1,backColor2,gradientStyle,"",equal,lessThen,greaterThen);

			this.WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"pozabil","","",1,"Konta pozabilansowe",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			// The rw query goes in the choiceList position, so this is the only control here whose
			// choice-list argument is not empty.
			this.WARS("ComboBox",maxLength,numLength,dotLength,rw,dropDownStyle,maskEdit,
			"roz_wyn","roz_wyn","roz_wyn",1,"Grupa kont ( Rozliczeniowe, Wynikowe)",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			this.WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"b_name","","",1,"Skrócić nazwy kont",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			// Overrides the shared operator and comparison value with "=" and 1; the druk_full
			// call further down uses "=" and 0 instead.
			this.WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"salda_zero","","",1,"Drukować konta z saldem=0",
			foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);

			this.WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"obroty_zero","","",1,"Drukować konta z obrotami=0",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			this.WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"dru","","",1,"Drukować opis w jednej linii",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			this.WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"druk_full","","",1,"Przenosić sumy do excela",
			foreColor,backColor1,backColor2,gradientStyle,"=",0,lessThen,greaterThen);

			this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"wariant","","",widocznosc,"Wariant : Kumulacje kont (Administracja)",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
			"maska","","",widocznosc,"Maska kumulacji konta np. ####..........##",
			foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);

			// The c5/c6 reset and the two controls below happen only when idfirm equals "WPK".
			if(this.idfirm == "WPK")
			{
				c5="";
				c6="";
				this.WARS("CheckBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
				"druk_kor","","",1,"Uwzględnić BZ v.1",
				foreColor,backColor1,backColor2,gradientStyle,"=",1,lessThen,greaterThen);

				this.WARS("TextBox",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,
				"finan","","",1,"Finansowanie K,U,G,P, oraz 1..5 np. U3",
				foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
			}

			// Called only after every control is registered, including the conditional ones.
			this.ComboRokMc(true);

		}
	 }
}
