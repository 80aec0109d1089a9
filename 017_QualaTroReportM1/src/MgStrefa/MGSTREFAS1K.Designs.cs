/*
 * Builds part of an MGSTREFAS1K report: A02 emits a row labelled OGÓŁEM from two entries of t2.
 * A99 fills shared instance settings that WARS reads as arguments, registers a calendar field on
 * velsavik.data, then calls ComboRokMc and ComboRokMc2 with true.
 */
using QualaTro.Algor;

namespace QualaTro.Report.M1.MgStrefa {
    public partial class MGSTREFAS1K {

		public void A02()
		{
			// Reads indexes 4 and 5 of t2, so t2 needs at least six entries or indexing throws.
			DruP("p02", "", "OGÓŁEM", "", "", 
				t2[4], t2[5]);
		}
		
        public void A99() {
            // These fields are shared instance state passed straight to WARS, so each must be
            // assigned before that call, or values from an earlier field definition would be used.
            choiceList = "";
            dropDownStyle = 0;
            maskEdit = "";

            widocznosc = 3;

            varName = "sli";
            fieldName = "indek";
            parName = "kkk";

            maxLength = 14;
            numLength = 10;
            dotLength = 0;

            foreColor = "0;0;0";
            backColor1 = "230;232;222";
            backColor2 = "237;235;224";
            gradientStyle = 0;

            oper = "";
            equal = "";
            lessThen = "";
            greaterThen = "";
            
            // Calendar field bound to velsavik.data, taking the settings assigned above; the label
            // gives the expected RRRR-MM-DD format.
            WARS("MonthCalendar", maxLength, numLength, dotLength, 
					choiceList, dropDownStyle, maskEdit, "velsavik.data", "velsavik.data", "velsavik.data", 
					widocznosc, "Data dokumentu (RRRR-MM-DD)", foreColor, backColor1, backColor2, gradientStyle, 
					oper, equal, lessThen, greaterThen);
            
            ComboRokMc(true);
            
            ComboRokMc2(true);
        } // A99
    } // class MGSTREFAS1K
} // QualaTro.Report.M1.MgStrefa
