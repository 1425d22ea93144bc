/*
 * Copies the settings panel's controls into the positional string list config, one fixed index per
 * setting, then saves that list line by line to config.txt and copies it to Temp_config.txt.
 * Checkboxes are stored as "True"/"False", text and numeric boxes as their Text, times as HHmm
 * strings and colors as ARGB integers. Each index has its own try block: when writing a slot
 * throws, a default for that setting is inserted at position _Mysize instead, so a short list is
 * extended in index order. The file write and the copy are each wrapped by SetConfigLock and a
 * reset of ConfigLock to 0. The key-press handlers limit numeric text boxes to digit input.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GUI
{
	public partial class SystemConfigPanel : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The blocks must stay in ascending index order, because the fallback inserts at _Mysize.
		/// With a list of 40 entries, writing config[40] throws and the default lands at position
		/// 40. The list then has 41 entries, so config[41] throws in turn and its default lands at
		/// 41, and so on to the end.
		/// </summary>
		public void StoreConfigs()
		{
			// One bool is reused for every checkbox read. Each block turns it into text with
			// bool.ToString, which gives "True" or "False".
			bool test;
			// Each setting has its own try, so a failure at one index does not skip the others. On
			// the fallback path the control's current value is not saved on this pass; the default
			// shown in the catch is stored in its place.
			try
			{
				test = online.Checked;
				this.config[0] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				// Places one copy of the default at position _Mysize. For index 0 this lines up
				// only when the list is empty at that moment.
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = pricesort.Checked;
				this.config[1] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = scanorder.Checked;
				this.config[2] = test.ToString();
			}
			catch (Exception e)
			{
				// Unlike most checkbox slots, the default here is "True". The same holds for
				// indices 16, 37, 61 and 73.
				String test2 = "True";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = profit.Checked;
				this.config[3] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = currentcash.Checked;
				this.config[4] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = storename.Checked;
				this.config[5] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				// Name, address and city/zip are stored upper-cased, so "main st" becomes "MAIN
				// ST". The default for each of these three is an empty string.
				this.config[6] = LName.Text.ToUpper();
			}
			catch (Exception e)
			{
				String test2 = "";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				this.config[7] = Address.Text.ToUpper();
			}
			catch (Exception e)
			{
				String test2 = "";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				this.config[8] = City_zip.Text.ToUpper();
			}
			catch (Exception e)
			{
				String test2 = "";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				// Stored as the control's raw Text without parsing, so whatever the box displays
				// (for example "22") is what gets saved.
				this.config[9] = scannerspeed.Text;
			}
			catch (Exception e)
			{
				String test2 = "22";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = DayOneBox.Checked;
				this.config[10] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = DayTwoBox.Checked;
				this.config[11] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = DayThreeBox.Checked;
				this.config[12] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = midnight.Checked;
				this.config[13] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				this.config[14] = packsize.Text;
			}
			catch (Exception e)
			{
				String test2 = "6";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = packid3_4.Checked;
				this.config[15] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = packid3.Checked;
				this.config[16] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "True";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[17] = slotcount.Text;
			}
			catch (Exception e)
			{
				String test2 = "30";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.Email.Checked;
				this.config[18] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[19] = Emailaddress.Text;
			}
			catch (Exception e)
			{
				String test2 = "Email Address";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = hpos.Checked;
				this.config[20] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = autoprint.Checked;
				this.config[21] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = cb_share_database.Checked;
				this.config[22] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = boxsort.Checked;
				this.config[23] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = Dayprint.Checked;
				this.config[24] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = EveryShift.Checked;
				this.config[25] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = startclosing.Checked;
				this.config[26] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = Doublescan.Checked;
				this.config[27] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = diswis.Checked;
				this.config[28] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = displaysize.Checked;
				this.config[29] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = Email2.Checked;
				this.config[30] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[31] = Emailaddress2.Text;
			}
			catch (Exception e)
			{
				String test2 = "Email Address";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = savest.Checked;
				this.config[32] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = savert.Checked;
				this.config[33] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[34] = showst.Text;
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				this.config[35] = showrt.Text;
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = audio.Checked;
				this.config[36] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = speech.Checked;
				this.config[37] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "True";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = packid4.Checked;
				this.config[38] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = Auto_inventory.Checked;
				this.config[39] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				Decimal test2;
				test2 = StartingPosition.Value;
				this.config[40] = test2.ToString();
			}
			catch (Exception e)
			{
				// The fallback for index 40 reads StartingPosition.Value again, so the padding
				// value is the control's current value rather than a fixed default.
				Decimal test2;
				test2 = StartingPosition.Value;
				String test3 = test2.ToString();
				this.config.insert_n(this.config._Mysize, 1, test3);
			}

			try
			{
				this.config[41] = state.Text;
			}
			catch (Exception e)
			{
				String test2 = "";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = cb_Vending.Checked;
				this.config[42] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = cb_boxanimation.Checked;
				this.config[43] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				// Index 44 is not taken from any control here. The existing entry is kept and only
				// read through Convert.ToBoolean; when that read throws, "False" is inserted at
				// _Mysize.
				Convert.ToBoolean(this.config[44]);
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[45] = this.txt_username.Text;
			}
			catch (Exception e)
			{
				String test2 = "";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				// txt_password is stored exactly as typed, unlike index 84, which passes its box
				// through encoder first.
				this.config[46] = this.txt_password.Text;
			}
			catch (Exception e)
			{
				String test2 = "";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = cb_scannerqueue.Checked;
				this.config[47] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				Decimal test2 = this.barcodesize.Value;
				this.config[48] = test2.ToString();
			}
			catch (Exception e)
			{
				String test3 = "22";
				this.config.insert_n(this.config._Mysize, 1, test3);
			}

			try
			{
				test = this.packid5.Checked;
				this.config[49] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.activelimit.Checked;
				this.config[50] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[51] = this.dailylimit.Text;
			}
			catch (Exception e)
			{
				String test2 = "1";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[52] = this.weeklylimit.Text;
			}
			catch (Exception e)
			{
				String test2 = "1";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[53] = this.days1.Text;
			}
			catch (Exception e)
			{
				String test2 = "7";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[54] = this.days2.Text;
			}
			catch (Exception e)
			{
				String test2 = "12";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[55] = this.days3.Text;
			}
			catch (Exception e)
			{
				String test2 = "21";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				// ToArgb packs alpha, red, green and blue into one int. A fully opaque color has
				// alpha 255, which sets the sign bit, so the stored text is usually a negative
				// number. The fallback stores a named color's ARGB value the same way.
				int test2 = this.color1.BackColor.ToArgb();
				this.config[56] = test2.ToString();
			}
			catch (Exception e)
			{
				Color col11 = Color.LightYellow;
				int test2 = col11.ToArgb();
				String test3 = test2.ToString();
				this.config.insert_n(this.config._Mysize, 1, test3);
			}

			try
			{
				int test2 = this.color2.BackColor.ToArgb();
				this.config[57] = test2.ToString();
			}
			catch (Exception e)
			{
				Color col11 = Color.GreenYellow;
				int test2 = col11.ToArgb();
				String test3 = test2.ToString();
				this.config.insert_n(this.config._Mysize, 1, test3);
			}

			try
			{
				int test2 = this.color3.BackColor.ToArgb();
				this.config[58] = test2.ToString();
			}
			catch (Exception e)
			{
				Color col11 = Color.Yellow;
				int test2 = col11.ToArgb();
				String test3 = test2.ToString();
				this.config.insert_n(this.config._Mysize, 1, test3);
			}

			try
			{
				test = this.Autobox.Checked;
				this.config[59] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.autoendshift.Checked;
				this.config[60] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.autoreport.Checked;
				this.config[61] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "True";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.reminder.Checked;
				this.config[62] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				// Times are stored in 24-hour "HHmm" form, so 9:05 PM becomes "2105". The fallback
				// strings in this block and at index 67 use a different form ("11:59PM",
				// "9:00PM").
				String test2 = this.remindertime2.Value.ToString("HHmm");
				this.config[63] = test2;
			}
			catch (Exception e)
			{
				String test2 = "11:59PM";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_valuesales.Checked;
				this.config[64] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = this.cb_notprint.Checked;
				this.config[65] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_boxaudio.Checked;
				this.config[66] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				String test2 = this.remindertime.Value.ToString("HHmm");
				this.config[67] = test2;
			}
			catch (Exception e)
			{
				String test2 = "9:00PM";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[68] = this.nud_runreport.Text;
			}
			catch (Exception e)
			{
				String test2 = "15";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				this.config[69] = this.nud_scan1.Text;
			}
			catch (Exception e)
			{
				String test2 = "3";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				this.config[70] = this.nud_scan2.Text;
			}
			catch (Exception e)
			{
				String test2 = "5";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_contimer.Checked;
				this.config[71] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_manualconfirm.Checked;
				this.config[72] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_autonewshift.Checked;
				this.config[73] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "True";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				Decimal test2 = this.barcodesize2.Value;
				this.config[74] = test2.ToString();
			}
			catch (Exception e)
			{
				String test3 = "22";
				this.config.insert_n(this.config._Mysize, 1, test3);
			}

			try
			{
				test = this.packid2_3.Checked;
				this.config[75] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			//PACK PRICING
			String packprices = "";
			try
			{
				// Each non-empty item is followed by a colon, so items "1", "" and "5" give
				// "1:5:". The fallback stores a colon-separated list with no trailing colon and
				// also sets Globals.GlobalClass.Set_TicketType to false.
				for (int xw = 0; xw < this.lb_PackPrices.Items.Count; xw++)
				{
					if (this.lb_PackPrices.Items[xw].ToString().Length > 0)
						packprices = packprices + this.lb_PackPrices.Items[xw].ToString() + ":";
				}
				this.config[76] = packprices;
			}
			catch (Exception e)
			{
				String test2 = "1:2:3:5:10:15:20";
				this.config.insert_n(this.config._Mysize, 1, test2);
				Globals.GlobalClass.Set_TicketType = false;
			}
			//PACK VALUES
			packprices = "";
			try
			{
				// Unlike the price list, empty value items are kept, so items "300" and "" give
				// "300::".
				for (int xw = 0; xw < this.lb_PackValues.Items.Count; xw++)
					packprices = packprices + this.lb_PackValues.Items[xw].ToString() + ":";

				this.config[77] = packprices;
			}
			catch (Exception e)
			{
				String test2 = "300";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_cashdrops.Checked;
				this.config[78] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_vendorExpense.Checked;
				this.config[79] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_fuelReading.Checked;
				this.config[80] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_fueldelivery.Checked;
				this.config[81] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_overallpossales.Checked;
				this.config[82] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_overshort.Checked;
				this.config[83] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				// Index 84 holds txt_password1 after it passes through
				// Processdata.processdata.encoder; whatever string encoder returns is what gets
				// written.
				this.config[84] = Processdata.processdata.encoder(this.txt_password1.Text);
			}
			catch (Exception e)
			{
				String test2 = "0";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				// An empty rate box is refilled with "0.05" before saving, so the panel shows the
				// same value that goes into index 85.
				if (this.txt_TicketRate.Text.Length == 0)
					this.txt_TicketRate.Text = "0.05";
				this.config[85] = this.txt_TicketRate.Text;
			}
			catch (Exception e)
			{
				String test2 = "0.05";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			try
			{
				test = this.cb_checkonline.Checked;
				this.config[86] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			// SMTP ADDRESS
			try
			{
				this.config[87] = this.txt_smtp.Text;
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			// Online Reset Timer
			try
			{
				// The reset time is stored as HHmm. The fallback uses the current clock instead,
				// so a run at 14:30 inserts "1430".
				DateTime test3 = this.dtp_onlinereset.Value;
				this.config[88] = test3.ToString("HHmm");
			}
			catch (Exception e)
			{
				DateTime test3 = DateTime.Now;
				String test4 = test3.ToString("HHmm");
				this.config.insert_n(this.config._Mysize, 1, test4);
			}

			//REGULAR PERCENTAGE
			try
			{
				// An empty box stores "0.50" rather than an empty string. Both branches write
				// index 89 directly, so a list that is too short still drops to the catch and gets
				// "0.50" there.
				if (this.txt_regPer.Text.Length > 0)
					this.config[89] = this.txt_regPer.Text;
				else
					this.config[89] = "0.50";
			}
			catch (Exception e)
			{
				String test2 = "0.50";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			//PREPAID PERCENTAGE
			try
			{
				// Same rule as index 89: an empty prepaid box stores "0.50".
				if (this.txt_prePer.Text.Length > 0)
					this.config[90] = this.txt_prePer.Text;
				else
					this.config[90] = "0.50";
			}
			catch (Exception e)
			{
				String test2 = "0.50";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}
			try
			{
				test = this.ch_shareTicdata.Checked;
				this.config[91] = test.ToString();
			}
			catch (Exception e)
			{
				String test2 = "False";
				this.config.insert_n(this.config._Mysize, 1, test2);
			}

			// The lock is taken before the file is opened, and ConfigLock goes back to 0 only
			// after Close, so the lock covers the whole rewrite.
			Processdata.processdata.SetConfigLock();

			// FileMode.Create truncates an existing config.txt, so the file ends up holding only
			// the lines written below.
			System.IO.StreamWriter Writer1 = new System.IO.StreamWriter(new System.IO.FileStream(FilePath.Get("config.txt"), System.IO.FileMode.Create, System.IO.FileAccess.Write));
			// Writes one line per entry and stops at the list's size or after index 92, whichever
			// comes first. A list of 92 entries writes 92 lines; any longer list writes 93.
			for (int i = 0; i < this.config._Mysize && i <= 92; i++)
				Writer1.WriteLine(this.config[i]);

			Writer1.Close();
			Processdata.processdata.ConfigLock = 0;

			Processdata.processdata.SetConfigLock();
			// The copy runs under a second lock, taken after the first is released. The true
			// argument replaces any existing Temp_config.txt.
			System.IO.File.Copy(FilePath.Get("config.txt"), FilePath.Get("Temp_config.txt"), true);
			Processdata.processdata.ConfigLock = 0;
		}

		/// <summary>
		/// The Load handler is empty; the panel's values are read only when StoreConfigs runs.
		/// </summary>
		private void SystemConfigPanel_Load(Object sender, System.EventArgs e)
		{
		}

		private void txt_TicketRate_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Accepts digits, '.' and backspace (character code 8). Any other key is dropped by
			// setting Handled.
			if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 8)
				e.Handled = true;
			// A second decimal point is rejected: with "0.0" already in the box, a '.' keypress is
			// marked handled and never reaches the text.
			if (txt_TicketRate.Text.Contains(".") && e.KeyChar == '.')
				e.Handled = true;
		}

		private void NoDec_KeyPress(Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Same filter without the decimal point, for boxes that take only whole numbers.
			if (!Char.IsNumber(e.KeyChar) && e.KeyChar != 8)
				e.Handled = true;
		}

		/// <summary>
		/// Empty handler; the box's state has no effect until StoreConfigs saves it at index 81.
		/// </summary>
		private void cb_fueldelivery_CheckedChanged(Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Empty handler; this checkbox is saved only by StoreConfigs, at index 79.
		/// </summary>
		private void cb_vendorExpense_CheckedChanged(Object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Empty handler; this checkbox is saved only by StoreConfigs, at index 83.
		/// </summary>
		private void cb_overshort_CheckedChanged(Object sender, System.EventArgs e)
		{
		}
	}
}
