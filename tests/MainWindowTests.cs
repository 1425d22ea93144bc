using System;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>The main window's jobs, behind the licence check.</summary>
public class MainWindowTests : DataFolder
{
    [Fact]
    public void SignInWithStoredUserAndRefuseWrongPassword()
    {
        using (var w = new MainWindow())
        {
            PassFuc.setpassword("clerk", "pw1", 1);
            w.SignIn("clerk", "wrong");
            Assert.Equal("Check username or password and then try again!", w.Status);
            Assert.Equal(0, w.Get<int>("grant"));
            w.SignIn("Clerk", "pw1");
            // Signed in, the saved shift is resumed at once: there is none yet.
            Assert.Equal(1, w.Get<int>("grant"));
            Assert.Equal("NO DATA IN FILE", w.Status);
            Assert.Equal("Current Shift : 1\nclerk", w.Get<System.Windows.Forms.Button>("button9").Text);
        }
    }
}
