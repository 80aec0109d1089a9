using System;
using System.Reflection;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The interest calculator's own fields (FP07, a panel of no query): open to typing once the user enters them.</summary>
    [Collection("Eden")]
    public class F1InterestCalculatorTypedFieldsTests
    {
        [Fact]
        public void Fp07FieldsTakeTypingOnceEntered()
        {
            F1AlgorTests.LogIn();
            var panel = F1AlgorTests.OpenPanel("MMF1FP07", "FP07");
            try
            {
                foreach (var name in new[] { "data_od", "data_do", "kwota", "rodzaj", "symbw" })
                {
                    var editor = (TextBox)((MyTextBox)panel.BindedControls[name]).Controls[0];
                    Assert.True(editor.ReadOnly, name);
                    // What a click into the field raises.
                    typeof(Control).GetMethod("OnEnter", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { EventArgs.Empty });
                    Assert.False(editor.ReadOnly, name);
                }
            }
            finally
            {
                panel.MyForm.Dispose();
            }
        }
    }
}
