/*
 * Exposes a group of variables as properties whose getters and setters pass straight through to
 * algorEngine, keyed by each property's own name. This part of AlgorBase therefore stores nothing
 * itself, and every read returns whatever the engine currently holds.
 */
using Newtonsoft.Json;

namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        /// <summary>
        /// nameof yields the literal property name as the key, so renaming a property also changes
        /// which engine variable it reads and writes. Because the type is dynamic, any use of the
        /// returned value is checked only at run time.
        /// </summary>
        public dynamic y4 { get { return algorEngine.GetVariable(nameof(y4)); } set { algorEngine.SetVariable(nameof(y4), value); } }
        public dynamic y6 { get { return algorEngine.GetVariable(nameof(y6)); } set { algorEngine.SetVariable(nameof(y6), value); } }
        public dynamic yDraw { get { return algorEngine.GetVariable(nameof(yDraw)); } set { algorEngine.SetVariable(nameof(yDraw), value); } }
        public dynamic YM { get { return algorEngine.GetVariable(nameof(YM)); } set { algorEngine.SetVariable(nameof(YM), value); } }
        public dynamic yMaxDraw { get { return algorEngine.GetVariable(nameof(yMaxDraw)); } set { algorEngine.SetVariable(nameof(yMaxDraw), value); } }
        public dynamic yr { get { return algorEngine.GetVariable(nameof(yr)); } set { algorEngine.SetVariable(nameof(yr), value); } }
        public dynamic yy { get { return algorEngine.GetVariable(nameof(yy)); } set { algorEngine.SetVariable(nameof(yy), value); } }
        public dynamic z { get { return algorEngine.GetVariable(nameof(z)); } set { algorEngine.SetVariable(nameof(z), value); } }
        /// <summary>
        /// Z and z send the keys "Z" and "z"; they stay separate variables only if the engine
        /// compares names case-sensitively.
        /// </summary>
        public dynamic Z { get { return algorEngine.GetVariable(nameof(Z)); } set { algorEngine.SetVariable(nameof(Z), value); } }
        public dynamic z_a { get { return algorEngine.GetVariable(nameof(z_a)); } set { algorEngine.SetVariable(nameof(z_a), value); } }
        public dynamic z_kwods { get { return algorEngine.GetVariable(nameof(z_kwods)); } set { algorEngine.SetVariable(nameof(z_kwods), value); } }
        public dynamic z_kwodsw { get { return algorEngine.GetVariable(nameof(z_kwodsw)); } set { algorEngine.SetVariable(nameof(z_kwodsw), value); } }
        public dynamic z_p { get { return algorEngine.GetVariable(nameof(z_p)); } set { algorEngine.SetVariable(nameof(z_p), value); } }
        public dynamic z_x { get { return algorEngine.GetVariable(nameof(z_x)); } set { algorEngine.SetVariable(nameof(z_x), value); } }
        public dynamic z_y { get { return algorEngine.GetVariable(nameof(z_y)); } set { algorEngine.SetVariable(nameof(z_y), value); } }
        /// <summary>
        /// z0, z1 and z2 each call the engine on every access, so no value is cached here between a
        /// set and a later get.
        /// </summary>
        public dynamic z0 { get { return algorEngine.GetVariable(nameof(z0)); } set { algorEngine.SetVariable(nameof(z0), value); } }
        public dynamic z1 { get { return algorEngine.GetVariable(nameof(z1)); } set { algorEngine.SetVariable(nameof(z1), value); } }
        public dynamic z2 { get { return algorEngine.GetVariable(nameof(z2)); } set { algorEngine.SetVariable(nameof(z2), value); } }
    }
}
