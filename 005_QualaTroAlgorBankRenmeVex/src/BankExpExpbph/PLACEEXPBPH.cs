/*
 * Adds two private object fields, both null until assigned, to a partial AlgorBase subclass.
 */
using System.Timers;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankExpExpbph
{
    public partial class PLACEEXPBPH : AlgorBase
    {
        private object no1;
        private object no2;
    }
}
