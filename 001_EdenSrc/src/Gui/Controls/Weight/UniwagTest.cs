/*
 * Simulates the scale with random readings but keeps Uniwag's serial setup and port checks, so a
 * configured port that opens is still required.
 */
using Eden.Src.Sql;
using System;
using System.Net.Sockets;
using System.IO.Ports;
using System.Windows.Forms;

using System.Threading;

namespace Eden.Src.Gui.Controls.Weight
{
    public class UniwagTest : Uniwag
    {

        public override UniwagWeightResponse ReadWeight()
        {
            Thread.Sleep(1000);
            if (port == null || !port.IsOpen)
                return new UniwagWeightResponse() { Error = UniwagWeightError.PortNotOpened };

            // The error is drawn from 0-8, the weight from 0-59999 and the state from 0-5. Two
            // times in three, when Next(3) gives 0 or 1, the error is cleared and the state is
            // drawn again.
            Random random = new Random();
            UniwagWeightResponse weightResponse = new UniwagWeightResponse()
            {
                Error = (UniwagWeightError)random.Next(9),
                Weigh = random.Next(60000),
                WeightState = (UniwagWeightState)random.Next(6)
            };
            if (random.Next(3) < 2)
            {
                weightResponse.Error = UniwagWeightError.None;
                weightResponse.WeightState = (UniwagWeightState)random.Next(6);
            }
            return weightResponse;
        }

        /// <summary>
        /// Only waits; no zeroing command is sent.
        /// </summary>
        public override void Reset()
        {
            Thread.Sleep(1000);
        }
    }
}
