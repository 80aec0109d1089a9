/*
 * Exposes a set of named variables held by the algor engine as dynamic properties on AlgorBase.
 * Each property forwards its getter to algorEngine.GetVariable and its setter to
 * algorEngine.SetVariable, using a key string equal to the property's own name. The engine is the
 * only shared state. Because the type is dynamic, member access on a returned value is bound at
 * runtime through Microsoft.CSharp.RuntimeBinder.
 */
using System.Dynamic;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Algor
{
    /// <summary>
    /// Common base class for algors.
    /// </summary>
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// No backing field is kept, so every read asks the engine again. A value set through the
        /// engine under "dru_pageT" by other code is seen here at once, and an assignment here is
        /// visible to any later GetVariable("dru_pageT").
        /// </summary>
        public dynamic dru_pageT { get { return algorEngine.GetVariable("dru_pageT"); } set { algorEngine.SetVariable("dru_pageT", value); } }
        public dynamic dru_um { get { return algorEngine.GetVariable("dru_um"); } set { algorEngine.SetVariable("dru_um", value); } }
        public dynamic dru_zero { get { return algorEngine.GetVariable("dru_zero"); } set { algorEngine.SetVariable("dru_zero", value); } }
        public dynamic dru_zeroT { get { return algorEngine.GetVariable("dru_zeroT"); } set { algorEngine.SetVariable("dru_zeroT", value); } }
        public dynamic druk { get { return algorEngine.GetVariable("druk"); } set { algorEngine.SetVariable("druk", value); } }
        /// <summary>
        /// The key is a plain string literal, so renaming the property alone leaves it reading and
        /// writing "druk_490".
        /// </summary>
        public dynamic druk_490 { get { return algorEngine.GetVariable("druk_490"); } set { algorEngine.SetVariable("druk_490", value); } }
        public dynamic druk_akcyza { get { return algorEngine.GetVariable("druk_akcyza"); } set { algorEngine.SetVariable("druk_akcyza", value); } }
        public dynamic druk_anal { get { return algorEngine.GetVariable("druk_anal"); } set { algorEngine.SetVariable("druk_anal", value); } }
        public dynamic druk_bank_wal { get { return algorEngine.GetVariable("druk_bank_wal"); } set { algorEngine.SetVariable("druk_bank_wal", value); } }
        public dynamic druk_bank_zl { get { return algorEngine.GetVariable("druk_bank_zl"); } set { algorEngine.SetVariable("druk_bank_zl", value); } }
        public dynamic druk_bil { get { return algorEngine.GetVariable("druk_bil"); } set { algorEngine.SetVariable("druk_bil", value); } }
        public dynamic druk_bo { get { return algorEngine.GetVariable("druk_bo"); } set { algorEngine.SetVariable("druk_bo", value); } }
        public dynamic druk_data { get { return algorEngine.GetVariable("druk_data"); } set { algorEngine.SetVariable("druk_data", value); } }
        public dynamic druk_dekret { get { return algorEngine.GetVariable("druk_dekret"); } set { algorEngine.SetVariable("druk_dekret", value); } }
        public dynamic druk_dl_opis { get { return algorEngine.GetVariable("druk_dl_opis"); } set { algorEngine.SetVariable("druk_dl_opis", value); } }
        public dynamic druk_dok { get { return algorEngine.GetVariable("druk_dok"); } set { algorEngine.SetVariable("druk_dok", value); } }
        public dynamic druk_velsavik { get { return algorEngine.GetVariable("druk_velsavik"); } set { algorEngine.SetVariable("druk_velsavik", value); } }
        /// <summary>
        /// Callers get no compile-time type checks on this value. Using it with the wrong shape
        /// throws RuntimeBinderException when the call runs.
        /// </summary>
        public dynamic druk_dowod { get { return algorEngine.GetVariable("druk_dowod"); } set { algorEngine.SetVariable("druk_dowod", value); } }
    }
}
