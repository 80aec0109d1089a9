/*
 * Each of the five handlers, A00, A01, A03, A10 and A12, only runs the base-class RTF check.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
    public class PRR07P : AlgorBase
    {
        public void A00()
        {
            base.CheckRTF();
        }
        public void A01()
        {
            base.CheckRTF();
        }
        public void A03()
        {
            base.CheckRTF();
        }
        public void A10()
        {
            base.CheckRTF();
        }
        public void A12()
        {
            base.CheckRTF();
        }
    }
}
