/*
 * Gives algorithm code named read/write access to values held by algorEngine, with each dynamic
 * property passing its own name as the key to GetVariable or SetVariable. The class keeps no copy
 * of these values, so the engine is the only store and every access goes through it.
 */
namespace QualaTro.Algor
{
    public abstract partial class AlgorBase
    {
        // These are the variables you can refer to. 
        public dynamic m_kalf1 { get { return algorEngine.GetVariable("m_kalf1"); } set { algorEngine.SetVariable("m_kalf1", value); } }
        /// <summary>
        /// The getter asks the engine again on each read, so a value written through the engine by
        /// other code shows up on the next read.
        /// </summary>
        public dynamic m_kalf2 { get { return algorEngine.GetVariable("m_kalf2"); } set { algorEngine.SetVariable("m_kalf2", value); } }
        public dynamic m_kalfO { get { return algorEngine.GetVariable("m_kalfO"); } set { algorEngine.SetVariable("m_kalfO", value); } }
        public dynamic m_kalz { get { return algorEngine.GetVariable("m_kalz"); } set { algorEngine.SetVariable("m_kalz", value); } }
        public dynamic m_kalz1 { get { return algorEngine.GetVariable("m_kalz1"); } set { algorEngine.SetVariable("m_kalz1", value); } }
        public dynamic m_kalz2 { get { return algorEngine.GetVariable("m_kalz2"); } set { algorEngine.SetVariable("m_kalz2", value); } }
        public dynamic m_kalzO { get { return algorEngine.GetVariable("m_kalzO"); } set { algorEngine.SetVariable("m_kalzO", value); } }
        public dynamic m_pop { get { return algorEngine.GetVariable("m_pop"); } set { algorEngine.SetVariable("m_pop", value); } }
        public dynamic m_w { get { return algorEngine.GetVariable("m_w"); } set { algorEngine.SetVariable("m_w", value); } }
        public dynamic m0 { get { return algorEngine.GetVariable("m0"); } set { algorEngine.SetVariable("m0", value); } }
        public dynamic m1 { get { return algorEngine.GetVariable("m1"); } set { algorEngine.SetVariable("m1", value); } }
        /// <summary>
        /// m21C and m22C are separate keys, so a wrong character in a key string would reach
        /// another variable than the property name suggests.
        /// </summary>
        public dynamic m21C { get { return algorEngine.GetVariable("m21C"); } set { algorEngine.SetVariable("m21C", value); } }
        public dynamic m22C { get { return algorEngine.GetVariable("m22C"); } set { algorEngine.SetVariable("m22C", value); } }
        public dynamic ma { get { return algorEngine.GetVariable("ma"); } set { algorEngine.SetVariable("ma", value); } }
        public dynamic ma_b { get { return algorEngine.GetVariable("ma_b"); } set { algorEngine.SetVariable("ma_b", value); } }
        public dynamic ma_druk { get { return algorEngine.GetVariable("ma_druk"); } set { algorEngine.SetVariable("ma_druk", value); } }
        public dynamic ma_k { get { return algorEngine.GetVariable("ma_k"); } set { algorEngine.SetVariable("ma_k", value); } }
        /// <summary>
        /// Because the values are dynamic, member and operator use on them is bound only at run
        /// time, so a type mismatch fails where the value is used.
        /// </summary>
        public dynamic ma_nar { get { return algorEngine.GetVariable("ma_nar"); } set { algorEngine.SetVariable("ma_nar", value); } }
    }
}
