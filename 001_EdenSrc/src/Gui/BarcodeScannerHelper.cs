/*
 * Tracks whether the current database user has a barcode scanner, and routes window messages to
 * one shared InputDevice, but only while keyboard focus is inside a MyForm. The connection flag is
 * read from the users table on first access and then cached for the life of the process. Register
 * and Deregister keep a set of window handles, and every change to that set registers the whole
 * list with the device again. ProcessMessage relies on static state shared across calls
 * (old_myForm, old_focusHandle) and marks each open MyForm with MyActive and MyHandle flags that
 * show which form owns the scanner and whether the last message was consumed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Sql;
using Eden.Src.Gui.Controls;
using Eden.Src.Utils;

namespace Eden.Src.Gui
{
    public class BarcodeScannerHelper
    {
        /// <summary>
        /// Null until BarcodeScannerConnected is first read; after that the cached database value
        /// is returned without another query.
        /// </summary>
        private static bool? _barcodeScannerConnected = null;
        private static readonly InputDevice inputDevice = null;
        /// <summary>
        /// The complete set of handles is passed to RegisterDevice on each change, so the device
        /// always sees the current list.
        /// </summary>
        private static readonly HashSet<IntPtr> registeredHandles = new HashSet<IntPtr>();
        private static IntPtr old_focusHandle = IntPtr.Zero;
        private static MyForm old_myForm = null;


        static BarcodeScannerHelper()
        {
            inputDevice = new InputDevice();
        }

        public static bool BarcodeScannerConnected
        {
            get
            {
                // Queries the row of the current session user once; a missing row or a NULL column
                // is treated as false, and a non-null value must be a boolean for the cast to
                // succeed.
                if (!_barcodeScannerConnected.HasValue)
                {
                    object _obj = DbFactory.GetCommand("select skaner_kodow_kreskowych from iksys.users where user_name = session_user").ExecuteScalar();
                    if (_obj == null || _obj == DBNull.Value)
                        _obj = false;
                    _barcodeScannerConnected = (bool)_obj;
                }
                return _barcodeScannerConnected.Value;
            }
        }


        public static int NumberOfKeyboards
        {
            get { return inputDevice.EnumerateDevices(); }
        }

        public static bool HasInputDevice
        {
            get { return inputDevice != null; }
        }

        /// <summary>
        /// Subscriptions go straight to the shared device, so handlers receive its KeyPressed
        /// events directly.
        /// </summary>
        public static event InputDevice.DeviceEventHandler KeyPressed
        {
            add { inputDevice.KeyPressed += value; }
            remove { inputDevice.KeyPressed -= value; }
        }

        /// <summary>
        /// Adding a handle that is already present does nothing; otherwise the device is
        /// re-registered with every handle in the set.
        /// </summary>
        public static void Register(IntPtr hwnd)
        {
            if (!registeredHandles.Contains(hwnd))
            {
                registeredHandles.Add(hwnd);
                inputDevice.RegisterDevice(registeredHandles.ToList());
            }
        }

        /// <summary>
        /// Removing a handle that is not in the set does nothing, so RegisterDevice is not called
        /// again.
        /// </summary>
        public static void Deregister(IntPtr hwnd)
        {
            if (registeredHandles.Contains(hwnd))
            {
                registeredHandles.Remove(hwnd);
                inputDevice.RegisterDevice(registeredHandles.ToList());
            }
        }

        public static bool ProcessMessage(Message message)
        {
            IntPtr focusHandle = NativeMethods.GetFocus();
            // When focus has changed or no window has focus, every open MyForm is first cleared,
            // and then the form that owns the focused control is marked active again.
            if (focusHandle != old_focusHandle || focusHandle == IntPtr.Zero)
            {
                foreach (MyForm form in MyForm.OpenedForms)
                {
                    form.MyHandle = false;  //Obsługa klktrza
                    form.MyActive = false;  //Obsługa skanera kodów kreskowych
                }

                if (focusHandle != IntPtr.Zero)
                {
                    Control focusControl = Control.FromHandle(focusHandle);
                    if (focusControl != null)
                    {
                        Form focusForm = focusControl.FindForm();
                        if (focusForm is MyForm)
                        {
                            old_myForm = (MyForm)focusForm;
                            old_myForm.MyActive = true;     //Obsługa skanera kodów kreskowych
                        }
                        else
                        {
                            old_myForm = null;
                            // The focused form is not a MyForm, so the device still processes the
                            // message, but no form records the result in MyHandle.
                            return inputDevice.ProcessMessage(message, false);
                        }
                    }
                    else
                    {
                        old_myForm = null;
                    }
                }
                else
                {
                    old_myForm = null;
                }
            }

            // No MyForm owns focus, so the message never reaches the device and false is returned.
            if (old_myForm == null)
            {
                return false;
            }

            bool ret = inputDevice.ProcessMessage(message, false);
            if (old_myForm != null)
            {
                // Records on the active form whether the device handled this message.
                old_myForm.MyHandle = ret;      //Obsługa klktrza
            }
            return ret;
        }

        public static int RegisteredHandlesCount
        {
            get
            {
                return registeredHandles.Count;
            }
        }
    }
}
