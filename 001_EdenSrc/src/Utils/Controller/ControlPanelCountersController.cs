/*
 * Holds the totals shown in a control panel's summary controls, which are registered by mapping
 * name. Six fixed names bind two groups of totals: Wn, Ma and their difference, and the same three
 * with a W suffix. SetSaldo stores those values and repaints them. Any other name goes into a
 * dictionary keyed without "sum_", whose text callers set through SetControlText.
 * RefreshDynamicCounters raises CountersRefreshing, then zeroes the first group and clears the
 * dictionary controls.
 */
using Eden.Src.Gui.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src.Utils.Controller
{
    public class ControlPanelCountersController
    {
        #region properties

        private decimal saldoMa;
        private decimal saldoWn;
        private decimal saldoMaW;
        private decimal saldoWnW;

        private Control saldoControl;
        private Control wnControl;
        private Control maControl;

        private Control saldowControl;
        private Control wnwControl;
        private Control mawControl;
        /// <summary>
        /// Adding an existing key throws, so each non-fixed mapping name may be registered once.
        /// </summary>
        private readonly IDictionary<string, Control> sumControls = new Dictionary<string, Control>();

        #endregion

        #region events

        public event EventHandler CountersRefreshing;
        protected virtual void OnCountersRefreshing(EventArgs e)
        {
            CountersRefreshing?.Invoke(this, e);
        }

        #endregion

        #region public methods
        public void RefreshDynamicCounters()
        {
            OnCountersRefreshing(EventArgs.Empty);
            // Only the first group is zeroed; the W totals keep their values and are repainted
            // with them.
            SetSaldo(0, 0);

            if (sumControls != null)
                foreach (KeyValuePair<string, Control> entry in sumControls)
                {
                    entry.Value.Text = String.Empty;
                }
        }

        public void SetSaldo(decimal salWn, decimal salMa, decimal salWnW, decimal salMaW)
        {
            this.saldoWn = salWn;
            this.saldoMa = salMa;
            this.saldoWnW = salWnW;
            this.saldoMaW = salMaW;
            SetSaldoControls();
        }

        /// <summary>
        /// Leaves the W totals as they were, but still repaints all six controls.
        /// </summary>
        public void SetSaldo(decimal salWn, decimal salMa)
        {
            this.saldoWn = salWn;
            this.saldoMa = salMa;
            SetSaldoControls();
        }

        /// <summary>
        /// Each control is updated only if registered. Both differences are Wn minus Ma: navy above
        /// zero, black at zero, red below. For example, Wn 100 and Ma 150 give -50, shown in red.
        /// Totals use the "n" format, with grouping and two decimals in the current culture.
        /// </summary>
        private void SetSaldoControls()
        {
            if (saldoControl != null)
            {
                decimal saldo = saldoWn - saldoMa;
                saldoControl.Text = saldo.ToString("n");
                if (saldo > 0)
                {
                    saldoControl.ForeColor = Color.Navy;
                }

                if (saldo == 0)
                {
                    saldoControl.ForeColor = Color.Black;
                }

                if (saldo < 0)
                {
                    saldoControl.ForeColor = Color.Red;
                }
            }
            if (wnControl != null)
            {
                wnControl.Text = saldoWn.ToString("n");
                // A single total is black when zero or positive and red when negative; only the
                // differences use navy.
                wnControl.ForeColor = saldoWn >= 0 ? Color.Black : Color.Red;
            }
            if (maControl != null)
            {
                maControl.Text = saldoMa.ToString("n");
                maControl.ForeColor = saldoMa >= 0 ? Color.Black : Color.Red;
            }

            if (saldowControl != null)
            {
                decimal saldo = saldoWnW - saldoMaW;
                saldowControl.Text = saldo.ToString("n");
                if (saldo > 0)
                {
                    saldowControl.ForeColor = Color.Navy;
                }

                if (saldo == 0)
                {
                    saldowControl.ForeColor = Color.Black;
                }

                if (saldo < 0)
                {
                    saldowControl.ForeColor = Color.Red;
                }
            }
            if (wnwControl != null)
            {
                wnwControl.Text = saldoWnW.ToString("n");
                wnwControl.ForeColor = saldoWnW >= 0 ? Color.Black : Color.Red;
            }
            if (mawControl != null)
            {
                mawControl.Text = saldoMaW.ToString("n");
                mawControl.ForeColor = saldoMaW >= 0 ? Color.Black : Color.Red;
            }
        }

        /// <summary>
        /// Names are matched case-sensitively, and registering a fixed name again replaces the
        /// earlier control. Other names are keyed with every "sum_" removed, e.g. "sum_netto"
        /// becomes "netto".
        /// </summary>
        public void SetSumControl(string mappingName, Control control)
        {
            switch (mappingName)
            {
                case "sum_ma":
                    this.maControl = control;
                    break;
                case "sum_wn":
                    this.wnControl = control;
                    break;
                case "sum_saldo":
                    this.saldoControl = control;
                    break;
                case "sum_maw":
                    this.mawControl = control;
                    break;
                case "sum_wnw":
                    this.wnwControl = control;
                    break;
                case "sum_saldow":
                    this.saldowControl = control;
                    break;
                default:
                    sumControls.Add(mappingName.Replace("sum_", ""), control);
                    break;
            }
        }

        /// <summary>
        /// Zeroes all four totals but does not repaint the six fixed controls, which keep their
        /// text until the next SetSaldo; only dictionary controls are cleared.
        /// </summary>
        public void Reset()
        {
            saldoWn = default(decimal);
            saldoMa = default(decimal);
            saldoWnW = default(decimal);
            saldoMaW = default(decimal);

            foreach (KeyValuePair<string, Control> entry in this.sumControls)
            {
                entry.Value.Text = String.Empty;
            }
        }

        /// <summary>
        /// Counts only dictionary controls, not the six fixed ones.
        /// </summary>
        public int Count
        {
            get { return this.sumControls.Count; }
        }

        public void SetControlText(string name, string text)
        {
            // The key is the name without "sum_"; an unregistered key throws KeyNotFoundException.
            this.sumControls[name].Text = text;
        }

        public IEnumerable<string> GetKeys()
        {
            return this.sumControls.Keys;
        }
        #endregion
    }
}
