/*
 * Handles the main form's pack-entry work: typing barcodes by hand, reacting to scanned packs that
 * are missing from the data or priced at zero, placing packs into numbered boxes, and adding packs
 * to inventory. Many small handlers only send focus back to richTextBox1, so the next scanner
 * input lands in the scan box. The methods share state through form fields such as bar, pack, pos,
 * select, start, end, inventory, currentbox and the Ticket collections, and several of them clear
 * pos and pack once they have used them. notfound and notfound2 disable the scan box and open a
 * NewPackEntry panel whose OK and Cancel buttons are wired to button3_Click and button5_Click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Globals;
using System.Runtime.InteropServices;

namespace GUI {
	public partial class Form1 : System.Windows.Forms.Form {

		/// <summary>
		/// The dialog only accepts 1 to 4. Lotto_Data.storecounter receives the shift minus one,
		/// and the button label adds one back to Lotto_Data.counter(), so entering 3 stores 2 and
		/// the label shows 3.
		/// </summary>
		private void ChangeShiftNumber_Click(object sender, EventArgs e) {
			int maxLimit = 4;
			int minLimit = 1;
			var frm = new PositionNumber();
			frm.nud_position.Maximum = maxLimit;
			frm.nud_position.Minimum = minLimit;
			frm.label1.Text = "Enter correct shift number";
			if (frm.ShowDialog() == DialogResult.OK) {
				int numValue = Convert.ToInt32(frm.nud_position.Value);
				Lotto_Data.storecounter(numValue-1);
				button9.Text = "Current Shift : " + (Lotto_Data.counter()+1) + "\n" + _user;
				decimal shiftnumber = frm.nud_position.Value;
				storehistory(_user + " changed shift number to "+shiftnumber);
			}
			// Runs whether the dialog ended with OK or not.
			frm.Dispose();
		}
		void MBP_OkClick(object sender, EventArgs e) {
			// The handler assumes the manual entry panel is the last control in tlp_central. If it
			// is not, the cast throws.
			ManualBarcodePanel MBP = (ManualBarcodePanel)tlp_central.Controls[tlp_central.Controls.Count-1];
			if(MBP.barcode.Text.Length >= 2){
				manualE = true;
				// Pads Position to three characters. Empty becomes "00" followed by configs[40],
				// "5" becomes "005" and "12" becomes "012". Longer text is left as it is.
				if(MBP.Position.Text.Length == 0) {
					MBP.Position.Text = "00"+ configs[40];
				} else
				if(MBP.Position.Text.Length < 2) {
					MBP.Position.Text = "00"+ MBP.Position.Text;
				} else
				if(MBP.Position.Text.Length < 3) {
					MBP.Position.Text = "0"+ MBP.Position.Text;
				}
				// barO keeps the barcode length from before the pack number is appended. For
				// barcode "1234" and pack "567", the text becomes "1234567" while the lookup below
				// still uses "1234".
				string barO = MBP.barcode.Text;
				MBP.barcode.Text = MBP.barcode.Text+MBP.Packnumber.Text;
				// Lotto_Data.getdata returns the string "not found" for an unknown barcode, and
				// that case rejects the entry.
				if(!Lotto_Data.getdata(MBP.barcode.Text.Substring(0,barO.Length),"","",1,0).Equals("not found")){
					// A pack already in inventory replaces the scan box text when end or start is
					// 1, and is appended otherwise. A pack not in inventory is appended only when
					// neither flag is 1; otherwise it is refused.
					if(lotto_fuc.same(lotto_fuc.convert2(lotto_Inventory.getInventory(FilePath.Get("Inventory.txt"))), MBP.barcode.Text) == true) {
						if((end == 1 || start == 1)) {
							richTextBox1.Text = "";
							richTextBox1.Text += MBP.barcode.Text+MBP.Position.Text;
						}else{
							richTextBox1.Text += MBP.barcode.Text+MBP.Position.Text;
						}
					}else{
						if(end != 1 && start != 1) {
							richTextBox1.Text += MBP.barcode.Text+MBP.Position.Text;
						}else {
							textBox1.Text = "This barcode is not in Inventory";
							manualE = false;
						} 
					}
				}else{
					textBox1.Text = "Wrong Barcode Entry";
					manualE = false;
				}
				// The panel is removed after both accepted and refused entries.
				removeControlFromSide(MBP);
			}else{
				textBox1.Text = "Empty Barcode Entry";
				removeControlFromSide(MBP);
			}
			richTextBox1.Focus();
		}

		/// <summary>
		/// Acts only while the scan box is enabled and inventory is 0. With the side column
		/// collapsed (width 0) the entry panel is opened. Otherwise any open panel is removed first
		/// and richTextBox2 is resized to 15 pixels narrower than p_shiftview.
		/// </summary>
		void manualbarcodeentry() {
			if(richTextBox1.Enabled == true) {
				if(inventory == 0) {
					if(tlp_central.ColumnStyles[1].Width == 0) {
						ShowManualBarcodeEntry();
					}else{
						removeControlFromSide(manualPanel);
						Size oldsize = richTextBox2.Size;
						Size pSizeview = p_shiftview.Size;
						Size newsize = new Size(pSizeview.Width-15,oldsize.Height);
						richTextBox2.Size = newsize;
						// Reads the width again after removal. If the column is still open, the
						// side menu is closed before the entry panel is shown.
						if(tlp_central.ColumnStyles[1].Width != 0){
							ShowSideMenu(0);
							ShowManualBarcodeEntry();
						}else{
							richTextBox1.Focus();
						}
					}
				}else{
					textBox1.Text = "Manual Entry is not valid For Updating Inventory Mode";
					richTextBox1.Focus();
				}
			}
		}
		
		/// <summary>
		/// This and the following focus handlers return input to richTextBox1, so a click elsewhere
		/// does not capture the next scan.
		/// </summary>
		void updateinventory_MouseClick(object sender, MouseEventArgs e)
		{
			richTextBox1.Focus();
		}

		void button12_MouseClick(object sender, MouseEventArgs e)
		{
			richTextBox1.Focus();
		}
		
		void richTextBox2_DoubleClick(object sender, EventArgs e)
		{
			richTextBox1.Focus();
		}

		void btn_extended_Click(object sender, EventArgs e)
		{
			richTextBox1.Focus();
		}

		void webclick(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			richTextBox1.Focus();
		}

		void p_shiftview_Click(object sender, EventArgs e)
		{
			richTextBox1.Focus();
		}
		void richTextBox2_MouseUp(object sender, MouseEventArgs e)
		{
			richTextBox1.Focus();
		}
		void textBox1_MouseUp(object sender, MouseEventArgs e)
		{
			// textBox1 is re-enabled before focus moves away from it.
			textBox1.Enabled = true;
			richTextBox1.Focus();
		}
		
		void Count_Click(object sender, EventArgs e)
		{
			richTextBox1.Focus();
		}

		void button13_MouseClick(object sender, MouseEventArgs e)
		{
			button13.Enabled = false;
			button13.Enabled = true;
		}

		void button11_MouseClick(object sender, MouseEventArgs e)
		{
			button11.Enabled = false;
			button11.Enabled = true;
		}

		void howToToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (var form = new Helpmenu())
			{
				form.ShowDialog();
			}
		}

		/// <summary>
		/// Tries the executable under the 32-bit Program Files folder first, then under Program
		/// Files. Process.Start throws Win32Exception when the file cannot be started, and the
		/// message box appears only when both attempts fail.
		/// </summary>
		void UltraViewer_Click(object sender, EventArgs e) {
			try {
                System.Diagnostics.Process.Start("C:\\Program Files (x86)\\UltraViewer\\UltraViewer_Desktop.exe");
            }
            catch (System.ComponentModel.Win32Exception) {
            	try {
                System.Diagnostics.Process.Start("C:\\Program Files\\UltraViewer\\UltraViewer_Desktop.exe");
	            }
	            catch (System.ComponentModel.Win32Exception) {
	                MessageBox.Show(
	                    "Please download ultraviewer from: Ultraviewer.net", "UltraViewer not found",
	                    MessageBoxButtons.OK, MessageBoxIcon.Information);
	            }
            }
		}
		
		void button8_MouseEnter(object sender, EventArgs e){
			// Hover highlight. The matching MouseLeave restores the colour RGB(255,128,128).
			button8.BackColor = System.Drawing.Color.Khaki;
		}
		
		void button8_MouseLeave(object sender, EventArgs e)
		{
			button8.BackColor = Color.FromArgb(255, 128, 128);
		}
		
		void button10_MouseEnter(object sender, EventArgs e){
			button10.BackColor = System.Drawing.Color.Khaki;
		}
		
		void button10_MouseLeave(object sender, EventArgs e)
		{
			button10.BackColor = Color.FromArgb(255, 128, 128);
		}
		
		void updateinventory_MouseEnter(object sender, EventArgs e)
		{
			// Animatebutton[1] is the hover image and Animatebutton[0] the normal one. Both are
			// skipped while inventory is 1, so whatever image that mode sets stays in place.
			if(inventory != 1) {
				updateinventory.BackgroundImage = GetImage(Animatebutton[1]);
			}
		}
		
		void updateinventory_MouseLeave(object sender, EventArgs e){
			if(inventory != 1) {
				updateinventory.BackgroundImage = GetImage(Animatebutton[0]);
			}
		}
		
		void button11_MouseEnter(object sender, EventArgs e){
			button11.BackgroundImage = GetImage(Animatebutton[1]);
		}
		
		void button11_MouseLeave(object sender, EventArgs e)
		{
			button11.BackgroundImage = GetImage(Animatebutton[0]);
		}
		
		void button12_MouseEnter(object sender, EventArgs e){
			button12.BackgroundImage = GetImage(Animatebutton[1]);
		}
		
		void button12_MouseLeave(object sender, EventArgs e)
		{
			button12.BackgroundImage = GetImage(Animatebutton[0]);
		}
		
		void button13_MouseEnter(object sender, EventArgs e){
			button13.BackgroundImage = GetImage(Animatebutton[1]);
		}
		
		void button13_MouseLeave(object sender, EventArgs e)
		{
			// When configs[50] is true, leaving the button calls changeButton13Color instead of
			// restoring the normal image.
			if(!Convert.ToBoolean(configs[50])) {
				button13.BackgroundImage = GetImage(Animatebutton[0]);
			}else {
				changeButton13Color();
			}
		}
		
		void button10_MouseClick(object sender, MouseEventArgs e)
		{
			button10.Enabled = false;
			button10.Enabled = true;
		}
		
		void richTextBox3_Click(object sender, EventArgs e)
		{
			richTextBox1.Focus();
		}
		/// <summary>
		/// Handles a pack that exists but has a zero price. timer17 is stopped only when end is 1
		/// and configs[47] is true. If end is not 1, a price-only entry panel opens (type 2), the
		/// scan controls are disabled and select becomes 6. If end is 1, the scan is simply reset
		/// and a rescan prompt plays.
		/// </summary>
		void notfound() {
			if(end == 1 && Convert.ToBoolean(configs[47]) == true){
				timer17.Stop();
			}
			timer1.Stop();
			if(end != 1){
				NotFoundFlag = true;
				timer2.Start();
				playsounds("NotFound");
				Add_NewPackEntryPanel(2);
				panel2.Enabled = false;
				richTextBox1.Enabled = false;
				select = 6;
				textBox1.Text = "Pack number is found but price is 0 \nCan ADD HERE-->";
				MessageBox.Show(bar+"-"+this.pack+"\nTicket price is zero\nplease update the price below\nwhen finish, Scan the ticket again!","No Price",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}else{
				playnumber("rescan");
				ResetBarcode();
				textBox1.Text = "This barcode might not be in database";
			}
		}
		
		/// <summary>
		/// type selects the visible fields. 0 hides only the percent and rate. 1 leaves the name
		/// and description. 2 shows price only, 3 shows value only, and 4 hides name, description,
		/// value and price. Any other value shows everything. The panel is added to p_Central, and
		/// notfound2 reads it back as p_Central.Controls[1].
		/// </summary>
		void Add_NewPackEntryPanel(int type) {
			NewPackEntry usercontrol1 = new NewPackEntry();
			usercontrol1.Dock = System.Windows.Forms.DockStyle.Fill;
			usercontrol1.Click_OK += button3_Click;
			usercontrol1.Click_Cancel += button5_Click;
			usercontrol1.PackID.Text = bar;
			SetValueToListBoxes(usercontrol1.PackPrice,configs[76]);
			SetValueToListBoxes(usercontrol1.PackValue,configs[77]);
			richTextBox1.Enabled = false;
			
			p_Central.Controls.Add(usercontrol1);
			if(type == 0) {
				usercontrol1.l_percent.Visible = false;
				usercontrol1.PackRate.Visible = false;
			}else if(type == 1) {
				usercontrol1.TicketName.Focus();
				usercontrol1.l_packvalue.Visible = false;
				usercontrol1.PackValue.Visible = false;
				usercontrol1.PackPrice.Visible = false;
				usercontrol1.l_packprice.Visible = false;
				usercontrol1.l_percent.Visible = false;
				usercontrol1.PackRate.Visible = false;
			}else if(type == 2) {
				usercontrol1.PackPrice.Focus();
				usercontrol1.l_ticketname.Visible = false;
				usercontrol1.TicketName.Visible = false;
				usercontrol1.l_desc.Visible = false;
				usercontrol1.l_packvalue.Visible = false;
				usercontrol1.PackValue.Visible = false;
				usercontrol1.l_percent.Visible = false;
				usercontrol1.PackRate.Visible = false;
			}else if(type == 3) {
				usercontrol1.PackValue.Focus();
				usercontrol1.l_ticketname.Visible = false;
				usercontrol1.TicketName.Visible = false;
				usercontrol1.l_desc.Visible = false;
				usercontrol1.PackPrice.Visible = false;
				usercontrol1.l_packprice.Visible = false;
				usercontrol1.l_percent.Visible = false;
				usercontrol1.PackRate.Visible = false;
			}else if(type == 4) {
				usercontrol1.l_percent.Focus();
				usercontrol1.l_ticketname.Visible = false;
				usercontrol1.TicketName.Visible = false;
				usercontrol1.l_desc.Visible = false;
				usercontrol1.l_packvalue.Visible = false;
				usercontrol1.PackValue.Visible = false;
				usercontrol1.PackPrice.Visible = false;
				usercontrol1.l_packprice.Visible = false;
			}
		}
		
		/// <summary>
		/// Handles a pack with no data entry. The panel opens only when end is not 1 and either
		/// start is not 1 or configs[39] is true. gntcount is reset so the closing message box
		/// shows unless a catalogue pick set a nonzero TotalTickets.
		/// </summary>
		void notfound2() {
			if(end == 1 && Convert.ToBoolean(configs[47]) == true){
				timer17.Stop();
			}
			timer1.Stop();
			if(end != 1 && (start != 1 || Convert.ToBoolean(configs[39]) == true)){
				gntcount = 0;
				NotFoundFlag = true;
				timer2.Start();
				update = true;
				playsounds("NotFound");
				// For "Monthly" users, Ticketdata.GET_Data is searched first. A non-empty result
				// opens GetNewTicket, and a selected ticket prefills name, price and value in the
				// new panel.
				if(Globals.GlobalClass.usertype.Equals("Monthly")){
					string catalogueEntries = Ticketdata.GET_Data(bar,configs[41],1);
					if(catalogueEntries != null && catalogueEntries.Trim().Length > 0) {
						MessageBox.Show(bar+"-"+this.pack+"\nThis Ticket is not in the database\nplease update its name & price below\nwhen finish, Scan the ticket again!","No Data",MessageBoxButtons.OK,MessageBoxIcon.Information);
						var frmcontinue = new GetNewTicket(catalogueEntries);
						frmcontinue.ShowDialog();
						if(frmcontinue.TicketSelected == true){
							gntcount = frmcontinue.TotalTickets;
							Add_NewPackEntryPanel(0);
							// Relies on the panel just added being the second control in
							// p_Central.
							NewPackEntry NPEPanel = ((NewPackEntry)p_Central.Controls[1]);
							NPEPanel.TicketName.Text = frmcontinue.PackName;
							NPEPanel.PackPrice.Text = frmcontinue.PackPrice;
							NPEPanel.PackValue.Text = frmcontinue.PackValue;
						}else{
							Add_NewPackEntryPanel(0);
						}
						frmcontinue.Dispose();
						frmcontinue = null;
					}else{
						Add_NewPackEntryPanel(0);
					}
				}else{
					Add_NewPackEntryPanel(0);
				}
				panel2.Enabled = false;
				richTextBox1.Enabled = false;
				// select = 3 marks this entry mode, as opposed to 6 for the zero-price case in
				// notfound.
				select = 3;
				textBox1.Text = "No data entry found for this pack number \nCan ADD HERE-->";
				textBox1.Enabled = true;
				if(gntcount == 0){
					MessageBox.Show(bar+"-"+this.pack+"\nThis Ticket is not in the database\nplease update its name & price below\nwhen finish, Scan the ticket again!","No Data",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}else if(end == 1){
				ResetBarcode();
				textBox1.Text = "This barcode might not be in database";
			}else if(start == 1) {
				textBox1.Text = "Update Inventory";
				MessageBox.Show(bar+"-"+this.pack+"\nThis Ticket is not in the database\nplease update its name & price below\nwhen finish, Scan the ticket again!","No Data",MessageBoxButtons.OK,MessageBoxIcon.Information);
				ResetBarcode();
				playnumber("update");
			}
		}

		/// <summary>
		/// end is the last index to read; cmin is the distance of the entry before. The walk moves
		/// to the next entry while the distance does not grow, returns the entry before once it
		/// grows, and returns the current value once it passes end.
		/// </summary>
		int GetClosestValue(string[] strArray, int cpos, int avpos, int i ,int end, int cmin) {
			// Distance from cpos to the current entry. Tracing ["2","5","9"] with cpos 6: the
			// distances are 4, then 1, then 3. Because 3 exceeds 1, the method returns
			// strArray[1], which is 5. On equal distances it keeps walking, so a tie goes to the
			// later, larger entry. Seeding cmin with the first entry's distance keeps i-1 from
			// reaching -1.
			int pos = cpos - avpos;
			if(pos>0){
				if(pos <= cmin) {
					int index = i+1;
					if(index<=end){
						i= index;
						return GetClosestValue(strArray, cpos, Convert.ToInt32(strArray[i]), i, end, pos);
					}
					return avpos;
				}
				return Convert.ToInt32(strArray[i-1]);
			}else{
				int invfix = avpos - cpos;
				if(invfix <= cmin) {
					int index = i+1;
					if(index<=end){
						i= index;
						return GetClosestValue(strArray, cpos, Convert.ToInt32(strArray[i]), i, end, invfix);
					}
					return avpos;
				}
				return Convert.ToInt32(strArray[i-1]);
			}
		}

		void autofixboxnumbers (string barcode, string fullbar, int scanposition){
			// Box numbers recorded for this pack's activations come back as one ':'-separated
			// string. Without a ':' nothing is changed.
			boxhistory = TicketTracker.Get_BoxHistory("Activated",bar,this.pack);
			if(boxhistory.Contains(":") == true){
				string[] HistoryArray = boxhistory.Split(':');
				for(int i = 0; i < HistoryArray.Length; i++) {
					// Empty segments become "0" so the numeric sort and the conversions below do
					// not throw.
					if(HistoryArray[i].Length == 0) {
						HistoryArray[i] = "0";
					}
				}
				if(HistoryArray.Length>0){
					Array.Sort(HistoryArray, (a, b) => Convert.ToInt32(a).CompareTo(Convert.ToInt32(b)));
					// The absolute distance to the smallest entry seeds cmin for GetClosestValue.
					int min = Convert.ToInt32(HistoryArray[0]) - scanposition;
					if(min < 0) { min = -min;}
					currentbox = GetClosestValue(HistoryArray,scanposition, Convert.ToInt32(HistoryArray[0]), 0, HistoryArray.Length-1, min);
					// The nearest recorded box is saved only if Ticket2 does not already have it
					// set and it is within configs[17]. When it is already set, the scanned
					// position itself is tried under the same limit.
					if(!BoxClass.isboxset(Ticket2, Convert.ToInt32(currentbox))) {
						if(currentbox <= Convert.ToInt32(configs[17])) {
							BoxClass.saveboxnumber(currentbox.ToString(),fullbar);
							// currentbox is read back from the stored box list rather than kept
							// as it is.
							currentbox = BoxClass.getbox(bar+this.pack);
						}
					}else if(!BoxClass.isboxset(Ticket2, Convert.ToInt32(scanposition))  && scanposition <= Convert.ToInt32(configs[17])) {
						BoxClass.saveboxnumber(scanposition.ToString(), fullbar);
						currentbox = BoxClass.getbox(bar+this.pack);
					}
				}
			}
			// boxhistory is cleared so the next call starts fresh.
			boxhistory = null;
		}

		void SetBoxGraphicLeftValue() {
			// With configs[43] false the box graphic is animated by timer14. left is (4 -
			// currentbox) * 100, so box 2 gives 200 and box 6 gives -200. When holdlastbox equals
			// lastbox, left is set to lastbox instead. With configs[43] true the box panel is only
			// redrawn.
			if(!Convert.ToBoolean(configs[43])){
				gcount = 0;
				animationrun = false;
				if(holdlastbox != lastbox){
					left = (4 - currentbox) * 100;
				}else{
					left = lastbox;
				}
				timer14.Start();
			}else{
				showbox.Invalidate();
			}
		}

		void SetToBox(int mode) {
			// Does nothing unless configs[23] is true. A pack not yet in BoxClass's list gets a
			// box dialog limited to 1 through configs[17]. A pack that already has a box reuses
			// the stored number.
			if(Convert.ToBoolean(configs[23]) == true){
				if(!BoxClass.getboxnumber().Contains(bar+this.pack)){
					playsounds("BoxNumber");
					box.l_Ticketname.Text = "$"+Lotto_Data.getdata(bar,"","",2,0)+" "+Lotto_Data.getdata(bar,"","",1,0);
					box.BOX.Text = "";
					box.minBox = 1;
					box.maxBox = Convert.ToInt32(configs[17]);
					box.BOX.Focus();
					box.button2.BackColor = System.Drawing.Color.LightBlue;
					box.button2.Text = "Not In Box";
					// OK saves the box, colours it and logs it. Cancelling with mode 1 falls
					// through to the machine question with mode 2.
					if(box.ShowDialog() == DialogResult.OK){
						BoxClass.saveboxnumber(box.BOX.Text, bar+this.pack);
						int setnumber = Convert.ToInt32(box.BOX.Text);
						currentbox = setnumber;
						BoxClass.setBoxColor(setnumber);
						saveTicketstats("Box Number set to "+box.BOX.Text, pos, bar, this.pack);
					}else if (mode == 1){
						AskForVMachine(2);
					}
					SetBoxGraphicLeftValue();
				} else {
					int currentnumber = BoxClass.getbox(bar+this.pack);
					currentbox = currentnumber;
					BoxClass.setBoxColor(currentnumber);
					SetBoxGraphicLeftValue();
				}
			}
		}

		void AskForVMachine(int mode) {
			// Does nothing unless configs[42] is true. mode only picks the wording.
			if(Convert.ToBoolean(configs[42]) == true){
				var vendingDialog = new VendingMachine();
				if(mode == 1) {
					vendingDialog.l_Message.Text = "Activate to a box click 'YES'\nclick 'NO' for Vending Machine";
				}else if(mode == 2) {
					vendingDialog.l_Message.Text = "To sellout complete pack click 'YES'\nclick 'NO' for Vending Machine";
				}
				// Answering No appends trak to Machine.txt. Ticket4 is cleared, filled from the
				// file, extended by one entry, written back and cleared again, so it holds nothing
				// after this.
				if (vendingDialog.ShowDialog() == DialogResult.No){
					Ticket4.erase(Ticket4.begin(), Ticket4.end());
					Ticket4.assign(lotto_fuc.retrieve(FilePath.Get("Machine.txt")));
					Ticket4.insert(Ticket4.end(), trak);
					lotto_fuc.storeticket(Ticket4,FilePath.Get("Machine.txt"));
					Ticket4.erase(Ticket4.begin(), Ticket4.end());
					saveTicketstats("Machine",pos,trak.barcode,trak.packnumber);
				}
				vendingDialog.Dispose();
				vendingDialog = null;
			}
		}

		void saveTicketstats(string message, string position, string barcode, string packnumber) {
			// The pack's box number is logged only when configs[23] is true; otherwise 0 is
			// passed.
			if(Convert.ToBoolean(configs[23]) == true){
				lotto_fuc.savestats(barcode,packnumber,_user,message,position,BoxClass.getbox(barcode+packnumber));
			} else {
				lotto_fuc.savestats(barcode,packnumber,_user,message,position,0);
			}
	    }

		void AskForBox() {
			// With boxes enabled the pack is boxed first and its shift control is keyed by
			// currentbox. Without boxes, the machine question comes first and the control is keyed
			// by the last index in p_shiftview.
			if(Convert.ToBoolean(configs[23]) == true){
				SetToBox(1);
				if(richTextBox2.Visible == true){
					ShowShiftControls();
				}else{
					AddShiftControls(trak, currentbox, 0);
				}
			}else{
				AskForVMachine(1);
				if(richTextBox2.Visible == true){
					ShowShiftControls();
				}else{
					AddShiftControls(trak, p_shiftview.Controls.Count-1, 0);
				}
			}
		}

		void ShowBadPosMessage() {
			int currentpos = GetCurrentTicketPos(trak.barcode, trak.packnumber);
			// Only when Get_DirectPos returns true is the first Box control with a matching
			// barcode and pack marked. The break stops the search after that one match.
			if(lotto_fuc.Get_DirectPos(trak.barcode,trak.packnumber,currentpos.ToString(), setLastScannedPosfile())) {
				int ri = 0;
				while(ri < p_shiftview.Controls.Count) {
					if(p_shiftview.Controls[ri].Name.Equals("Box")) {
						if(((Box)p_shiftview.Controls[ri]).l_id.Text.Equals(trak.barcode)) {
							if(((Box)p_shiftview.Controls[ri]).l_pack.Text.Equals(trak.packnumber)) {
								((Box)p_shiftview.Controls[ri]).l_stats.Text = "Diff Start Pos!";
								((Box)p_shiftview.Controls[ri]).Autopos.Visible = true;
								((Box)p_shiftview.Controls[ri]).l_stats.ForeColor = System.Drawing.Color.DarkGoldenrod;
								break;
							}
						}
					}
					ri++;
				}
			}
		}

		/// <summary>
		/// Returns the position of the first Ticket entry matching both barcode and pack, or 0 when
		/// none matches.
		/// </summary>
		int GetCurrentTicketPos(string bar, string pack) {
			int pos = 0;
			for(int i = 0;i<Ticket.Count;i++) {
				if(Ticket[i].barcode.Equals(bar)){
					if(Ticket[i].packnumber.Equals(pack)){
						pos = Ticket[i].position;
						break;
					}
				}
			}
			return pos;
		}

		void PerformMod6(string newPos) {
			try {
				// An empty entry falls back to the current pos.
				if(newPos.Length == 0) {
					newPos = pos;
				}
				// A non-numeric entry throws FormatException here, before anything is changed. The
				// empty catch then leaves every field and the message untouched.
				if(lotto_fuc.iscorrectpos(bar, Convert.ToInt32(newPos), Convert.ToInt32(configs[40])) == true) {
					// On success the ticket list and start.txt are rewritten and the shift view is
					// updated. pos, pack and val are then cleared and select returns to 0.
					Ticket = new cliext.TicketCollection(lotto_fuc.modTicket(Ticket,bar+this.pack,Convert.ToInt32(newPos)));
					lotto_fuc.storeticket(Ticket,FilePath.Get("start.txt"));
					ChangeOneShiftControl(bar,this.pack,newPos);
					pos = "";
					this.pack = "";
					newPos = "";
					val = "";
					select = 0;
					textBox1.Text = "TICKET CHANGED";
				}else{
					textBox1.Text = "Bad Position Entry";
				}
			}catch (System.FormatException) {}
		}

		
		void updatetoinventory(ticket trak,  [MarshalAs(UnmanagedType.U1)] bool check)
		{
			// A pack found among sold tickets goes to missedticketfixtrigger instead, unless
			// missed is 1.
			if(lotto_fuc.direct_SoldTicket_search(bar, this.pack) && missed != 1) {
				missedticketfixtrigger();
			}else{
				try {
					Ticket6.erase(Ticket6.begin(),Ticket6.end());
					// check false means a newly added pack. Ticket5 acts as a one-item list to
					// pass it to lotto_Inventory.packs, and the pack is also taken out of
					// removed.txt.
					if(!check){
						Invent.insert(Invent.end(),trak);
						Ticket5.insert(Ticket5.end(),trak);
						lotto_Inventory.packs(lotto_fuc.convert(Ticket5),1);
						lotto_fuc.removeticket(trak.barcode+trak.packnumber, FilePath.Get("removed.txt"));
						Ticket5.erase(Ticket5.begin(),Ticket5.end());
						count++;
					}
					// count is never allowed below 0.
					if(count < 0) {
						count = 0;
					}
					if(!check && !Mod10Pending) {
						
						l_count.Text = count+"";
						textBox1.Text = "Scanning...Updating Inventory"+"\n packs scanned so far = "+count+"\tLast Scan: $"+val+" "+LastEntry;
         				// When richTextBox2 already shows the separator line, only the header is
         				// replaced and the new pack is put in front of the text after the first
         				// '_'. With no '_', Split gives one part, index 1 throws, and the catch
         				// rebuilds the list from Invent, newest first.
         				if(richTextBox2.Text.Contains("-------------------------------------------------------------") && !richTextBox2.Text.Contains("not found")) {
							try {
								char[] fixch = { '_' };
								richTextBox2.Text = "\t\t"+trak.barcode+"-"+trak.packnumber+"\t\t\t$"+Lotto_Data.getdata(trak.barcode,"","",2,0)+" "+Lotto_Data.getdata(trak.barcode,"","",1,0)+"\t\tCount = "+lotto_Inventory.getpacknumber(trak.barcode)+"\n\n-------------------------------------------------------------\n_"+  trak.barcode +"-"+ trak.packnumber +"\t\t\t" + "$"+Lotto_Data.getdata(trak.barcode,"","",2,0)+" "+Lotto_Data.getdata(trak.barcode,"","",1,0) +"\n"+ richTextBox2.Text.Split(fixch)[1];
	                        }catch(Exception) {
	                        	richTextBox2.Text = "";
								richTextBox2.Text ="\t\t"+trak.barcode+"-"+trak.packnumber+"\t\t\t$"+Lotto_Data.getdata(trak.barcode,"","",2,0)+" "+Lotto_Data.getdata(trak.barcode,"","",1,0)+"\t\tCount = "+lotto_Inventory.getpacknumber(trak.barcode)+"\n";
								richTextBox2.Text = richTextBox2.Text +"\n-------------------------------------------------------------\n_";
								if(Invent.Count >0) {
									for(int collective = Invent.Count-1; collective >-1; collective--) {
										richTextBox2.Text +=""+Invent[collective].barcode+"-"+Invent[collective].packnumber+"\t\t\t" + "$"+Lotto_Data.getdata(Invent[collective].barcode,"","",2,0)+" "+Lotto_Data.getdata(Invent[collective].barcode,"","",1,0)+"\n";
									}
								}
	                        }
	                    }else{
	                    	richTextBox2.Text = "";
							richTextBox2.Text ="\t\t"+trak.barcode+"-"+trak.packnumber+"\t\t\t$"+Lotto_Data.getdata(trak.barcode,"","",2,0)+" "+Lotto_Data.getdata(trak.barcode,"","",1,0)+"\t\tCount = "+lotto_Inventory.getpacknumber(trak.barcode)+"\n";
							richTextBox2.Text = richTextBox2.Text +"\n-------------------------------------------------------------\n_";
							if(Invent.Count >0) {
								for(int collective = Invent.Count-1; collective >-1; collective--) {
									richTextBox2.Text +=""+Invent[collective].barcode+"-"+Invent[collective].packnumber+"\t\t\t" + "$"+Lotto_Data.getdata(Invent[collective].barcode,"","",2,0)+" "+Lotto_Data.getdata(Invent[collective].barcode,"","",1,0)+"\n";
								}
							}
	                    }
					}
					if(missed != 1) {
						need = true;
						int messagepos = trak.position;
						if(!check){saveTicketstats("Enter Inventory",messagepos.ToString(),trak.barcode,trak.packnumber);}
						// Finishes a pending position change: inventory mode ends, a start or end
						// flag of 2 goes back to 1, and the scan box is refilled. Pos is padded to
						// three digits and followed by ten zeros, so pos "12" gives bar + pack +
						// "012" + "0000000000".
						if(Mod10Pending == true){
							Mod10Pending = false;
							inventory = 0;
							if(end == 2) {
								end = 1;
							}else if(start == 2) {
								start = 1;
							}
							if(pos.Length<3) {
								richTextBox1.Text = bar+this.pack+"0"+pos+"0000000000";
							}else{
								richTextBox1.Text = bar+this.pack+pos+"0000000000";
							}
						}
						pos = "";
						this.pack = "";
					}
				}catch (System.Exception){}
				// Runs after the try block even when an exception was swallowed, so the inactive
				// count is always refreshed on this path.
				button12.Text = "Inactive\n"+lotto_fuc.getinactivecount(true);
			}
		}
	}
}
