namespace QualaTro.Algor.M1.CalleMex
{
    using System.CodeDom.Compiler;
    using System.Data.SqlClient;
    using System.Linq.Expressions;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Screen handlers for the grille order register; each method sets result to false to stop the
    /// pending action, otherwise leaves it untouched.
    /// </summary>
    public class PRR07 : AlgorBase
    {
        /// <summary>
        /// Ukrywanie przycisków w zależności od statusu
        /// </summary>
        public void A00()
        {
            // T = ReadField2("status");
            this.T = (((object[])(this.ReadField2("status"))));
            // if T[0] == "B"            
            if ((T[0] == "B"))
            {
                // Hide_button("BPRR07A",false);
                this.HideButton("BPRR07A", false);
                // Hide_button("BPRR07C",true);
                this.HideButton("BPRR07C", true);
            }
            else
            {
                // if T[0] == "A"
                if ((T[0] == "A"))
                {
                    // Hide_button("BPRR07A",true);
                    this.HideButton("BPRR07A", true);
                    // Hide_button("BPRR07C",false);
                    this.HideButton("BPRR07C", false);
                }
                else
                {
                    // Hide_button("BPRR07A",false);
                    this.HideButton("BPRR07A", false);
                    // Hide_button("BPRR07C",false);
                    this.HideButton("BPRR07C", false);
                }
            }
        }

        /// <summary>
        /// Sprawdzanie zgodności zapisu RTF
        /// </summary>
        public void A03()
        {
            // check_rtf()
            this.CheckRTF();
        }

        /// <summary>
        /// Sprawdzanie wyboru roku i rejestru przed dodaniem zamówienia
        /// </summary>
        public void A04()
        {
            // _rok = GetToolStripValue("PRR07","PRR07_rok_kal")
            this._rok = this.GetToolStripValue("PRR07", "PRR07_rok_kal");
            // if _rok == "."            
            if ((this._rok == "."))
            {
                // ShowM("Przed dodaniem nowego zamówienia wybierz najpierw właściwy rok","Komunikat",0,2)
                this.ShowM("Przed dodaniem nowego zamówienia wybierz najpierw właściwy rok", "Komunikat", 0, 2);
                // result = 0
                this.result = false;
            }
            // _rej = GetToolStripValue("PRR07","PRR07_id_kr_rejestry_zamowien")
            this._rej = this.GetToolStripValue("PRR07", "PRR07_id_kr_rejestry_zamowien");
            // if _rej == "."            
            if ((this._rej == "."))
            {
                // ShowM("Przed dodaniem nowego zamówienia wybierz najpierw właściwy rejestr","Komunikat",0,2)
                this.ShowM("Przed dodaniem nowego zamówienia wybierz najpierw właściwy rejestr", "Komunikat", 0, 2);
                // result = 0
                this.result = false;
            }
        }

        /// <summary>
        /// Sprawdzanie praw do poprawiania i usuwania zapisów
        /// </summary>
        public void A06()
        {
            // Zam = ReadField2("wykonano")
            this.Zam = (((object[])(this.ReadField2("wykonano"))));
            // if Zam[0]
            if ((Zam[0]))
            {
                // ShowM("Pozycja zamówienia zrealizowana - nie można poprawiać","Kraty",0,2) ; 
                this.ShowM("Pozycja zamówienia zrealizowana - nie można poprawiać", "Kraty", 0, 2);
                // result = 0 ;
                this.result = false;
            }
        }

        /// <summary>
        /// Sprawdzanie praw do poprawiania i usuwania zapisów
        /// </summary>
        public void A11()
        {
            // Zam = ReadField2("wykonano")
            this.Zam = (((object[])(this.ReadField2("wykonano"))));
            // if Zam[0]
            if ((Zam[0]))
            {
                // ShowM("Pozycja zamówienia zrealizowana - nie można kasować","Kraty",0,2) ; 
                this.ShowM("Pozycja zamówienia zrealizowana - nie można kasować", "Kraty", 0, 2);
                // result = 0 ;
                this.result = false;
            }
        }
    }

    /// <summary>
    /// Separate handler class so the related document folder can be opened from its own button
    /// without loading the order-register checks.
    /// </summary>
    public class PRR07_FOLDER : AlgorBase
    {
        /// <summary>
        /// Opens the folder of the current record; nothing is checked first, so any status may open
        /// it.
        /// </summary>
        public void A00()
        {
            this.GetFolderController().Open();
        }
    }
}
