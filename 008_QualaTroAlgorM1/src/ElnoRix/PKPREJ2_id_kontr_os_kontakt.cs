using System.Windows.Forms;
using QualaTro.Algor;
namespace QualaTro.Algor.M1.ElnoRix
{
/// <summary>
///  272841_EDEN_SPR - kontrola dodania operatora obcego na ok_os_kontakt gdy jest juz operatorem wlasnym TOG, itp.
/// </summary>
    public class PKPREJ2_id_kontr_os_kontakt : AlgorBase
    {
        /// <summary>
        /// blokada dodania operatora obcego gdy wybrano juz operatora wlasnego TOG
        /// </summary>
        public void A02()
        {
 
            // TOg[0] holds id_kontr_os_kontakt and TOg[1] holds id_ka_perso, in the order the
            // names are passed.
            TOg = ReadField("id_kontr_os_kontakt", "id_ka_perso");

            // Blocks only when both fields are filled; if either is empty the save goes ahead.
            if (!IsEmpty(TOg[0]) && !IsEmpty(TOg[1]))
             { 
                ShowM("Uwaga !!! Nie można dodać operatora obcego.\n Wybrano już operatora własnego.", "Komunikat",
                            0, 3);
                // Setting result to false cancels the save after the warning is shown.
                result = false;
             }
        }

        
    }
}
