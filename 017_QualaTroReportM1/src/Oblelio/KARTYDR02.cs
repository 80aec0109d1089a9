/*
 * Configures a report's input parameters by assigning a set of settings fields it inherits and
 * then registering three text-box parameters through WARS, followed by a ComboRokMc call. Each
 * WARS call reads the fields' current values as arguments, so every assignment must come before
 * the calls that should see it. All three text boxes get identical length, color and comparison
 * settings and differ only in the literal strings passed. Init is overridden with an empty body.
 */
namespace QualaTro.Report.M1.Oblelio {
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Windows.Forms;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using QualaTro.Algor;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using QualaTro.Report.M1;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Windows.Forms.Layout;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Drawing.Drawing2D;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Drawing.Imaging;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Drawing.Text;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Drawing.Design;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Xml.Xsl;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Xml.XPath;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Xml.Schema;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Runtime.CompilerServices;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using Microsoft.CSharp;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Transactions;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Dynamic;
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 56 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 47 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.CodeDom;
    
    
    #line 47 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.CodeDom.Compiler;
    
    
    #line 47 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Diagnostics.CodeAnalysis;
    
    
    #line 49 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 50 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 48 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 48 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 52 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Web;
    
    
    #line 51 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line 53 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    using System.Web.Caching;
    
    
    #line 58 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
    
    
    #line default
    #line hidden
    /// <summary>
    /// Derives from ReportBase, which supplies every field assigned in A99 as well as WARS and
    /// ComboRokMc; the class declares no state of its own.
    /// </summary>
    public class KARTYDR02 : global::QualaTro.Algor.ReportBase {
        
        /// <summary>
        /// Runs in a fixed order: settings fields first, then three WARS registrations, then
        /// ComboRokMc(true). Argument values are taken when each WARS call runs, so moving an
        /// assignment below a call would leave that call with the field's earlier value.
        /// </summary>
        public void A99() {
            #pragma warning disable 1591
            
            #line 13 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // choiceList and dropDownStyle are forwarded to every WARS call below, so a change
            // here affects all three text boxes at once.
            this.choiceList = ( "");
            
            #line default
            #line hidden
            
            #line 28 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.dropDownStyle = ( 0);
            
            #line default
            #line hidden
            
            #line 38 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.maskEdit = ( "");
            
            #line default
            #line hidden
            
            #line 9 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // widocznosc, varName, fieldName and parName are not passed to the WARS calls below.
            // Each call gets its own literal names instead, so editing these values does not
            // change those calls' name arguments.
            this.widocznosc = ( 3);
            
            #line default
            #line hidden
            
            #line 30 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.varName = ( "sli");
            
            #line default
            #line hidden
            
            #line 17 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.fieldName = ( "indek");
            
            #line default
            #line hidden
            
            #line 16 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.parName = ( "kkk");
            
            #line default
            #line hidden
            
            #line 22 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // maxLength 14, numLength 10 and dotLength 0 are the second to fourth WARS arguments,
            // shared by all three fields. All three are ints, so swapping their order in a call
            // would still compile and would silently exchange the limits.
            this.maxLength = ( 14);
            
            #line default
            #line hidden
            
            #line 23 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.numLength = ( 10);
            
            #line default
            #line hidden
            
            #line 24 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.dotLength = ( 0);
            
            #line default
            #line hidden
            
            #line 18 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // foreColor, backColor1, backColor2 and gradientStyle go to every WARS call, so the
            // three text boxes share one color scheme. Each color is a string of three numbers
            // separated by semicolons.
            this.foreColor = ( "0;0;0");
            
            #line default
            #line hidden
            
            #line 19 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.backColor1 = ( "230;232;222");
            
            #line default
            #line hidden
            
            #line 20 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.backColor2 = ( "237;235;224");
            
            #line default
            #line hidden
            
            #line 21 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.gradientStyle = ( 0);
            
            #line default
            #line hidden
            
            #line 34 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // oper is not among the WARS arguments. The 17th argument of each call is a literal
            // empty string, while equal, lessThen and greaterThen are passed from their fields as
            // the last three arguments.
            this.oper = ( "");
            
            #line default
            #line hidden
            
            #line 25 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.equal = ( "");
            
            #line default
            #line hidden
            
            #line 26 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.lessThen = ( "");
            
            #line default
            #line hidden
            
            #line 27 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            this.greaterThen = ( "");
            
            #line default
            #line hidden
            
            #line 32 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // Registers the first text-box parameter. Besides the shared fields, the call supplies
            // the kind "TextBox", three name strings ("nrp", "nr_prac", "nrp"), the integer 1 and
            // a caption. It runs before the other two registrations.
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "nrp", "nr_prac", "nrp", 1, "Nr pracownika", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            
            #line default
            #line hidden
            
            #line 64 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // Uses the same argument layout as the call above; only the name strings and the
            // caption "Nazwisko" differ.
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "naz", "nazwisko", "naz", 1, "Nazwisko", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            
            #line default
            #line hidden
            
            #line 67 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // The third registration has identical shared settings. Its caption "Imię" contains a
            // non-ASCII letter, so the source file's encoding must preserve it.
            WARS("TextBox", this.maxLength, this.numLength, this.dotLength, this.choiceList, this.dropDownStyle, this.maskEdit, "imi", "imie", "imi", 1, "Imię", this.foreColor, this.backColor1, this.backColor2, this.gradientStyle, "", this.equal, this.lessThen, this.greaterThen);
            
            #line default
            #line hidden
            
            #line 68 ".\Uzytkownicy\Report\Oblelio\KARTYDR02.cs"
            // ComboRokMc is called only after all three WARS registrations, with true as its sole
            // argument.
            this.ComboRokMc(true);
            
            #line default
            #line hidden
            #pragma warning restore 1591
        }
        
        /// <summary>
        /// Overrides Init with an empty body, so calling Init on this report does no work of its
        /// own and calls neither A99 nor the base implementation.
        /// </summary>
        public override void Init() {
        }
    }
}
