/*
 * Checks the input rules of small dialogs by working their controls directly. Press clicks a
 * button found by field name through reflection. Key handlers are invoked with KeyPressEventArgs,
 * and Handled = true means the key was refused. A dialog shown modally is filled in by a queued
 * Dialogs.Answer, which runs while ShowDialog waits.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using GUI;
using Xunit;

/// <summary>The rules of the small dialogs, as their callers use them.</summary>
public class DialogTests : DataFolder
{
    static void Press(Control owner, string button) =>
        ((Button)owner.GetType().GetField(button, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner)).PerformClick();

    [Fact]
    public void DropAmountRefusesLettersAndAnEmptyEntry()
    {
        Dialogs.Reset();
        // The constructor taking true gives the drop amount form.
        var drop = new ActualLottoTotal(true);
        drop.Show();
        var letter = new KeyPressEventArgs('x');
        // The private key handler is called directly with a letter; Handled set to true shows that
        // the letter was refused.
        typeof(ActualLottoTotal).GetMethod("txt_amount_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(drop, new object[] { drop.txt_amount, letter });
        Assert.True(letter.Handled);
        ((Button)drop.AcceptButton).PerformClick();
        Assert.True(drop.Visible);   // blank: stays open
        drop.txt_amount.Text = "120";
        ((Button)drop.AcceptButton).PerformClick();
        // Once a number has been entered, accepting closes the form.
        Assert.False(drop.Visible);
        drop.Dispose();
    }

    [Fact]
    public void BoxNumberMustLieBetweenFirstAndLastBox()
    {
        Dialogs.Reset();
        var box = new Boxsort { minBox = 1, maxBox = 30 };
        // Abort is only a sentinel: the real value must be None, meaning that 31 left the dialog
        // open.
        DialogResult seenBeforeValid = DialogResult.Abort;
        Dialogs.Answer<Boxsort>(b =>
        {
            b.BOX.Text = "31";
            Press(b, "button1");
            seenBeforeValid = b.DialogResult;
            b.BOX.Text = "7";
            Press(b, "button1");
        });
        // ShowDialog returns only after the queued answer has typed 7, inside 1 to 30, and pressed
        // the button.
        Assert.Equal(DialogResult.OK, box.ShowDialog());
        Assert.Equal(DialogResult.None, seenBeforeValid);
        Assert.Equal("7", box.BOX.Text);
    }

    [Fact]
    public void AccountIsRefusedWhenTheLicensingServerDoesNotAnswer()
    {
        var user = new Connectuser();
        user.txt_username.Text = "store1";
        user.txt_password.Text = "secret";
        // With no licensing server answering, the connection flag must stay false.
        user.connect_toserver();
        Assert.False(user.connection);
        user.Dispose();
    }

    [Fact]
    public void AmountTakesOneDecimalPointOnlyOutsideIntegerMode()
    {
        foreach (bool integer in new[] { false, true })
        {
            var amount = new ActualLottoTotal(10, integer);
            foreach (string typed in new[] { "12", "12.5" })
            {
                amount.txt_amount.Text = typed;
                var point = new KeyPressEventArgs('.');
                // OnKeyPress raises KeyPress as typing would. Integer mode refuses every point;
                // otherwise only a second point is refused, so 12 accepts it and 12.5 refuses it.
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(amount.txt_amount, new object[] { point });
                Assert.Equal(integer || typed.Contains("."), point.Handled);
            }
            amount.Dispose();
        }
    }

    [Fact]
    public void EachRoundButtonKeepsItsOwnArrowDirection()
    {
        var left = new RoundButton { ArrowPointTo = RoundButton.ArrowPoint.Left };
        var right = new RoundButton { ArrowPointTo = RoundButton.ArrowPoint.Right };
        // Setting one button's direction must not change another's; a new button points Up.
        Assert.Equal(RoundButton.ArrowPoint.Left, left.ArrowPointTo);
        Assert.Equal(RoundButton.ArrowPoint.Right, right.ArrowPointTo);
        Assert.Equal(RoundButton.ArrowPoint.Up, new RoundButton().ArrowPointTo);
    }
}
