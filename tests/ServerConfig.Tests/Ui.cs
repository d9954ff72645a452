using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ServerConfig.Tests
{
    /// <summary>
    /// Drives the program's windows in tests: closes the message boxes they show (keeping their text),
    /// pumps the message loop and reaches the forms' private controls and handlers.
    /// </summary>
    public static class Ui
    {
        public static readonly List<string> Messages = new List<string>();
        private static Timer oCloser;

        /// <summary>Starts closing every message box that opens, from now on, and forgets earlier ones.</summary>
        public static void CloseMessageBoxes()
        {
            Messages.Clear();
            if (oCloser != null) return;
            oCloser = new Timer { Interval = 50 };
            oCloser.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (oForm.GetType().Name != "MessageBoxForm") continue;
                    FieldInfo oText = oForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(oText != null ? (string)oText.GetValue(oForm) : oForm.Text);
                    oForm.Close();
                }
            };
            oCloser.Start();
        }

        /// <summary>Shows the form and activates it, as a window manager does (Xvfb has none).</summary>
        public static void Show(Form oForm)
        {
            oForm.Show();
            Call(oForm, "OnActivated", EventArgs.Empty);
            Pump(300);
        }

        /// <summary>Answers the next file dialog that opens (Mono's own dialog form) with the file sPath.</summary>
        public static void AnswerFileDialog(string sPath)
        {
            Timer oTimer = new Timer { Interval = 50 };
            oTimer.Tick += (s, e) =>
            {
                Form oForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (oForm == null) return;
                oTimer.Dispose();
                object oDialog = oForm.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oForm);
                FieldInfo[] aFields = typeof(FileDialog).GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
                ((ComboBox)aFields.First(f => f.Name == "fileNameComboBox").GetValue(oDialog)).Text = sPath;
                ((Button)aFields.First(f => f.Name == "openSaveButton").GetValue(oDialog)).PerformClick();
            };
            oTimer.Start();
        }

        public static void Pump(int iMilliseconds = 200)
        {
            DateTime dtEnd = DateTime.Now.AddMilliseconds(iMilliseconds);
            while (DateTime.Now < dtEnd)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        public static T Get<T>(object oOwner, string sName)
        {
            return (T)oOwner.GetType().GetField(sName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(oOwner);
        }

        public static object Call(object oOwner, string sName, params object[] oArgs)
        {
            MethodInfo oMethod = oOwner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == sName && m.GetParameters().Length == oArgs.Length);
            return oMethod.Invoke(oOwner, oArgs);
        }
    }
}
