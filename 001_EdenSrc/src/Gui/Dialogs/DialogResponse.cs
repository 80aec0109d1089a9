/*
 * Dialog outcome: the cancel flag and, after OK, one result per entry in order.
 */
using QualaTro.Algor.Utils;
using System.Collections.Generic;

namespace Eden.Src.Gui.Dialogs
{
    public class DialogResponse : IDialogResponse
    {
        public bool Canceled { get; set; }
        public IList<object> Values { get; set; } = new List<object>();
    }
}
