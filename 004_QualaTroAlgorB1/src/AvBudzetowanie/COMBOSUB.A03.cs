using QualaTro.Algor;

namespace QualaTro.Algor.B1.AvBudzetowanie
{
    public partial class COMBOSUB : AlgorBase
    {
        private dynamic IsSub;
        private dynamic WK_keyT;

        public void A03()
        {
            // Unset where no routine read the master's variant (the statement lines' routine 12 is lost): no sub-accounts.
            if(IsSub == true)
            {
                foreach (var n in TNameSub)
                {
                    // An entry whose column 5 contains ":sub" is already defined as a sub-list, so
                    // only its spare fields are loaded.
                    if (Contains(DTVRead(WK_keyT, n, 5), ":sub"))
                    {
                        A01();//загрузка запасных полей в случае правильного определения комбо ранее
                    }
                    else
                    {
                        // An entry tagged "B:" is bound to another field; the text after "B:" is
                        // that field's name.
                        if (Contains(DTVRead(WK_keyT, n, 5), "B:"))
                        {
                            pole = Replace(DTVRead(WK_keyT, n, 5), "B:", "");
                            wart = ReadField(Replace(n, ":", ""));
                            SaveView(n, wart[0]);
                            // The first read value is stored under the entry's own key and again
                            // under ":" plus the lower-cased bound field name.
                            SaveView(":" + Lower(pole), wart[0]);
                            A01();
                        }
                    }
                }
            }
        }
    }
}
