namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// Each property forwards to the script engine under its own name via nameof, so renaming a
        /// property also renames the script variable it reads and writes; keep names exactly as the
        /// scripts spell them.
        /// </summary>
        public dynamic TLenK
        {
            // Nothing is cached: every get queries the engine, so two reads may differ if a script
            // changes the variable in between.
            get => algorEngine.GetVariable(nameof(TLenK));
            // The cast to dynamic makes SetVariable overload resolution happen at run time on the
            // value's actual type rather than on object, which is why Microsoft.CSharp is needed;
            // a null value carries no run-time type to bind on.
            set => algorEngine.SetVariable(nameof(TLenK), (dynamic)value);
        }

        public dynamic TListwa
        {
            get => algorEngine.GetVariable(nameof(TListwa));
            set => algorEngine.SetVariable(nameof(TListwa), (dynamic)value);
        }

        public dynamic TLp
        {
            get => algorEngine.GetVariable(nameof(TLp));
            set => algorEngine.SetVariable(nameof(TLp), (dynamic)value);
        }

        public dynamic TLporz
        {
            get => algorEngine.GetVariable(nameof(TLporz));
            set => algorEngine.SetVariable(nameof(TLporz), (dynamic)value);
        }

        /// <summary>
        /// Names differing only in case (tm and TM, tmc with TMc and TMC) are separate engine
        /// variables; nameof keeps each one's exact casing, so they must not be merged or renamed.
        /// </summary>
        public dynamic tm
        {
            get => algorEngine.GetVariable(nameof(tm));
            set => algorEngine.SetVariable(nameof(tm), (dynamic)value);
        }

        public dynamic TM
        {
            get => algorEngine.GetVariable(nameof(TM));
            set => algorEngine.SetVariable(nameof(TM), (dynamic)value);
        }

        public dynamic TMa
        {
            get => algorEngine.GetVariable(nameof(TMa));
            set => algorEngine.SetVariable(nameof(TMa), (dynamic)value);
        }

        public dynamic TMag
        {
            get => algorEngine.GetVariable(nameof(TMag));
            set => algorEngine.SetVariable(nameof(TMag), (dynamic)value);
        }

        public dynamic TMagNazwa
        {
            get => algorEngine.GetVariable(nameof(TMagNazwa));
            set => algorEngine.SetVariable(nameof(TMagNazwa), (dynamic)value);
        }

        public dynamic TMarza
        {
            get => algorEngine.GetVariable(nameof(TMarza));
            set => algorEngine.SetVariable(nameof(TMarza), (dynamic)value);
        }

        public dynamic TMarza_obl
        {
            get => algorEngine.GetVariable(nameof(TMarza_obl));
            set => algorEngine.SetVariable(nameof(TMarza_obl), (dynamic)value);
        }

        public dynamic TMas
        {
            get => algorEngine.GetVariable(nameof(TMas));
            set => algorEngine.SetVariable(nameof(TMas), (dynamic)value);
        }

        public dynamic TMata
        {
            get => algorEngine.GetVariable(nameof(TMata));
            set => algorEngine.SetVariable(nameof(TMata), (dynamic)value);
        }

        public dynamic TMaxNr
        {
            get => algorEngine.GetVariable(nameof(TMaxNr));
            set => algorEngine.SetVariable(nameof(TMaxNr), (dynamic)value);
        }

        public dynamic tmc
        {
            get => algorEngine.GetVariable(nameof(tmc));
            set => algorEngine.SetVariable(nameof(tmc), (dynamic)value);
        }

        public dynamic TMc
        {
            get => algorEngine.GetVariable(nameof(TMc));
            set => algorEngine.SetVariable(nameof(TMc), (dynamic)value);
        }

        public dynamic TMC
        {
            get => algorEngine.GetVariable(nameof(TMC));
            set => algorEngine.SetVariable(nameof(TMC), (dynamic)value);
        }

        public dynamic TMcKala
        {
            get => algorEngine.GetVariable(nameof(TMcKala));
            set => algorEngine.SetVariable(nameof(TMcKala), (dynamic)value);
        }
    }
}
