/*
 * Shows the last time the current sale was emailed and an e-invoice marker at fixed positions on
 * the form. The method sets one SQL command, binds its parameter and runs it, then does the same
 * for a second check.
 */
using System.Data.Common;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.LorriNix
{
    public partial class SR01 : AlgorBase
    {
        private void EFaktura()
        {
            // MAX over no matching rows is NULL, which COALESCE turns into an empty string, so s
            // is "" when this sale was never emailed.
            SqlSetCommand(@"
                SELECT COALESCE(to_char(MAX(date), 'yyyy-mm-dd HH24:MI:SS')::text, '')
                FROM email_sent
                WHERE id_mg_sprzedaz = :id_mg_sprzedaz
            ");
            // The parameter is bound after SqlSetCommand and before SqlOpenFun runs the command.
            SqlAddParameter("id_mg_sprzedaz", (long)(ReadField("id")[0]));
            string s = SqlOpenFun();
            if (s != "")
            {
                font = Tabl("Verdana", 9, 0);
                DrawString("Ostatnio wysłane: " + s, "font", "0;0;0", 690, 176, 1);
            }
            else
                DrawString("", "font", "0;0;0", 690, 176, 1);
            // EXISTS yields one boolean, true only if the linked contractor has e-invoicing and an
            // active contact with an email.
            SqlSetCommand(@"
                SELECT EXISTS
                (
                    SELECT 1
                    FROM kontr_os_kontakt os
                    JOIN kontr k ON k.id = os.id_kontr
                    JOIN kontr_perso kp ON kp.id_kontr = k.id 
                    WHERE kp.id = :id_kontr_perso AND efaktura AND kontakt_aktyw AND os.email IS NOT NULL
                )
            ");
            SqlAddParameter("id_kontr_perso", (long)(ReadField("id_kontr_perso")[0]));
            if ((bool)(SqlOpenFun()))
            {
                font = Tabl("Verdana", 12, 0);
                DrawString("E-faktura", "font", "255;0;0", 690, 196, 1);
            }
            else
                DrawString("", "font", "0;0;0", 690, 196, 1);
        }
    }
}
