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
        private static readonly Dictionary<string, Action<Form>> dAnswers = new Dictionary<string, Action<Form>>();
        /// <summary>When set, a message box with a button of this text (e.g. "Yes") is answered with it.</summary>
        public static string Press;
        private static Timer oCloser;

        /// <summary>Starts closing every message box that opens, from now on, and forgets earlier ones.</summary>
        public static void CloseMessageBoxes()
        {
            Messages.Clear();
            dAnswers.Clear();
            Press = null;
            if (oCloser != null) return;
            oCloser = new Timer { Interval = 50 };
            oCloser.Tick += (s, e) =>
            {
                foreach (Form oForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    Action<Form> fAnswer;
                    if (oForm.Visible && dAnswers.TryGetValue(oForm.GetType().Name, out fAnswer))
                    {
                        dAnswers.Remove(oForm.GetType().Name);
                        oForm.BeginInvoke(fAnswer, oForm);
                    }
                    if (oForm.GetType().Name != "MessageBoxForm") continue;
                    FieldInfo oText = oForm.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    Messages.Add(oText != null ? (string)oText.GetValue(oForm) : oForm.Text);
                    Button oPress = oForm.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == Press);
                    if (oPress != null) oPress.PerformClick(); else oForm.Close();
                }
            };
            oCloser.Start();
        }

        /// <summary>Answers the next window of this type, once it shows, with fAnswer (from the message loop, while
        /// message boxes are being closed).</summary>
        public static void Answer(string sFormType, Action<Form> fAnswer)
        {
            dAnswers[sFormType] = fAnswer;
        }

        /// <summary>Picks sPath in the next file dialog (Mono's dialog form), as a user types it and presses Open.</summary>
        public static void OpenFile(string sPath)
        {
            Answer("DialogForm", f =>
            {
                object oDialog = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                FieldInfo oName = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic);
                FieldInfo oOpen = typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic);
                ((ComboBox)oName.GetValue(oDialog)).Text = sPath;
                ((Button)oOpen.GetValue(oDialog)).PerformClick();
            });
        }

        /// <summary>Shows the form and activates it, as a window manager does (Xvfb has none).</summary>
        public static void Show(Form oForm)
        {
            oForm.Show();
            Call(oForm, "OnActivated", EventArgs.Empty);
            Pump(300);
        }

        /// <summary>Once a window of type T opens (a modal one too), does what the user does in it.</summary>
        public static void WhenOpen<T>(Action<T> oAct) where T : Form
        {
            Timer oWait = new Timer { Interval = 100 };
            oWait.Tick += (s, e) =>
            {
                T oForm = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (oForm == null) return;
                oWait.Stop();
                try { oAct(oForm); }
                catch (Exception oEx) { Messages.Add(oEx.ToString()); }
            };
            oWait.Start();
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
