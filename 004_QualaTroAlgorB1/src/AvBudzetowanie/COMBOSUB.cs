/*
 * Reads the account-variant rows for the current module and version into a virtual table keyed by
 * mapping name, then walks the eight sub-column names. A sub with no analytics entry has its
 * column hidden. Otherwise the column is shown, gets a grid class when subGrid is set, A01 runs,
 * and the column title comes from the stored row. A01 is called while the field my_sub holds the
 * current name.
 */
using System;
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB : AlgorBase
    {
        #region [ Read data ]

        public void A00()
        {
            IsSub = true;

            #region [ Zmienne ]

            bool tru = false;
            #endregion
            TNameSub = Tabl(":sub1", ":sub2", ":sub3", ":sub4", ":sub5", ":sub6", ":sub7", ":sub8");
            TAnalit = Tabl("", "", "", "", "", "", "", "", "");

            #region [ SQL ]

            // The ':' prefix on mapping_name makes row keys match the names in TNameSub, such as
            // ":sub1", which are used later as lookup keys.
            SqlSetCommand(@"
                       select wariant,':'||mapping_name as mapping_name,nazwa,analityki,opis
                       from ks_wariant_kont k
                       where wariant=:wersja::character varying and modul=:my_modul
                       order by lp
                      ");

            SqlAddParameter("my_modul", my_modul);
            SqlAddParameterT<string>("wersja", Wersja_RK[0]);
            SqlAddParameterT<Int16>("rok", Wersja_RK[1]);

            SqlOpenQuery(9);
            #endregion

            #region [ Send Data to DataTableVirtual ]

            DTVSqlLoad(9, "WK", 0, 1);

            WK_keyT = "WK" + Wersja_RK[0];

            #endregion

            #region [ Buduj Sub ]

            #region [ Pierwszy Sub o wartości pustej ]

            my_sub = "";
            foreach (var item in TNameSub)
            {
                my_sub = item;
                
                opis = DTVRead(WK_keyT, my_sub, 6);
                analit = DTVRead(WK_keyT, my_sub, 5);
                
                if (IsEmpty(analit))
                {
                    // Substring(1) drops the leading ':' to get the column name, so ":sub3"
                    // becomes "sub3".
                    HideColumn(my_sub.Substring(1), true);
                }
                else
                {
                    HideColumn(my_sub.Substring(1), false);

                    if (subGrid)
                    {
                        // A description containing KROPKI gets the Kropki class. Any other
                        // description, including an empty one, gets ComboBox.
                        if (!IsEmpty(opis) && opis.Contains("KROPKI"))
                        {
                            GridSetColClass(my_sub.Substring(1), "Kropki", tru);
                        }
                        else
                        {
                            GridSetColClass(my_sub.Substring(1), "ComboBox", tru);
                        }
                    }

                    A01();

                    //RowHeader
                    TextColumn(my_sub.Substring(1), DTVRead(WK_keyT, my_sub, 4));
                    
                }
            }
            #endregion

            #endregion
        }

        #endregion
    }
}
