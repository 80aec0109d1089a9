/*
 * Declares five private fields of type Object in this part of the partial PKO24IMP class, which
 * derives from AlgorBase.
 */
using System;
using System.Windows.Forms;
namespace QualaTro.Algor.BankRenmeVex.BankImpPko24
{
    public partial class PKO24IMP : AlgorBase
    {
        /// <summary>
        /// Each field is typed as Object, so code that reads one must cast it first.
        /// </summary>
        private Object nazwi_imie;
        private Object rb1;
        private Object rb2;
        private Object rb3;
        private Object TBANK;
    }
}
