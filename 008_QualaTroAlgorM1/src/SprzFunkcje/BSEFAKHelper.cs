/*
 * Looks up the current database user's PEF login and password and decides whether PEF access can
 * go ahead. It reads them from iksys.users along with the server port from pg_settings. With
 * stored credentials on any port but 9067 it sets the shared b_platform flag true. On port 9067
 * the user picks a PEF variant and gets fixed credentials for it, with b_platform false. The
 * shared NIP and REGON values end up empty on every return.
 */
using QualaTro.Algor;
using System;
using System.Linq;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.SprzFunkcje
{
    public static partial class BSEFAKHelper
    {

        private static dynamic E(object x)
        {
            // As BSEFAK1E.E: null x throws during dynamic binding; empty text yields null.
            return ((dynamic)x).ToString().Equals("") ? null : x;
        }

        /// <summary>
        /// A null value throws, because ToString is bound at run time.
        /// </summary>
        private static object NullIfEmpty(dynamic value)
        {
            if (!value.ToString().Equals(""))
                return value;
            return null;
        }

        public static bool PEF_Login(this AlgorBase algor, out string login_pef, out string haslo_pef)
        {
            // Stays false unless a branch below accepts credentials, so false means no usable
            // login.
            bool ret = false;
            nip_pef = "";
            regon_pef = "";
            login_pef = "";
            haslo_pef = "";
            // The fifth column is the server port as text, compared with "9067" below.
            string sql = "select nip_pef,regon_pef,login_pef,haslo_pef,(select setting from pg_settings where name='port') from iksys.users "
                        + " where user_name=current_user ";
            algor.SqlSetCommand(sql);
            algor.SqlOpenQuery();
            var drt = algor.ReadSelect();
            // With no row for current_user, all outputs stay empty and false is returned after the
            // message.
            if (algor.IsSelect)
            {
                nip_pef = drt[0].ToString();
                regon_pef = drt[1].ToString();
                login_pef = drt[2].ToString();
                haslo_pef = drt[3].ToString();
            }
            else { algor.ShowM("Do obsługi PEF potrzebne sa uprawnienia login i hasło.","Komunikat", 0, 2); return ret; }
            // NIP and REGON just read are cleared again.
            nip_pef = "";
            regon_pef = "";
            // For example, login "a" with an empty password fails here and, off port 9067, returns
            // false.
            if (NullIfEmpty(login_pef) != null && NullIfEmpty(haslo_pef) != null && drt[4].ToString() != "9067")
            {
                b_platform = true;
                ret = true;
            }
            else
            {
                if (drt[4].ToString() == "9067")
                {
                    b_platform = false;
                    string f1 = "  select 'Pef WA' as v, 'Pef WA' as k union all select 'Pef KU' as v, 'Pef KU' as k order by v ";
                    string pef_type = " ";
                    // Any result other than the two listed options leaves ret false.
                    pef_type = algor.MyInputBox("ComboBox", "Wybierz PEF.", pef_type, f1);
                    if (pef_type == "Pef KU")
                    {
                        login_pef = "PEF_KU_LOGIN_PLACEHOLDER";
                        haslo_pef = "PEF_KU_PASSWORD_PLACEHOLDER";
                        ret = true;
                    }
                    else if (pef_type == "Pef WA")
                    {
                        login_pef = "PEF_WA_LOGIN_PLACEHOLDER";
                        haslo_pef = "PEF_WA_PASSWORD_PLACEHOLDER";
                        ret = true;
                    }
                }
            }
            return ret;

        }


    } // public static class BSEFAKHelper
} // namespace QualaTro.Algor.M1.SprzFunkcje
