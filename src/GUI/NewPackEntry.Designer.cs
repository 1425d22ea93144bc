using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;

namespace GUI;

public class NewPackEntry : UserControl
{
	private EventHandler clickOKHandlers;

	private EventHandler clickCancelHandlers;

	private Panel panel1;

	public Label PackID;

	public Label l_desc;

	public Label l_packvalue;

	public Label l_ticketname;

	public TextBox TicketName;

	private Button button3;

	private Button button5;

	public Label l_percent;

	public ComboBox PackPrice;

	public Label l_packprice;

	public ComboBox PackValue;

	public NumericUpDown PackRate;

	public Label label1;

	private IContainer components;

	public event EventHandler Click_OK
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			clickOKHandlers = (EventHandler)Delegate.Combine(clickOKHandlers, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			clickOKHandlers = (EventHandler)Delegate.Remove(clickOKHandlers, value);
		}
	}

	protected void raise_Click_OK(object sender, EventArgs e)
	{
		EventHandler click_OKEvent = clickOKHandlers;
		if (click_OKEvent != null)
		{
			click_OKEvent(sender, e);
		}
	}

	public event EventHandler Click_Cancel
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			clickCancelHandlers = (EventHandler)Delegate.Combine(clickCancelHandlers, value);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			clickCancelHandlers = (EventHandler)Delegate.Remove(clickCancelHandlers, value);
		}
	}

	protected void raise_Click_Cancel(object sender, EventArgs e)
	{
		EventHandler click_CancelEvent = clickCancelHandlers;
		if (click_CancelEvent != null)
		{
			click_CancelEvent(sender, e);
		}
	}

	public NewPackEntry()
	{
		bool initialized = false;
		try
		{
			InitializeComponent();
			initialized = true;
		}
		finally
		{
			if (!initialized)
			{
				base.Dispose(true);
			}
		}
	}

	private void ReleaseComponents()
	{
		IContainer container = components;
		if (container != null)
		{
			container.Dispose();
		}
	}

	private void InitializeComponent()
	{
		this.panel1 = new System.Windows.Forms.Panel();
		this.PackRate = new System.Windows.Forms.NumericUpDown();
		this.PackValue = new System.Windows.Forms.ComboBox();
		this.l_desc = new System.Windows.Forms.Label();
		this.l_packvalue = new System.Windows.Forms.Label();
		this.l_ticketname = new System.Windows.Forms.Label();
		this.TicketName = new System.Windows.Forms.TextBox();
		this.button3 = new System.Windows.Forms.Button();
		this.button5 = new System.Windows.Forms.Button();
		this.l_percent = new System.Windows.Forms.Label();
		this.PackPrice = new System.Windows.Forms.ComboBox();
		this.l_packprice = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.PackID = new System.Windows.Forms.Label();
		this.panel1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)this.PackRate).BeginInit();
		base.SuspendLayout();
		this.panel1.BackColor = System.Drawing.Color.White;
		this.panel1.Controls.Add(this.PackRate);
		this.panel1.Controls.Add(this.PackValue);
		this.panel1.Controls.Add(this.l_desc);
		this.panel1.Controls.Add(this.l_packvalue);
		this.panel1.Controls.Add(this.l_ticketname);
		this.panel1.Controls.Add(this.TicketName);
		this.panel1.Controls.Add(this.button3);
		this.panel1.Controls.Add(this.button5);
		this.panel1.Controls.Add(this.l_percent);
		this.panel1.Controls.Add(this.PackPrice);
		this.panel1.Controls.Add(this.l_packprice);
		this.panel1.Controls.Add(this.label1);
		this.panel1.Controls.Add(this.PackID);
		this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
		this.panel1.Location = new System.Drawing.Point(0, 0);
		this.panel1.Name = "panel1";
		this.panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.panel1.Size = new System.Drawing.Size(784, 300);
		this.panel1.TabIndex = 11;
		this.PackRate.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.PackRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.PackRate.Increment = new decimal(new int[4] { 1, 0, 0, 131072 });
		this.PackRate.InterceptArrowKeys = false;
		this.PackRate.Location = new System.Drawing.Point(530, 149);
		this.PackRate.Name = "PackRate";
		this.PackRate.Size = new System.Drawing.Size(120, 35);
		this.PackRate.TabIndex = 3;
		this.PackRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		this.PackRate.Value = new decimal(new int[4] { 1, 0, 0, 131072 });
		this.PackValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.PackValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.PackValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.PackValue.FormattingEnabled = true;
		this.PackValue.Location = new System.Drawing.Point(237, 151);
		this.PackValue.Margin = new System.Windows.Forms.Padding(2);
		this.PackValue.Name = "PackValue";
		this.PackValue.Size = new System.Drawing.Size(135, 33);
		this.PackValue.TabIndex = 2;
		this.l_desc.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.l_desc.AutoSize = true;
		this.l_desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.l_desc.ForeColor = System.Drawing.Color.Red;
		this.l_desc.Location = new System.Drawing.Point(61, 88);
		this.l_desc.Name = "l_desc";
		this.l_desc.Size = new System.Drawing.Size(149, 20);
		this.l_desc.TabIndex = 13;
		this.l_desc.Text = "(Max 14 characters)";
		this.l_packvalue.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.l_packvalue.AutoSize = true;
		this.l_packvalue.Font = new System.Drawing.Font("Calibri", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.l_packvalue.Location = new System.Drawing.Point(232, 122);
		this.l_packvalue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
		this.l_packvalue.Name = "l_packvalue";
		this.l_packvalue.Size = new System.Drawing.Size(104, 26);
		this.l_packvalue.TabIndex = 11;
		this.l_packvalue.Text = "Pack Value";
		this.l_ticketname.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.l_ticketname.AutoSize = true;
		this.l_ticketname.Font = new System.Drawing.Font("Calibri", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.l_ticketname.Location = new System.Drawing.Point(60, 25);
		this.l_ticketname.Name = "l_ticketname";
		this.l_ticketname.Size = new System.Drawing.Size(108, 26);
		this.l_ticketname.TabIndex = 3;
		this.l_ticketname.Text = "Pack Name";
		this.TicketName.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.TicketName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
		this.TicketName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.TicketName.Location = new System.Drawing.Point(65, 54);
		this.TicketName.MaxLength = 14;
		this.TicketName.Name = "TicketName";
		this.TicketName.Size = new System.Drawing.Size(339, 31);
		this.TicketName.TabIndex = 0;
		this.TicketName.TextChanged += new System.EventHandler(this.TicketName_TextChanged);
		this.TicketName.Click += new System.EventHandler(this.TicketName_Click);
		this.button3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.button3.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.button3.DialogResult = System.Windows.Forms.DialogResult.OK;
		this.button3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
		this.button3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
		this.button3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button3.Font = new System.Drawing.Font("Calibri", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.button3.ForeColor = System.Drawing.Color.White;
		this.button3.Location = new System.Drawing.Point(611, 248);
		this.button3.Name = "button3";
		this.button3.Size = new System.Drawing.Size(170, 49);
		this.button3.TabIndex = 4;
		this.button3.Text = "OK";
		this.button3.UseVisualStyleBackColor = false;
		this.button3.Click += new System.EventHandler(this.button3_Click);
		this.button5.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
		this.button5.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
		this.button5.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.button5.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(0, 192, 0);
		this.button5.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 128, 0);
		this.button5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.button5.Font = new System.Drawing.Font("Calibri", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.button5.ForeColor = System.Drawing.Color.White;
		this.button5.Location = new System.Drawing.Point(435, 248);
		this.button5.Name = "button5";
		this.button5.Size = new System.Drawing.Size(170, 49);
		this.button5.TabIndex = 5;
		this.button5.Text = "Cancel";
		this.button5.UseVisualStyleBackColor = false;
		this.button5.Click += new System.EventHandler(this.button5_Click);
		this.l_percent.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.l_percent.AutoSize = true;
		this.l_percent.Font = new System.Drawing.Font("Calibri", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.l_percent.Location = new System.Drawing.Point(447, 154);
		this.l_percent.Name = "l_percent";
		this.l_percent.Size = new System.Drawing.Size(77, 26);
		this.l_percent.TabIndex = 8;
		this.l_percent.Text = "Percent";
		this.PackPrice.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.PackPrice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.PackPrice.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.PackPrice.FormattingEnabled = true;
		this.PackPrice.Location = new System.Drawing.Point(65, 151);
		this.PackPrice.Name = "PackPrice";
		this.PackPrice.RightToLeft = System.Windows.Forms.RightToLeft.No;
		this.PackPrice.Size = new System.Drawing.Size(135, 33);
		this.PackPrice.TabIndex = 1;
		this.PackPrice.SelectedValueChanged += new System.EventHandler(this.TicketPrice_SelectedValueChanged);
		this.l_packprice.Anchor = System.Windows.Forms.AnchorStyles.Top;
		this.l_packprice.AutoSize = true;
		this.l_packprice.Font = new System.Drawing.Font("Calibri", 15.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.l_packprice.Location = new System.Drawing.Point(60, 122);
		this.l_packprice.Name = "l_packprice";
		this.l_packprice.Size = new System.Drawing.Size(99, 26);
		this.l_packprice.TabIndex = 2;
		this.l_packprice.Text = "Pack Price";
		this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.label1.AutoSize = true;
		this.label1.Font = new System.Drawing.Font("Calibri", 36f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.label1.Location = new System.Drawing.Point(9, 199);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(191, 59);
		this.label1.TabIndex = 18;
		this.label1.Text = "Pack ID :";
		this.PackID.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.PackID.AutoSize = true;
		this.PackID.Font = new System.Drawing.Font("Calibri", 36f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		this.PackID.Location = new System.Drawing.Point(225, 199);
		this.PackID.Name = "PackID";
		this.PackID.Size = new System.Drawing.Size(167, 59);
		this.PackID.TabIndex = 14;
		this.PackID.Text = "Pack ID";
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.Controls.Add(this.panel1);
		base.Name = "NewPackEntry";
		base.Size = new System.Drawing.Size(784, 300);
		this.panel1.ResumeLayout(false);
		this.panel1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)this.PackRate).EndInit();
		base.ResumeLayout(false);
	}

	private void button3_Click(object sender, EventArgs e)
	{
		this.raise_Click_OK(this, null);
	}

	private void button5_Click(object sender, EventArgs e)
	{
		this.raise_Click_Cancel(this, null);
	}

	private void TicketPrice_SelectedValueChanged(object sender, EventArgs e)
	{
	}

	private void UseKeyBoard(string Cname, object sender, int type)
	{
		KeyBoard keyBoard = null;
		if (type == 1)
		{
			keyBoard = new KeyBoard(((TextBox)sender).MaxLength, ((TextBox)sender).Text);
			keyBoard.Text = Cname;
			if (keyBoard.ShowDialog() == DialogResult.OK)
			{
				((TextBox)sender).Text = keyBoard.txt_keytext.Text;
			}
		}
		else if (type == 2)
		{
			keyBoard = new KeyBoard(((RichTextBox)sender).MaxLength, ((RichTextBox)sender).Text);
			keyBoard.Text = Cname;
			if (keyBoard.ShowDialog() == DialogResult.OK)
			{
				((RichTextBox)sender).Text = keyBoard.txt_keytext.Text;
			}
		}
		else if (type == 3)
		{
			keyBoard = new KeyBoard(((TextBox)sender).MaxLength, ((TextBox)sender).Text);
			keyBoard.txt_keytext.Font = ((TextBox)sender).Font;
			keyBoard.txt_keytext.PasswordChar = ((TextBox)sender).PasswordChar;
			keyBoard.Text = Cname;
			if (keyBoard.ShowDialog() == DialogResult.OK)
			{
				((TextBox)sender).Text = keyBoard.txt_keytext.Text;
			}
		}
		keyBoard.Dispose();
	}

	private void TicketName_Click(object sender, EventArgs e)
	{
		UseKeyBoard("Ticket Name", sender, 1);
	}

	private void TicketName_TextChanged(object sender, EventArgs e)
	{
		if (TicketName.Text.Contains("_"))
		{
			TicketName.Text = TicketName.Text.Replace("_", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
		else if (TicketName.Text.Contains("\\"))
		{
			TicketName.Text = TicketName.Text.Replace("\\", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
		else if (TicketName.Text.Contains(")"))
		{
			TicketName.Text = TicketName.Text.Replace(")", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
		else if (TicketName.Text.Contains("("))
		{
			TicketName.Text = TicketName.Text.Replace("(", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
		else if (TicketName.Text.Contains(","))
		{
			TicketName.Text = TicketName.Text.Replace(",", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
		else if (TicketName.Text.Contains("|"))
		{
			TicketName.Text = TicketName.Text.Replace("|", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
		else if (TicketName.Text.Contains("<"))
		{
			TicketName.Text = TicketName.Text.Replace("<", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
		else if (TicketName.Text.Contains(">"))
		{
			TicketName.Text = TicketName.Text.Replace(">", "");
			TicketName.SelectionStart = TicketName.Text.Length;
			TicketName.SelectionLength = 0;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			try
			{
				ReleaseComponents();
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		else
		{
			base.Dispose(disposing);
		}
	}
}
