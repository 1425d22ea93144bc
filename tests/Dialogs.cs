using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Answers the program's modal dialogs and message boxes while a test drives it, the way a user
/// would, and keeps the texts of the message boxes it answered.
/// </summary>
public static class Dialogs
{
    public static readonly List<string> Messages = new List<string>();
    static readonly List<Func<Form, bool>> answers = new List<Func<Form, bool>>();
    static readonly FieldInfo messageText = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
        .GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
    // A timer as well as Idle: a dialog opened inside Application.DoEvents (a timer tick of the
    // program during Pump) runs a modal loop that Mono does not raise Idle in.
    [ThreadStatic] static System.Windows.Forms.Timer timer;
    // Dialogs answered in their present showing: one closes only at its loop's next message, and
    // a reused one (the box number) keeps its last DialogResult when shown again.
    static readonly List<Form> answered = new List<Form>();

    /// <summary>Message boxes are answered with this (Yes for Yes/No, OK for OK).</summary>
    public static DialogResult MessageAnswer = DialogResult.Yes;

    /// <summary>Modal forms of these types are left for the program to close (progress windows).</summary>
    public static readonly List<Type> Leave = new List<Type>();

    public static void Reset()
    {
        Messages.Clear();
        answers.Clear();
        Leave.Clear();
        MessageAnswer = DialogResult.Yes;
        if (timer == null)
        {
            Application.Idle += OnIdle;
            timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += OnIdle;
            timer.Start();
        }
    }

    /// <summary>The next modal form of type T gets this answer (fill its fields, click its button).</summary>
    public static void Answer<T>(Action<T> act) where T : Form
    {
        answers.Add(f => { if (!(f is T t)) return false; act(t); return true; });
    }

    static void OnIdle(object sender, EventArgs e)
    {
        // A worker thread's dialog (the report's drop amount) is answered by that thread's own loop.
        lock (answers)
        {
            answered.RemoveAll(f => f.IsDisposed || !f.Visible);
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                if (!f.Modal || f.IsDisposed || !f.Visible || f.InvokeRequired || answered.Contains(f) || Leave.Contains(f.GetType())) continue;
                answered.Add(f);
                if (messageText.DeclaringType.IsInstanceOfType(f))
                {
                    Messages.Add((string)messageText.GetValue(f));
                    f.DialogResult = MessageAnswer == DialogResult.Yes && !f.Controls.OfType<Button>().Any(b => b.Text.Contains("Yes"))
                        ? DialogResult.OK : MessageAnswer;
                    continue;
                }
                Func<Form, bool> answer = answers.FirstOrDefault(a => a(f));
                if (answer != null) answers.Remove(answer);
                else f.DialogResult = DialogResult.Cancel;
            }
        }
    }

    /// <summary>Runs the message loop until the condition holds (worker threads report through it).</summary>
    public static void Pump(Func<bool> until, int seconds = 30)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }
}
