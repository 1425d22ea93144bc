/*
 * Reads config.txt line by line into a ConfigStore and copies each line, by its fixed position,
 * into this panel's check boxes, text boxes, number pickers, color swatches and pack list boxes.
 * If the stored lines can't all be applied and fewer than 25 were read, or the file is empty, it
 * copies Temp_config.txt over config.txt and calls itself again to load the restored file. After a
 * failed apply it pads the store with "0" up to 92 entries. It then reads password.txt through the
 * decoder into pass, calls showpass, and takes the entry after "master" as the password.
 * ConfigLock and FileLock are set before each file access and cleared by assigning 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;


namespace GUI
{
    public partial class SystemConfigPanel : UserControl
    {
        #region Form Events
        /// <summary>
        /// read the configuration from config.txt
        /// </summary>
        public void LoadConfigs()
        {
            // Only used as the value savest.Checked is compared with, so showst ends up enabled
            // exactly when savest is checked.
            bool reset = true;
            // A fresh store on every call, so a reload after a restore starts from an empty list
            // rather than appending to the old lines.
            config = new cliext.ConfigStore();
            Processdata.processdata.SetConfigLock();
            // OpenOrCreate makes a missing config.txt an empty file, so Peek returns -1 and
            // control reaches the restore branch below instead of throwing.
            ConfigReader = new StreamReader(new FileStream(FilePath.Get("config.txt"), FileMode.OpenOrCreate, FileAccess.Read));
            if (ConfigReader.Peek() != -1)
            {
                do
                {
                    // Inserting at index _Mysize appends, so entry i of the store is line i of the
                    // file, counted from zero.
                    config.insert_n(config._Mysize, 1, ConfigReader.ReadLine());
                } while (ConfigReader.Peek() != -1);
            }
            ConfigReader.Close();
            Processdata.processdata.ConfigLock = 0;
            if (config._Mysize > 0)
            {
                // A missing index or unparsable number throws into the catch below; controls set
                // before the failing line keep their new values and the rest keep whatever they
                // held.
                try
                {
                    // A check box is ticked only when the line is exactly "True" (case-sensitive),
                    // so "true" or "1" leave it unticked.
                    online.Checked = (config[0].Equals("True"));
                    pricesort.Checked = (config[1].Equals("True"));
                    scanorder.Checked = (config[2].Equals("True"));
                    profit.Checked = (config[3].Equals("True"));
                    currentcash.Checked = (config[4].Equals("True"));
                    storename.Checked = (config[5].Equals("True"));
                    LName.Text = config[6];
                    Address.Text = config[7];
                    City_zip.Text = config[8];
                    scannerspeed.Text = config[9];
                    DayOneBox.Checked = (config[10].Equals("True"));
                    DayTwoBox.Checked = (config[11].Equals("True"));
                    DayThreeBox.Checked = (config[12].Equals("True"));
                    midnight.Checked = (config[13].Equals("True"));
                    packsize.Text = config[14];
                    packid3_4.Checked = (config[15].Equals("True"));
                    packid3.Checked = (config[16].Equals("True"));

                    slotcount.Text = config[17];
                    Email.Checked = (config[18].Equals("True"));
                    Emailaddress.Text = config[19];
                    hpos.Checked = (config[20].Equals("True"));
                    autoprint.Checked = (config[21].Equals("True"));
                    cb_share_database.Checked = (config[22].Equals("True"));
                    boxsort.Checked = (config[23].Equals("True"));
                    Dayprint.Checked = (config[24].Equals("True"));
                    EveryShift.Checked = (config[25].Equals("True"));
                    startclosing.Checked = (config[26].Equals("True"));
                    Doublescan.Checked = (config[27].Equals("True"));
                    diswis.Checked = (config[28].Equals("True"));
                    displaysize.Checked = (config[29].Equals("True"));
                    Email2.Checked = (config[30].Equals("True"));
                    Emailaddress2.Text = config[31];
                    // Indexes 34 and 35 are read before 32 and 33; only the index decides which
                    // control gets which line.
                    showst.Text = config[34];
                    showrt.Text = config[35];
                    savest.Checked = (config[32].Equals("True"));
                    if (savest.Checked == reset)
                    {
                        showst.Enabled = true;
                    }
                    else
                    {
                        showst.Enabled = false;
                    }
                    savert.Checked = (config[33].Equals("True"));
                    audio.Checked = (config[36].Equals("True"));
                    speech.Checked = (config[37].Equals("True"));
                    packid4.Checked = (config[38].Equals("True"));
                    // Always cleared whatever the file holds; indexes 39 and 44 are not read
                    // anywhere in this method.
                    Auto_inventory.Checked = false;
                    // Convert.ToInt32 throws on non-numeric text, and a NumericUpDown throws when
                    // given a value outside its Minimum–Maximum; both end the load in the outer
                    // catch.
                    int iStartingPosition = Convert.ToInt32(config[40]);
                    StartingPosition.Value = iStartingPosition;
                    state.Text = config[41];

                    cb_Vending.Checked = (config[42].Equals("True"));
                    cb_boxanimation.Checked = (config[43].Equals("True"));
                    txt_username.Text = config[45];
                    txt_password.Text = config[46];
                    cb_scannerqueue.Checked = (config[47].Equals("True"));
                    int ibarcodesize = Convert.ToInt32(config[48]);
                    barcodesize.Value = ibarcodesize;
                    packid5.Checked = (config[49].Equals("True"));
                    activelimit.Checked = (config[50].Equals("True"));
                    dailylimit.Text = config[51];
                    weeklylimit.Text = config[52];
                    days1.Text = config[53];
                    days2.Text = config[54];
                    days3.Text = config[55];
                    // Colors are stored as the signed 32-bit ARGB integer, e.g. -16777216 gives
                    // opaque black (0xFF000000).
                    Color tmpcolor = Color.FromArgb(Convert.ToInt32(config[56]));
                    color1.BackColor = tmpcolor;
                    tmpcolor = Color.FromArgb(Convert.ToInt32(config[57]));
                    color2.BackColor = tmpcolor;
                    tmpcolor = Color.FromArgb(Convert.ToInt32(config[58]));
                    color3.BackColor = tmpcolor;

                    Autobox.Checked = (config[59].Equals("True"));
                    autoendshift.Checked = (config[60].Equals("True"));
                    autoreport.Checked = (config[61].Equals("True"));
                    reminder.Checked = (config[62].Equals("True"));
                    // This inner try lets a bad reminder time leave remindertime2 unchanged while
                    // the load continues.
                    try
                    {

                        // The stored text goes through GetMillTime before Convert.ToDateTime
                        // parses it.
                        DateTime datetime2 = Convert.ToDateTime(GetMillTime(config[63]));
                        remindertime2.Value = datetime2;
                    }
                    catch (Exception)
                    {
                    }
                    cb_valuesales.Checked = (config[64].Equals("True"));
                    cb_notprint.Checked = (config[65].Equals("True"));
                    cb_boxaudio.Checked = (config[66].Equals("True"));
                    try
                    {
                        DateTime datetime = Convert.ToDateTime(GetMillTime(config[67]));
                        remindertime.Value = datetime;
                    }
                    catch (Exception)
                    {
                    }
                    nud_runreport.Text = config[68];
                    nud_scan1.Text = config[69];
                    nud_scan2.Text = config[70];
                    cb_contimer.Checked = (config[71].Equals("True"));
                    cb_manualconfirm.Checked = (config[72].Equals("True"));
                    cb_autonewshift.Checked = (config[73].Equals("True"));
                    int ibarcodesize2 = Convert.ToInt32(config[74]);
                    barcodesize2.Value = ibarcodesize2;
                    packid2_3.Checked = (config[75].Equals("True"));
                    // Pack prices are stored on one line joined by ':'; ":1:2:5" splits into "",
                    // "1", "2", "5", the blank first item becomes "0", and every "0" is then
                    // removed, leaving 1, 2, 5.
                    lb_PackPrices.Items.Clear();
                    lb_PackPrices.Items.AddRange(config[76].Split(new char[] { ':' }));
                    if (lb_PackPrices.Items.Count > 0)
                    {
                        if (lb_PackPrices.Items[0].ToString().Trim().Length == 0)
                        {
                            lb_PackPrices.Items[0] = "0";
                        }
                        // Remove drops only one match per call, so the loop repeats until no "0"
                        // remains; real "0" entries are removed as well.
                        while (lb_PackPrices.Items.Contains("0"))
                        {
                            lb_PackPrices.Items.Remove("0"); // remove the dummy value (bcoz if we load data from file, as it uses : as the delimeter, and the first value is empty, it gets rid of it
                        }
                    }
                    lb_PackPrices2.Items.Clear();
                    // The second price list mirrors the already cleaned list, not the raw split.
                    lb_PackPrices2.Items.AddRange(lb_PackPrices.Items);
                    lb_PackValues.Items.Clear();
                    // Pack values use the same ':' format and the same blank-first cleanup as the
                    // prices above.
                    lb_PackValues.Items.AddRange(config[77].Split(new char[] { ':' }));
                    if (lb_PackValues.Items.Count > 0)
                    {
                        if (lb_PackValues.Items[0].ToString().Trim().Length == 0)
                        {
                            lb_PackValues.Items[0] = "0";
                        }
                        while (lb_PackValues.Items.Contains("0"))
                        {
                            lb_PackValues.Items.Remove("0");// remove the dummy value. (bcoz if we load data from file, as it uses : as the delimeter, and the first value is empty, it gets rid of it
                        }
                    }

                    cb_cashdrops.Checked = (config[78].Equals("True"));
                    cb_vendorExpense.Checked = (config[79].Equals("True"));
                    cb_fuelReading.Checked = (config[80].Equals("True"));
                    cb_fueldelivery.Checked = (config[81].Equals("True"));
                    cb_overallpossales.Checked = (config[82].Equals("True"));
                    cb_overshort.Checked = (config[83].Equals("True"));
                    // This line is passed through the decoder before it is shown, unlike the plain
                    // username and password at 45 and 46.
                    txt_password1.Text = Processdata.processdata.decoder(config[84]);
                    txt_TicketRate.Text = config[85];
                    cb_checkonline.Checked = (config[86].Equals("True"));
                    txt_smtp.Text = config[87];
                    // This conversion has no inner try, so a bad value jumps to the outer catch
                    // and ch_shareTicdata below is not set.
                    dtp_onlinereset.Value = Convert.ToDateTime(GetMillTime(config[88]));
                    txt_regPer.Text = config[89];
                    txt_prePer.Text = config[90];
                    ch_shareTicdata.Checked = (config[91].Equals("True"));
                }
                catch (Exception)
                {
                    // A restore is tried only when fewer than 25 lines were read and a backup
                    // exists; File.Copy with true overwrites config.txt.
                    if (config._Mysize < 25 && File.Exists(FilePath.Get("Temp_config.txt")))
                    {
                        Processdata.processdata.SetConfigLock();
                        File.Copy(FilePath.Get("Temp_config.txt"), FilePath.Get("config.txt"), true);
                        // Reloads only when the restored file has more than 25 lines; the nested
                        // call reloads the controls and passwords, and this call then goes on to
                        // pad and read passwords again.
                        if (File.ReadAllLines(FilePath.Get("config.txt")).Length > 25)
                        {
                            // Cleared before the nested call because LoadConfigs sets the lock
                            // again itself at its start.
                            Processdata.processdata.ConfigLock = 0;
                            LoadConfigs();
                        }
                        Processdata.processdata.ConfigLock = 0;
                    }
                    // Pads so indexes 0–91 all exist for any later reader of config; 20 lines read
                    // gives 72 appended "0" entries.
                    while (config._Mysize < 92)
                    {
                        config.insert_n(config._Mysize, 1, "0");
                    }
                }
            }
            else
            {
                // An empty config.txt is restored from the backup when one exists; the reload
                // threshold here is more than 5 lines rather than 25.
                if (File.Exists(FilePath.Get("Temp_config.txt")))
                {
                    Processdata.processdata.SetConfigLock();
                    File.Copy(FilePath.Get("Temp_config.txt"), FilePath.Get("config.txt"), true);
                    if (File.ReadAllLines(FilePath.Get("config.txt")).Length > 5)
                    {
                        Processdata.processdata.ConfigLock = 0;
                        LoadConfigs();
                    }
                    Processdata.processdata.ConfigLock = 0;
                }
            }
            // Rebuilt on each call so entries from an earlier load don't remain.
            pass = new List<string>();
            try
            {
                // The password file is guarded by FileLock, not ConfigLock.
                Processdata.processdata.SetFileLock();
                ConfigReader = new StreamReader(new FileStream(FilePath.Get("password.txt"), FileMode.OpenOrCreate, FileAccess.Read));
                while (ConfigReader.Peek() != -1)
                {
                    pass.Add(Processdata.processdata.decoder(ConfigReader.ReadLine()));
                }
                ConfigReader.Close();
                Processdata.processdata.FileLock = 0;
                // showpass runs after pass is fully filled and before the master entry is looked
                // up.
                showpass();
                if (pass.Count > 0)
                {
                    for (int i = 0; i < pass.Count; i++)
                    {
                        // The entry right after the first "master" becomes the password; the break
                        // stops at the first match.
                        if (pass[i].Equals("master"))
                        {
                            password = pass[i + 1];
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Both locks are cleared so a failure while reading passwords doesn't leave either
                // one set.
                Processdata.processdata.FileLock = 0;
                Processdata.processdata.ConfigLock = 0;
            }

        }
        #endregion Form Events
    }
}
