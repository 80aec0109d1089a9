/*
 * Shows an input prompt attached to a suitable MyForm and returns the typed text. With no owner,
 * the first visible open form whose title lacks the <eden> marker is used. Otherwise the top
 * MyForm above the owner is looked up. Each form keeps one lazily created MyInputBox that later
 * calls reuse. When no form is found, no prompt is shown and an empty string is returned.
 */
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using System;
using System.Windows.Forms;
using Control = System.Windows.Forms.Control;

namespace Eden.Src.AlgorEngine
{
    public static class DialogHelper
    {
        public static String MyInputBoxT(
                             object owner
                             ,string className
                             ,string prompt
                             ,string defaultValue
                             ,String select = "" ///Wybiera łańcuch ## z prompt , na zasadzie np. Ustalenie wybór ##tematu## dokumenty księgowego      

            ){

                System.Windows.Forms.Control mainOrMDIOwner = null; 
                Eden.Src.Gui.Controls.MyForm myparent;

                if (owner == null)
                {
                   // Forms are tried in OpenedForms order, and the first match wins.
                   foreach(Eden.Src.Gui.Controls.MyForm f in Eden.Src.Gui.Controls.MyForm.OpenedForms)
                   {
                       if (f.Text.Contains("<eden>"))
                           continue;
                       if (f.Visible)
                       {
                           mainOrMDIOwner = f;
                           break;
                       }
                   }

                }
                else
                {
                    // A null result from FindTopControl falls through to the empty-string branch
                    // below.
                    mainOrMDIOwner = Eden.Src.Gui.DalvofenBuilder.FindTopControl(owner, typeof(Eden.Src.Gui.Controls.MyForm));

                }

                
                if (mainOrMDIOwner != null)
                {

                    myparent = (Eden.Src.Gui.Controls.MyForm)mainOrMDIOwner;
                    if (myparent.MyIB == null)
                    {
                       // Created once and stored on the form, so later prompts on the same form
                       // reuse this box.
                       myparent.MyIB = new MyInputBox(myparent);
                    }
                    // The original owner, possibly null, is passed on together with the found
                    // form's box.
                    return myparent.MyIB.MyIB(owner, className, prompt, defaultValue, select);
               }
                else
                {
                   return "";

                }
            
    
       } 
    }   
    
}
