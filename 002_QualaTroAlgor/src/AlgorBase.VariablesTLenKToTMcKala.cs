/*
 * Exposes a group of algorithm variables as dynamic properties on AlgorBase, each forwarding its
 * reads and writes to algorEngine. No property stores a value itself: every get calls GetVariable
 * and every set calls SetVariable, with the property's own name as the key.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// nameof yields the identifier exactly as spelled, so renaming this property also changes
        /// the key sent to the engine.
        /// </summary>
        public dynamic TLenK
        {
            // The result is typed dynamic, so member access and conversions on it are resolved at
            // run time, and type mismatches show up then rather than at compile time.
            get => algorEngine.GetVariable(nameof(TLenK));
            // value is dynamic, so SetVariable is bound at run time from the value's actual type, which is why
            // Microsoft.CSharp is needed.
            set => algorEngine.SetVariable(nameof(TLenK), value);
        }

        public dynamic TListwa
        {
            get => algorEngine.GetVariable(nameof(TListwa));
            set => algorEngine.SetVariable(nameof(TListwa), value);
        }

        public dynamic TLp
        {
            get => algorEngine.GetVariable(nameof(TLp));
            set => algorEngine.SetVariable(nameof(TLp), value);
        }

        public dynamic TLporz
        {
            get => algorEngine.GetVariable(nameof(TLporz));
            set => algorEngine.SetVariable(nameof(TLporz), value);
        }

        /// <summary>
        /// tm and TM differ only by case, and nameof passes "tm" and "TM" as separate keys, so
        /// respelling either one changes which key is sent.
        /// </summary>
        public dynamic tm
        {
            get => algorEngine.GetVariable(nameof(tm));
            set => algorEngine.SetVariable(nameof(tm), value);
        }

        public dynamic TM
        {
            get => algorEngine.GetVariable(nameof(TM));
            set => algorEngine.SetVariable(nameof(TM), value);
        }

        public dynamic TMa
        {
            get => algorEngine.GetVariable(nameof(TMa));
            set => algorEngine.SetVariable(nameof(TMa), value);
        }

        public dynamic TMag
        {
            get => algorEngine.GetVariable(nameof(TMag));
            set => algorEngine.SetVariable(nameof(TMag), value);
        }

        public dynamic TMagNazwa
        {
            get => algorEngine.GetVariable(nameof(TMagNazwa));
            set => algorEngine.SetVariable(nameof(TMagNazwa), value);
        }

        public dynamic TMarza
        {
            get => algorEngine.GetVariable(nameof(TMarza));
            set => algorEngine.SetVariable(nameof(TMarza), value);
        }

        public dynamic TMarza_obl
        {
            get => algorEngine.GetVariable(nameof(TMarza_obl));
            set => algorEngine.SetVariable(nameof(TMarza_obl), value);
        }

        public dynamic TMas
        {
            get => algorEngine.GetVariable(nameof(TMas));
            set => algorEngine.SetVariable(nameof(TMas), value);
        }

        public dynamic TMata
        {
            get => algorEngine.GetVariable(nameof(TMata));
            set => algorEngine.SetVariable(nameof(TMata), value);
        }

        public dynamic TMaxNr
        {
            get => algorEngine.GetVariable(nameof(TMaxNr));
            set => algorEngine.SetVariable(nameof(TMaxNr), value);
        }

        /// <summary>
        /// tmc, TMc and TMC likewise send three keys that differ only in letter case.
        /// </summary>
        public dynamic tmc
        {
            get => algorEngine.GetVariable(nameof(tmc));
            set => algorEngine.SetVariable(nameof(tmc), value);
        }

        public dynamic TMc
        {
            get => algorEngine.GetVariable(nameof(TMc));
            set => algorEngine.SetVariable(nameof(TMc), value);
        }

        public dynamic TMC
        {
            get => algorEngine.GetVariable(nameof(TMC));
            set => algorEngine.SetVariable(nameof(TMC), value);
        }

        /// <summary>
        /// Nothing is cached, so each access is a fresh engine call, and two reads can differ if
        /// the variable changes in between.
        /// </summary>
        public dynamic TMcKala
        {
            get => algorEngine.GetVariable(nameof(TMcKala));
            set => algorEngine.SetVariable(nameof(TMcKala), value);
        }
    }
}
