using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RecursiveAudioConverterGUI.Tests
{
    /// <summary>Drives RACForm as a user would: its private controls by reflection, its boxes closed and read.</summary>
    static class Ui
    {
        public static RACForm Open()
        {
            var form = new RACForm();
            form.Show();
            return form;
        }

        public static T Get<T>(RACForm form, string name)
        {
            return (T)typeof(RACForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>Types a value and raises Validating, as leaving the control does.</summary>
        public static void Validate(Control control, string text)
        {
            control.Text = text;
            Raise(control, "OnValidating", new CancelEventArgs());
        }

        /// <summary>Types a value and leaves the control: Validating, then Validated.</summary>
        public static void Enter(Control control, string text)
        {
            Validate(control, text);
            Raise(control, "OnValidated", EventArgs.Empty);
        }

        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>Runs the action and returns each box it showed as "caption|text", closing it.</summary>
        public static List<string> Boxes(Form form, Action action)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    shown.Add(box.Text + "|" + text?.GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}
