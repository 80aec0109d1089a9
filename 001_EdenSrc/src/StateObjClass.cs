using System;
using Syncfusion.Schedule;

namespace Eden.Src
{
    /// <summary>
    /// State passed to a System.Threading.Timer callback; the timer holds it as an object, so
    /// callbacks must cast back.
    /// </summary>
    class StateObjClass
    {
        public int SomeValue;           // Внешние значения теперь можно включать в клнтекст таймера
        public System.Threading.Timer TimerReference;     // Ссылка на таймер
        /// <summary>
        /// Only a flag; setting it does not stop the timer itself.
        /// </summary>
        public bool TimerCanceled;      // Остановка таймера
        public ArrayListAppointment item;
        public long id;
        public long id_se_terminarz;
        public DateTime save_dt;
    }
}
