using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace OrderUpload.Tests
{
    /// <summary>
    /// Closes the message boxes that an action shows. Under Mono a message box is a form in
    /// Application.OpenForms whose message is kept in the field msgbox_text.
    /// </summary>
    internal static class MessageBoxes
    {
        /// <summary>Runs the action; returns "caption: message" of each box it showed.</summary>
        public static List<string> CloseEach(Action action)
        {
            var shown = new List<string>();
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        var message = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        shown.Add(box.Text + ": " + message.GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
