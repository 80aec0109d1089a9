/*
 * Wraps a WinForms SplitContainer that fills its parent and exposes it as an IEdenControl, passing
 * Name, Enabled and Visible through to the base control. It can store one MyControl child, with a
 * flag that mirrors whether a child is set. Its owning MyForm is looked up on each read: the form
 * it sits on, or else the most recently opened form.
 */
using System;
using System.Windows.Forms;

namespace Eden.Src.Gui.Controls
{
    public class MySplitContainer : SplitContainer, IEdenControl
    {
        bool isMyControlChild;
        public bool IsMyControlChild
        {
            get
            {
                return isMyControlChild;
            }
        }
        MyControl myControlChild;
        public MyControl MyControlChild
        {
            get
            {
                return myControlChild;
                
            }
            set
            {
                this.myControlChild = value;
                // Keeps the flag in step with the stored child, so assigning null clears it and
                // any other value sets it.
                this.isMyControlChild = value != null;
            }
        }
        MyForm myForm;
        public MySplitContainer()
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            
        }
        public MySplitContainer(MyForm myform)
        {
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myForm = myform;
        }
        public void AddChild(IEdenControl child, int tryb)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #region IEdenControl Members

        public MyForm MyForm
        {
            get
            {
                // With nothing in MyForm.OpenedForms the result is null, even if the container
                // already sits on a form.
                if (MyForm.OpenedForms.Count == 0)
                {
                    return null;
                }
                else
                {
                    MyForm formIsParent = this.FindForm() as MyForm;
                    if (formIsParent != null)
                    {
                        return formIsParent;
                    }
                    else
                    {
                        // Falls back to the last opened form, so with three open forms it returns
                        // index 2; this covers a container that is not on a MyForm.
                        return MyForm.OpenedForms[MyForm.OpenedForms.Count - 1];
                    }
                }
            }
        }

        /// <summary>
        /// Explicit implementation so that IEdenControl callers reach the inherited Control.Name;
        /// Enabled and Visible below follow the same pattern.
        /// </summary>
        string IEdenControl.Name
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }

        bool IEdenControl.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }

        bool IEdenControl.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
        #endregion
    }
}
