using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Microsoft.Win32;

/// <summary>
/// The real main window under Xvfb, started the way Form1_Load starts it but without CheckSystem,
/// whose account check asks the licensing server (not reachable here, so it refuses and ends the
/// program). Tests drive it through its own handlers, menus, buttons and scan box.
/// </summary>
public sealed class MainWindow : IDisposable
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
    public readonly Form1 Form;

    public MainWindow(string usertype = "")
    {
        Dialogs.Reset();
        // Adobe Reader's place is taken by the stand-in PDF control; the check reads this key.
        Registry.LocalMachine.CreateSubKey(@"Software\Adobe\Acrobat Reader").Close();
        Form = new Form1();
        Form.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), Form, "Form1_Load");
        Form.Show();
        Call("Initial_load");
        Call("reloadconfig");
        // (CheckSystem: the account check.)
        ConfigValue.Set_Agreement(true);
        Configs[44] = "True";
        Call("ResolveMemoryIssues");
        if (!(bool)Call("checkAdobeInstalled")) throw new InvalidOperationException("Adobe check failed");
        Call("ChangeAdobeRegistery");
        Globals.GlobalClass.usertype = usertype;
        if (!usertype.Contains("Monthly"))
        {
            Get<Button>("btn_extended").Visible = false;
            ConfigValue.Set_GetOnline(false);
        }
        Lotto_Data.sortdatabase();
        Set("soldpks", new cliext.TicketCollection(lotto_fuc.retrieve2(FilePath.Get("sold.txt"))));
        Call("signIn");
        if (!lotto_fuc.startdemo())
        {
            Set("demo", true);
            if ((bool)Call("CheckDemoStartCompleted") || lotto_fuc.getinactivecount(true) > 0) Set("democomplete", 2);
        }
        Call("showdemo");
        Pump();
    }

    public cliext.ConfigStore Configs => Get<cliext.ConfigStore>("configs");
    public string Status => Get<TextBox>("textBox1").Text;
    public string Count => Get<Label>("l_count").Text;

    public T Get<T>(string field) => (T)typeof(Form1).GetField(field, Any).GetValue(Form);
    public void Set(string field, object value) => typeof(Form1).GetField(field, Any).SetValue(Form, value);
    public object Call(string method, params object[] args)
    {
        foreach (MethodInfo m in typeof(Form1).GetMethods(Any))
            if (m.Name == method && m.GetParameters().Length == args.Length)
                try { return m.Invoke(Form, args); }
                catch (TargetInvocationException e) { throw e.InnerException; }
        throw new MissingMethodException(method);
    }

    /// <summary>Clicks a menu item, button or other control by its field name.</summary>
    public void Click(string field)
    {
        object c = typeof(Form1).GetField(field, Any).GetValue(Form);
        if (c is ToolStripItem item) item.PerformClick();
        else if (c is Button b) b.PerformClick();
        else typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });
        Pump();
    }

    /// <summary>A key typed into the scan box (q new shift, w end shift, s inventory, …).</summary>
    public void Key(char key)
    {
        Get<RichTextBox>("richTextBox1").Focus();
        Call("richTextBox1_KeyPress", Get<RichTextBox>("richTextBox1"), new KeyPressEventArgs(key));
        Pump();
    }

    /// <summary>A barcode scanned into the scan box; waits until the program has taken it.</summary>
    public void Scan(string barcode)
    {
        RichTextBox box = Get<RichTextBox>("richTextBox1");
        box.Focus();
        box.Text = barcode;
        Dialogs.Pump(() => box.Text.Length == 0, 20);
        Pump();
    }

    /// <summary>Signs in with a user stored in password.txt.</summary>
    public void SignIn(string name, string password)
    {
        LoginPanel panel = Find<LoginPanel>();
        panel.txt_name.Text = name;
        panel.txt_password.Text = password;
        Call("button6_Click", panel, EventArgs.Empty);
        Pump();
    }

    public T Find<T>() where T : Control => Find<T>(Form);
    static T Find<T>(Control parent) where T : Control
    {
        foreach (Control c in parent.Controls)
        {
            if (c is T t) return t;
            T inner = Find<T>(c);
            if (inner != null) return inner;
        }
        return null;
    }

    public static void Pump() => Dialogs.Pump(() => false, 1);

    public void Dispose()
    {
        Set("ActiveForm", false);
        Form.Dispose();
        Registry.LocalMachine.DeleteSubKeyTree(@"Software\Adobe", false);
        Pump();
    }
}
