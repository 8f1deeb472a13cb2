/*
 * Four helpers hand a TextBox and a field name or string array to the Autocomplete routines, with
 * the call marshalled onto the control's UI thread when needed. The two "Popuni" methods pass true
 * as the last argument and the two "Dodaj" methods pass false; otherwise all four have the same
 * shape.
 */
using System.Windows.Forms;

namespace ELVIVEX
{
    public static class AlarmHandler
    {
        public static void PopuniAutoCompleteTextBoxKP(TextBox t, string polje)
        {
            // A null TextBox is silently ignored, so callers need no check of their own.
            if (t == null)
                return;
            // Control.Invoke blocks until the delegate has run on the UI thread, so the caller
            // resumes only after the TextBox is updated.
            if (t.InvokeRequired)
            {
                t.Invoke(new MethodInvoker(delegate()
                {
                    Autocomplete.PuniTextBoxKP(t, polje, true);
                }));
                // Return here so the fill does not run a second time on the calling thread.
                return;
            }
            Autocomplete.PuniTextBoxKP(t, polje, true);
        }

        public static void DodajAutoCompleteTextBoxKP(TextBox t, string polje)
        {
            if (t == null)
                return;
            if (t.InvokeRequired)
            {
                t.Invoke(new MethodInvoker(delegate()
                {
                    Autocomplete.PuniTextBoxKP(t, polje, false);
                }));
                return;
            }
            Autocomplete.PuniTextBoxKP(t, polje, false);
        }

        public static void PopuniAutoCompleteTextBox(TextBox t, string[] polje)
        {
            if (t == null)
                return;
            if (t.InvokeRequired)
            {
                t.Invoke(new MethodInvoker(delegate()
                {
                    Autocomplete.PuniTextBoxPolje(t, polje, true);
                }));
                return;
            }
            Autocomplete.PuniTextBoxPolje(t, polje, true);
        }

        /// <summary>
        /// Same shape as PopuniAutoCompleteTextBox, but the string-array routine receives false
        /// instead of true.
        /// </summary>
        public static void DodajAutoCompleteTextBox(TextBox t, string[] polje)
        {
            if (t == null)
                return;
            if (t.InvokeRequired)
            {
                t.Invoke(new MethodInvoker(delegate()
                {
                    Autocomplete.PuniTextBoxPolje(t, polje, false);
                }));
                return;
            }
            Autocomplete.PuniTextBoxPolje(t, polje, false);
        }
    }
}
