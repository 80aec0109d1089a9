/*
 * Two report steps. A02 passes one fixed "OGÓŁEM" line to DruP, together with the values at
 * indices 4 and 5 of t2. A99 assigns constant settings to shared object fields and passes them,
 * with literal strings, to WARS. It then calls ComboRokMc and ComboRokMc2 with true.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.Resources;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;
using Microsoft.CSharp;
using QualaTro.Algor;


namespace QualaTro.Report.M1.MgStrefa
{
    public partial class MGSTREFAS2K : ReportBase
    {
        public void A02()
        {
            // t2 must have entries at indices 4 and 5 before this runs.
            DruP("p02", "", "OGÓŁEM", "", "", t2[4], t2[5]);
        }

        public void A99()
        {
            // WARS receives these fields' current values as arguments, so every assignment here
            // must come before that call.
            choiceList=(Object)("");
            dropDownStyle=(Object)(0);
            maskEdit=(Object)("");
            widocznosc=(Object)(3);
            varName=(Object)("sli");
            fieldName=(Object)("indek");
            parName=(Object)("kkk");
            maxLength=(Object)(14);
            numLength=(Object)(10);
            dotLength=(Object)(0);
            foreColor=(Object)("0;0;0");
            backColor1=(Object)("230;232;222");
            backColor2=(Object)("237;235;224");
            gradientStyle=(Object)(0);
            oper=(Object)("");
            equal=(Object)("");
            lessThen=(Object)("");
            greaterThen=(Object)("");
            WARS("MonthCalendar",maxLength,numLength,dotLength,choiceList,dropDownStyle,maskEdit,"velsavik.data","velsavik.data","velsavik.data",widocznosc,"Data dokumentu (RRRR-MM-DD)",foreColor,backColor1,backColor2,gradientStyle,oper,equal,lessThen,greaterThen);
            ComboRokMc(true);
            ComboRokMc2(true);
        }
    }
}
