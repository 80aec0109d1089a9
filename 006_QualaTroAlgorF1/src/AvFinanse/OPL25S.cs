/*
 * Event handlers for the lines of an interest note, called by the AlgorBase framework through
 * their A-numbered methods. The entry checks A04, A06 and A11 read id_ks_velsavik from the master
 * record and block adding, editing or deleting by showing a message and setting result to false.
 * A26 works out a missing interest rate from the stored interest, amount and days of delay, snaps
 * it to common rates and saves it back. A02 and A12 refresh the related grids after a save or on
 * screen refresh.
 */
using System.Windows.Forms;
//--add-start--//
using Microsoft.CSharp;
//--add-end--//
namespace QualaTro.Algor.F1.AvFinanse
{
    public class OPL25S : AlgorBase
    {
        #region zatwierdzanie rekordu
        public void A02()
        {
            //--core-start--//
            //Zatwierdzono rekord

            //id_opl
            this.Tid = ReadFieldMaster("id");
            // The grid is reloaded only when the master has an id, so an empty master does not
            // refresh OPL25.
            if (!IsEmpty(this.Tid[0]))
            {
                GridRefresh("OPL25", this.Tid[0]);
            }
            //--core-end--//
        }
        #endregion

        #region walidacja zapisu rekordu (wejscie)
        public void A04()
        {
            //--core-start--//
            //Walidacja zapisu rekordu (wejscie)

            //id_ks_velsavik
            this.Tr = ReadFieldMaster2("id_ks_velsavik");
            // A non-zero id_ks_velsavik on the master note means the note is posted, and its lines are
            // then locked.
            if ((this.Tr[0] != 0))
            {
                ShowM("Nie można dodawać pozycji do odsetek zadekretowanych.", "Kompensata");
                this.result = false;
            }
            //--core-end--//
        }
        #endregion

        #region walidacja poprawiania rekordu (wejscie)
        public void A06()
        {
            //--core-start--//
            //Walidacja poprawiania rekordu (wejscie)

            //id_ks_velsavik
            this.Tr = ReadFieldMaster2("id_ks_velsavik");
            // This is the same posted-note lock as on insert, and setting result to false stops
            // the edit.
            if ((this.Tr[0] != 0))
            {
                ShowM("Nie można poprawiać pozycji odsetek zadekretowanych.", "Finanse");
                this.result = false;
            }
            //--core-end--//
        }
        #endregion

        #region poprawianie rekordu
        public void A26()
        {
            //--core-start--//
            //poprawianie rekordu

            //k_odsetek
            this.T = ReadField("k_odsetek", "kwota", "dni_zwloki", "procent");
            // The rate is derived only when the line has none, so a rate entered by hand is kept.
            // T holds k_odsetek, kwota, dni_zwloki and procent in that order.
            if (IsEmpty(this.T[3]))
            {
                // The annual rate is interest × 100 × 365 ÷ days ÷ amount, rounded to two places.
                // For example, interest 4.95 over 30 days on 1000 gives 180675 ÷ 30 ÷ 1000 =
                // 6.0225, which rounds to 6.02.
                this.procent = Round(((this.T[0] * 100) * 365) / this.T[2] / this.T[1], 2);
                // A value strictly within 0.1 of 6, 7, 8, 9, 9.5 or 10 is snapped to that rate, so
                // 6.02 becomes 6.00. Any other value keeps the computed two-decimal rate.
                if ((this.procent > 5.9m) && (this.procent < 6.1m))
                {
                    this.procent = 6.00m;
                } 
                else
                {
                    if ((this.procent > 6.9m) && (this.procent < 7.1m))
                    {
                        this.procent = 7.00m;
                    } 
                    else
                    {
                        if ((this.procent > 7.9m) && (this.procent < 8.1m))
                        {
                            this.procent = 8.00m;
                        } 
                        else
                        {
                            if ((this.procent > 8.9m) && (this.procent < 9.1m))
                            {
                                this.procent = 9.00m;
                            } 
                            else
                            {
                                if ((this.procent > 9.4m) && (this.procent < 9.6m))
                                {
                                    this.procent = 9.50m;
                                } 
                                else
                                {
                                    if ((this.procent > 9.9m) && (this.procent < 10.1m))
                                    {
                                        this.procent = 10.00m;
                                    }
                                }
                            }
                        }
                    }
                }
                // The rate is saved whether or not it was snapped.
                SaveField("procent", this.procent);
            }
            //--core-end--//
        }
        #endregion

        #region walidacja usuwania rekordu (wejscie)
        public void A11()
        {
            //--core-start--//
            //Walidacja usuwania rekordu (wejscie)

            //id_ks_velsavik
            this.Tr = ReadFieldMaster2("id_ks_velsavik");
            // Neither check returns early, so a posted automatic line shows both messages, and
            // either check alone leaves result false.
            if ((this.Tr[0] != 0))
            {
                ShowM("Nie można usuwać pozycji odsetek zadekretowanych.", "Kompensata");
                this.result = false;
            }

            //auto
            this.Tr = ReadField("auto");
            // Coalesce turns a null auto flag into false, so only lines explicitly marked
            // automatic are blocked. The message sends the user to the function that detaches the
            // line from the note.
            if ((Coalesce(this.Tr[0], false) == true))
            {
                ShowM("Ta pozycje można skasować tylko za pomocą funkcji <Odłącz pozycję od noty>", "Finanse");
                this.result = false;
            }
            //--core-end--//
        }
        #endregion

        #region odswiezanie ekranu
        /// <summary>
        /// Refreshes the OPL20 grid on the form titled Opłaty.
        /// </summary>
        public void A12()
        {
            //--core-start--//
            //odswiezanie ekranu
            GridRefreshForm("Opłaty", "OPL20");
            //--core-end--//
        }
        #endregion
    }
}
