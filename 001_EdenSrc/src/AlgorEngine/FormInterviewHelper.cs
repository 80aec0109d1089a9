/*
 * Writes values into the Interview views of the forms behind a printer or control panel, and reads
 * them back through the form that owns a control.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;

namespace Eden.Src.AlgorEngine {
    public static class FormInterviewHelper {
        public static void SaveView(string key, object value, MyControlPanel controlPanel,
            MyPrinter myPrinter) {
            // A null key throws here. A key that is empty or blank after trimming is ignored.
            key = key.Trim();
            if (string.IsNullOrEmpty(key))
                return;

            if (myPrinter != null) {
                // The value is written to each form present, so with both a printer and a panel it
                // goes into two forms.
                myPrinter.MyForm.Interview[key] = value;
            }

            if (controlPanel != null) {
                controlPanel.MyForm.Interview[key] = value;
            }
        }


        public static dynamic ReadView(object owner, string key) {
            // owner must be a Control, otherwise the cast throws. A form that is not a MyForm
            // yields null.
            var form = ((Control)owner).FindForm() as MyForm;
            if (form != null) {
                // Adds a leading colon if missing, e.g. "total" becomes ":total". An empty key
                // throws on key[0].
                var k = key[0] == ':' ? key : ':' + key;
                return form.ReadView(k);
            }
            return null;
        }

        public static object[] ReadViewT(object owner, string key) {
            // Wraps the single value in a one-element array.
            return new object[] { ReadView(owner, key) };
        }
    }
}
