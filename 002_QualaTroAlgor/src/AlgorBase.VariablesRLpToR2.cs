/*
 * Gives algorithm code typed-looking access to named variables held by algorEngine, one property
 * per variable in this slice of the partial AlgorBase class. Each getter asks the engine for the
 * value under a fixed string key and each setter hands the new value back under that same key, so
 * no state lives in these properties and every read reflects the engine's current value.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// The key string is written out separately from the property name, so renaming a property
        /// does not change which engine variable it reaches; both must be edited together.
        /// </summary>
        public dynamic r_lp             { get { return algorEngine.GetVariable("r_lp");    } set { algorEngine.SetVariable("r_lp", value); } }
        public dynamic r_ma             { get { return algorEngine.GetVariable("r_ma");    } set { algorEngine.SetVariable("r_ma", value); } }
        public dynamic r_mapb           { get { return algorEngine.GetVariable("r_mapb");  } set { algorEngine.SetVariable("r_mapb", value); } }
        public dynamic r_mg             { get { return algorEngine.GetVariable("r_mg");    } set { algorEngine.SetVariable("r_mg", value); } }
        public dynamic R_netto_wal      { get { return algorEngine.GetVariable("R_netto_wal"); } set { algorEngine.SetVariable("R_netto_wal", value); } }
        public dynamic R_netto_zl       { get { return algorEngine.GetVariable("R_netto_zl"); } set { algorEngine.SetVariable("R_netto_zl", value); } }
        public dynamic r_pln            { get { return algorEngine.GetVariable("r_pln"); } set { algorEngine.SetVariable("r_pln", value); } }
        public dynamic r_pop            { get { return algorEngine.GetVariable("r_pop"); } set { algorEngine.SetVariable("r_pop", value); } }
        public dynamic r_s              { get { return algorEngine.GetVariable("r_s");     } set { algorEngine.SetVariable("r_s", value); } }
        public dynamic R_vat_zl         { get { return algorEngine.GetVariable("R_vat_zl"); } set { algorEngine.SetVariable("R_vat_zl", value); } }
        public dynamic r_w              { get { return algorEngine.GetVariable("r_w");     } set { algorEngine.SetVariable("r_w", value); } }
        public dynamic r_wal            { get { return algorEngine.GetVariable("r_wal");   } set { algorEngine.SetVariable("r_wal", value); } }
        public dynamic r_wn             { get { return algorEngine.GetVariable("r_wn");    } set { algorEngine.SetVariable("r_wn", value); } }
        public dynamic r_wnpb           { get { return algorEngine.GetVariable("r_wnpb");  } set { algorEngine.SetVariable("r_wnpb", value); } }
        /// <summary>
        /// r1 and R1, like r2 and R2, pass keys that differ only in letter case.
        /// </summary>
        public dynamic r1               { get { return algorEngine.GetVariable("r1");      } set { algorEngine.SetVariable("r1", value); } }
        public dynamic R1               { get { return algorEngine.GetVariable("R1");      } set { algorEngine.SetVariable("R1", value); } }
        public dynamic r2               { get { return algorEngine.GetVariable("r2");      } set { algorEngine.SetVariable("r2", value); } }
        /// <summary>
        /// Because these properties are dynamic, operations on what they return are bound at run
        /// time, so a type mismatch shows up only when that line executes.
        /// </summary>
        public dynamic R2               { get { return algorEngine.GetVariable("R2");      } set { algorEngine.SetVariable("R2", value); } }
    }
}
