using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 011's fixed asset scripts, started by the shipped menu items of the S1 module form MMS1.</summary>
    [Collection("Eden")]
    public class S1AlgorTests
    {
        /// <summary>
        /// Logs in to S1 and opens the shipped module form MMS1 as the modules form's entry MMMODS1 does
        /// (its session: the module's period and the user's working month).
        /// </summary>
        internal static MyForm OpenModuleForm(string login)
        {
            S1ReportTests.LogInToS1(login);
            EdenPanels.ReloadDefinitions();
            return EdenPanels.OpenForm((string)EdenHost.Scalar("SELECT click_par FROM iksys.a7 WHERE object_name = 'MMMODS1'"));
        }

        /// <summary>
        /// Runs the action answering the dialogs it opens as a user would: Yes to questions, OK to
        /// messages, the input box confirmed with answer (or its default when answer is null).
        /// The dialogs' texts go to EdenHost.Dialogs.
        /// </summary>
        internal static T Answering<T>(Func<T> action, string answer = null)
        {
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        var controls = All(form).ToList();
                        EdenHost.Dialogs.Add(form.Text + ": " + string.Join(" ", controls.OfType<Label>().Select(c => c.Text.Trim())) + string.Join(" ", controls.Select(c => c.Tag as string).Where(t => !string.IsNullOrEmpty(t))));
                        var yes = controls.OfType<Button>().FirstOrDefault(b => b.Name == "YesButton" || b.Name == "OkButton");
                        if (form.Name == "MyInputBox")
                        {
                            var box = controls.OfType<TextBox>().FirstOrDefault();
                            if (box != null && answer != null)
                            {
                                box.Text = answer;
                            }
                            form.DialogResult = DialogResult.OK;
                        }
                        else if (yes != null)
                        {
                            // The click as the button raises it (PerformClick skips a button that cannot take focus).
                            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(yes, new object[] { EventArgs.Empty });
                        }
                        else
                        {
                            form.Close();
                        }
                    }
                };
                // Under Mono the message box's paint handler (Messages.TableLayoutPanelPaint disposes
                // e.Graphics) throws on every paint, and an unhandled exception ends the modal loop
                // with Cancel; handled here, the box stays up for the answer.
                ThreadExceptionEventHandler handler = (s, e) =>
                {
                    if (!(e.Exception is ArgumentException && e.Exception.StackTrace.Contains("Graphics.Restore")))
                    {
                        EdenHost.Dialogs.Add("Exception: " + e.Exception.Message);
                    }
                };
                Application.ThreadException += handler;
                timer.Start();
                try
                {
                    return action();
                }
                finally
                {
                    Application.ThreadException -= handler;
                }
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in All(control))
                {
                    yield return child;
                }
            }
        }

        [Fact]
        public void Btf04GeneratesTheBookAndTaxPlansFromTheYearAndMonthEntered()
        {
            var form = OpenModuleForm("edenbtf04");
            var id = EdenHost.Scalar("INSERT INTO st_stewi (nrinw, nazwa, grupa) VALUES ('PL-104', 'Tokarka', '4') RETURNING id");
            EdenHost.Dialogs.Clear();

            // The form's menu item Amortyzacja / Generowanie planu amortyzacji, given year and month (RRRRMM);
            // a plain year (the box's default) stops on SqlAddParameterT<short> given the text
            // (Npgsql: "Can't write CLR type System.String with handler type Int16Handler").
            Answering(() => { S1ReportTests.Start(form, "MMS1BTF04"); return true; }, "202701");
            form.Dispose();

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            Assert.Contains("Czy wygenerować plan amortyzacji ?", dialogs);
            Assert.Contains("Generowanie planu zakończone", dialogs);
            Assert.DoesNotContain("Błąd", dialogs);
            Assert.Equal("B/2027 P/2027", EdenHost.Scalar(
                "SELECT string_agg(typam || '/' || rok_gen, ' ' ORDER BY typam) FROM st_plan WHERE id_st_stewi = :id", "id", id));
        }
    }
}
