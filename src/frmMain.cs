/*
 * A Windows Forms tool that reads and sets a device's output format over one shared SerialPort,
 * which each exchange opens, writes to, reads from and closes again. On load it restores the saved
 * UI language and probes the COM ports with CheckConnection to pick the menu port. GetInitialValue
 * then sends the query frame to each port until one answers with 0xAA, and that answer seeds the
 * format combo. After that, a 3-second timer rebuilds the port menu when the port list changes,
 * re-probes the link and re-queries the format, which keeps currentWiegand and bConnectionStatus
 * up to date; Apply is enabled only when the combo text differs from currentWiegand and the link
 * is up. btnApply_Click writes one of seven fixed frames chosen by combo index, and
 * GetWiegandResult(true) compares the device's reply with the code expected for that index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Resources;
using System.Windows.Forms;

namespace WiegandSetting
{
    public class frmMain : Form
    {
        /// <summary>
        /// One port object serves every exchange; callers close it if it is open, reopen it, talk,
        /// and close it again. Because it is public and static, other forms can reach it.
        /// </summary>
        public static SerialPort comport = new SerialPort();
        /// <summary>
        /// Cached port names, in the same order as the MenuCOM drop-down items, so index i names
        /// both the port and its menu item. RefreshCOMmenu compares against this list.
        /// </summary>
        public static string[] COMportList;
        /// <summary>
        /// GetString looks strings up with the thread's CurrentUICulture at call time, so a culture
        /// change takes effect on the next lookup without recreating this manager.
        /// </summary>
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMain));

        /// <summary>
        /// Fixed 4-byte frames that are written whole. btnApply_Click picks them by combo index in
        /// the order W26, W32, W32R, W34, W40, W56, W64, so index 2 is W32R even though the
        /// declarations here list W34 and W40 before it.
        /// </summary>
        private byte[] TxW26 = new byte[4] { 0x55, 0x55, 0x1A, 0xC4 };
        private byte[] TxW32 = new byte[4] { 0x55, 0x55, 0x20, 0xCA };
        private byte[] TxW34 = new byte[4] { 0x55, 0x55, 0x22, 0xCC };
        private byte[] TxW40 = new byte[4] { 0x55, 0x55, 0x28, 0xD2 };
        private byte[] TxW32R = new byte[4] { 0x55, 0x55, 0x84, 0x2E };
        private byte[] TxW56 = new byte[4] { 0x55, 0x55, 0x38, 0xE2 };
        private byte[] TxW64 = new byte[4] { 0x55, 0x55, 0x40, 0xEA };



        /// <summary>
        /// Query frame; the device's 4-byte answer is read into RxData by CheckWiegand or
        /// GetInitialValue.
        /// </summary>
        private byte[] TxChk = new byte[4] { 0x55, 0x55, 0x00, 0xAA };
        private byte[] TxData = new byte[4];
        /// <summary>
        /// Shared 4-byte reply buffer: byte 0 equal to 0xAA marks a reply, and byte 2 carries the
        /// format code (26, 32, 132, 34, 40, 56 or 64).
        /// </summary>
        private byte[] RxData = new byte[4];

        /// <summary>
        /// True only while MainForm_Load runs. During that time, GetWiegandResult may move the
        /// combo to the device's value, and comboBox1_SelectedIndexChanged leaves the port alone.
        /// </summary>
        private bool bInit = true;
        /// <summary>
        /// Set by CheckConnection or the load result and cleared by failed reads; it gates the
        /// Apply button.
        /// </summary>
        private bool bConnectionStatus = false;
        /// <summary>
        /// Localized display text of the format the device last reported, or "" when unknown. It is
        /// compared with cbbWiegand.Text to decide whether Apply has anything to change.
        /// </summary>
        private string currentWiegand = "";

        /// <summary>
        /// Owns timer1, so Dispose releases the timer with the form.
        /// </summary>
        private IContainer components = null;

        private Label label1;
        private ComboBox comboBox1;

        private MenuStrip menuStrip1;
        private ToolStripMenuItem MenuFile;
        private ToolStripMenuItem MenuExit;
        private ToolStripMenuItem MenuOption;
        private ToolStripMenuItem MenuUpFW;
        private ToolStripMenuItem MenuLanguage;
        private ToolStripMenuItem MenuCN2;
        private ToolStripMenuItem MenuCN;
        private ToolStripMenuItem MenuCZ;
        private ToolStripMenuItem MenuDU;
        private ToolStripMenuItem MenuEN;
        private ToolStripMenuItem MenuES;
        private ToolStripMenuItem MenuFS;
        private ToolStripMenuItem MenuFN;
        private ToolStripMenuItem MenuFR;
        private ToolStripMenuItem MenuJP;
        private ToolStripMenuItem MenuHB;
        private ToolStripMenuItem MenuIT;
        private ToolStripMenuItem MenuGR;
        private ToolStripMenuItem MenuKR;
        private ToolStripMenuItem MenuPT;
        private ToolStripMenuItem MenuRU;
        private ToolStripMenuItem MenuSL;
        private ToolStripMenuItem MenuSP;
        private ToolStripMenuItem MenuSW;
        private ToolStripMenuItem MenuTK;
        private ToolStripMenuItem MenuUS;
        private ToolStripMenuItem MenuPL;
        private ToolStripMenuItem MenuHG;
        private ToolStripMenuItem MenuSB;
        private ToolStripMenuItem MenuAR;
        private ToolStripMenuItem MenuFRs;
        private ToolStripMenuItem MenuAbout;
        private ToolStripMenuItem MenuCOM;
        private Timer timer1;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ComboBox cbbWiegand;
        private Button btnApply;
        private Label label2;
        private Label label3;
        private ToolStripStatusLabel toolStripStatusLabel2;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the culture must be loaded before SetLanguage fills the combo, and
        /// the port must be configured (9600 baud, 8N1, 500 ms read timeout) before any probe. The
        /// timer starts only at the end, so polling never overlaps the initial probes.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            bInit = true;
            LoadLanguageConfig();
            SetLanguage();

            comport.BaudRate = 9600;
            comport.DataBits = 8;
            comport.Parity = Parity.None;
            comport.StopBits = StopBits.One;
            comport.ReadTimeout = 500;

            InitComMenu();

            // GetInitialValue returns 0 when a port answered the query, and 1 when none did or
            // there were no ports.
            if (GetInitialValue() != 0)
            {
                if (COMportList.Length == 0)
                {
                    MenuUpFW.Enabled = false;
                }
                btnApply.Enabled = false;
                bConnectionStatus = false;
                toolStripStatusLabel1.ForeColor = Color.Red;
                toolStripStatusLabel1.Text = resources.GetString("msgOffline");
                toolStripStatusLabel2.Text = "";
            }
            else
            {
                cbbWiegand.Text = currentWiegand;
                toolStripStatusLabel1.ForeColor = Color.Green;
                bConnectionStatus = true;
                toolStripStatusLabel1.Text = resources.GetString("msgOnline");
                toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + currentWiegand;
            }

            // From here on, polls report the device's value in currentWiegand without overriding
            // what the user has chosen in the combo.
            bInit = false;
            timer1.Enabled = true;
        }

        /// <summary>
        /// Precondition: MenuCOM must have no drop-down items, because the item at index i is
        /// assumed to belong to COMportList[i]; RefreshCOMmenu clears the menu before calling this.
        /// </summary>
        private void InitComMenu()
        {
            COMportList = SerialPort.GetPortNames();
            for (int i = 0; i < COMportList.Length; i++)
            {
                MenuCOM.DropDownItems.Add(COMportList[i]);
                MenuCOM.DropDownItems[i].Click += new EventHandler(COMmenu_Click);
            }

            bool bFind = false;
            for (int i = 0; i < COMportList.Length; i++)
            {
                comport.PortName = COMportList[i];
                // CheckConnection opens the port and sends a status request; the first port that
                // answers gets the check mark and stays as comport.PortName.
                if (CheckConnection())
                {
                    ((ToolStripMenuItem)MenuCOM.DropDownItems[i]).Checked = true;
                    bFind = true;
                    break;
                }
            }

            // When no port answers, the first listed port is selected anyway. With no ports at
            // all, PortName is left unchanged and nothing is checked.
            if ((!bFind) && (COMportList.Length > 0))
            {
                ((ToolStripMenuItem)MenuCOM.DropDownItems[0]).Checked = true;
                comport.PortName = COMportList[0];
            }
        }

        /// <summary>
        /// Any exception from opening or writing lands in the catch and marks the link down.
        /// CheckWiegand, called through GetWiegandResult, closes the port itself on a good reply or
        /// on a read error.
        /// </summary>
        void QueryWiegand()
        {
            // CheckConnection can return with the port still open, so it is closed before Open,
            // which would otherwise fail on an already open port.
            if ((comport != null) && (comport.IsOpen))
            {
                comport.Close();
            }
            try
            {
                comport.Open();
                if (comport.IsOpen)
                {
                    comport.Write(TxChk, 0, 4);
                }
                GetWiegandResult(false);
                if (comport.IsOpen)
                {
                    comport.Close();
                }

            }
            catch
            {
                toolStripStatusLabel2.Text = "";
                currentWiegand = "";
                bConnectionStatus = false;
            }
        }

        /// <summary>
        /// Works out the code expected for the combo selection, reads the device's reply, then
        /// either reports the outcome of a set (bSet true) or updates the polled state (bSet
        /// false).
        /// </summary>
        private void GetWiegandResult(bool bSet)
        {
            string str = "";
            byte i = 0;
            byte j = 0;

            // With SelectedIndex -1, j stays 0 and str stays "", so nothing can match.
            if (cbbWiegand.SelectedIndex == 0)
            {
                j = 26;
                str = resources.GetString("W26");
            }
            if (cbbWiegand.SelectedIndex == 1)
            {
                j = 32;
                str = resources.GetString("W32");
            }
            if (cbbWiegand.SelectedIndex == 2)
            {
                j = 0x84;
                str = resources.GetString("W32R");
            }
            if (cbbWiegand.SelectedIndex == 3)
            {
                j = 34;
                str = resources.GetString("W34");
            }
            if (cbbWiegand.SelectedIndex == 4)
            {
                j = 40;
                str = resources.GetString("W40");
            }
            if (cbbWiegand.SelectedIndex == 5)
            {
                j = 56;
                str = resources.GetString("W56");
            }
            if (cbbWiegand.SelectedIndex == 6)
            {
                j = 64;
                str = resources.GetString("W64");
            }

            // The result is 0xff when the read threw (for example, a timeout), 0 when the reply
            // lacked the 0xAA header, and otherwise the code from reply byte 2.
            i = CheckWiegand();


            if (bSet)
            {
                // Example: with index 3 selected, j is 34; if the device now reports 34, the set
                // succeeded and currentWiegand becomes the W34 text.
                if (i == j)
                {
                    currentWiegand = str;
                    toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + str;
                    MessageBox.Show(String.Format(resources.GetString("msgSetSuccess"), str), resources.GetString("msgOut"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    if (i == 0xff)
                    {
                        toolStripStatusLabel2.Text = "";
                        currentWiegand = "";
                        MessageBox.Show(resources.GetString("msgCOMFail"), resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    else
                    {
                        // The device answered with a different code, so the combo is moved to what
                        // the device actually reports. Setting SelectedIndex raises
                        // cbbWiegand_SelectedIndexChanged before currentWiegand is updated below.
                        MessageBox.Show(resources.GetString("msgSetFail"), resources.GetString("msgError"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        switch (i)
                        {
                            case 26:
                                cbbWiegand.SelectedIndex = 0;
                                str = resources.GetString("W26");
                                break;
                            case 32:
                                cbbWiegand.SelectedIndex = 1;
                                str = resources.GetString("W32");
                                break;
                            case 132:
                                cbbWiegand.SelectedIndex = 2;
                                str = resources.GetString("W32R");
                                break;
                            case 34:
                                cbbWiegand.SelectedIndex = 3;
                                str = resources.GetString("W34");
                                break;
                            case 40:
                                cbbWiegand.SelectedIndex = 4;
                                str = resources.GetString("W40");
                                break;
                            case 56:
                                cbbWiegand.SelectedIndex = 5;
                                str = resources.GetString("W56");
                                break;
                            case 64:
                                cbbWiegand.SelectedIndex = 6;
                                str = resources.GetString("W64");
                                break;
                            // No header or an unknown code confirms nothing, so nothing is stored.
                            default:
                                str = "";
                                break;
                        }
                        currentWiegand = str;
                    }
                }
            }
            else
            {
                // During polling, a missing header and a failed read are treated the same way:
                // format unknown and link down.
                if (i == 0)
                {
                    toolStripStatusLabel2.Text = "";
                    currentWiegand = "";
                    bConnectionStatus = false;
                }
                else if (i == 0xff)
                {
                    toolStripStatusLabel2.Text = "";
                    currentWiegand = "";
                    bConnectionStatus = false;
                }
                else
                {
                    // Only during load does the combo follow the device. Later, a poll updates
                    // just currentWiegand; for example, if the user picks W34 while the device
                    // reports 26, currentWiegand becomes the W26 text and Apply stays enabled.
                    switch (i)
                    {
                        case 26:
                            if (bInit)
                            {
                                cbbWiegand.SelectedIndex = 0;
                            }
                            str = resources.GetString("W26");
                            break;
                        case 32:
                            if (bInit)
                            {
                                cbbWiegand.SelectedIndex = 1;
                            }
                            str = resources.GetString("W32");
                            break;
                        case 132:
                            if (bInit)
                            {
                                cbbWiegand.SelectedIndex = 2;
                            }
                            str = resources.GetString("W32R");
                            break;
                        case 34:
                            if (bInit)
                            {
                                cbbWiegand.SelectedIndex = 3;
                            }
                            str = resources.GetString("W34");
                            break;
                        case 40:
                            if (bInit)
                            {
                                cbbWiegand.SelectedIndex = 4;
                            }
                            str = resources.GetString("W40");
                            break;
                        case 56:
                            if (bInit)
                            {
                                cbbWiegand.SelectedIndex = 5;
                            }
                            str = resources.GetString("W56");
                            break;
                        case 64:
                            if (bInit)
                            {
                                cbbWiegand.SelectedIndex = 6;
                            }
                            str = resources.GetString("W64");
                            break;
                        default:
                            str = "";
                            break;
                    }
                    currentWiegand = str;
                }

                if (currentWiegand != "")
                {
                    toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + str;
                }

                // bConnectionStatus is not set true here; only CheckConnection or the load result
                // can set it.
                btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && (bConnectionStatus == true);
            }
        }

        /// <summary>
        /// Tries every port in turn and stops at the first one whose 4-byte answer starts with
        /// 0xAA, leaving PortName on that port. A read timeout or an open failure is caught, and
        /// the loop moves on to the next port.
        /// </summary>
        private int GetInitialValue()
        {
            string[] ports = SerialPort.GetPortNames();
            for (int i = 0; i < ports.Length; i++)
            {
                if (comport.IsOpen)
                {
                    comport.Close();
                }

                try
                {
                    comport.PortName = ports[i];
                    comport.Open();
                    // Each port that opens is listed in comboBox1, whether or not it answers.
                    comboBox1.Items.Add(ports[i]);
                    comport.Write(TxChk, 0, 4);
                    // Gives the device time to answer before Read, which otherwise waits up to the
                    // 500 ms ReadTimeout.
                    System.Threading.Thread.Sleep(100);

                    comport.Read(RxData, 0, 4);
                    if (RxData[0] == 0xAA)
                    {
                        if (RxData[2] == 26)
                        {
                            cbbWiegand.SelectedIndex = 0; //26
                        }

                        if (RxData[2] == 32)
                        {
                            cbbWiegand.SelectedIndex = 1; //32
                        }

                        if (RxData[2] == 132)
                        {
                            cbbWiegand.SelectedIndex = 2; //32R
                        }

                        if (RxData[2] == 34)
                        {
                            cbbWiegand.SelectedIndex = 3; //34
                        }

                        if (RxData[2] == 40)
                        {
                            cbbWiegand.SelectedIndex = 4; //40
                        }

                        if (RxData[2] == 56)
                        {
                            cbbWiegand.SelectedIndex = 5; //56
                        }

                        if (RxData[2] == 64)
                        {
                            cbbWiegand.SelectedIndex = 6; //64
                        }

                        // The combo shows the localized item text, so currentWiegand matches
                        // cbbWiegand.Text exactly. If byte 2 is not one of the seven codes, the
                        // combo keeps its earlier selection and that text is used.
                        currentWiegand = cbbWiegand.Text;
                        btnApply.Enabled = false;
                        // Setting the text raises comboBox1_SelectedIndexChanged, which does
                        // nothing while bInit is true.
                        comboBox1.Text = ports[i];
                        comport.Close();
                        return 0;
                    }
                }
                catch
                {
                    if (comport.IsOpen)
                    {
                        comport.Close();
                    }
                }
            }
            return 1;
        }

        /// <summary>
        /// Expects the caller to have opened the port and written a request. On a good reply it
        /// closes the port and returns byte 2. On an exception it closes the port and returns 0xff.
        /// When the header is missing it returns 0.
        /// </summary>
        private byte CheckWiegand()
        {
            try
            {
                System.Threading.Thread.Sleep(100);
                comport.Read(RxData, 0, 4);
                if (RxData[0] == 0xAA)
                {
                    comport.Close();
                    return RxData[2];
                }
            }
            catch
            {
                if (comport.IsOpen)
                {
                    comport.Close();
                }
                return 0xff;
            }
            return 0;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // An empty text means no selection, so no frame would be chosen and GetWiegandResult
            // would expect code 0.
            if (cbbWiegand.Text == "")
            {
                MessageBox.Show(resources.GetString("msgSelectWiegand"));
                return;
            }

            // GetWiegandResult shows message boxes, whose message loop would let timer ticks fire
            // and reuse the shared port in the middle of this exchange.
            timer1.Enabled = false;

            if ((comport != null) && (comport.IsOpen))
            {
                comport.Close();
            }

            try
            {

                comport.BaudRate = 9600;
                comport.Open();
                if (comport.IsOpen)
                {
                    if (cbbWiegand.SelectedIndex == 0)
                    {
                        comport.Write(TxW26, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 1)
                    {
                        comport.Write(TxW32, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 2)
                    {
                        comport.Write(TxW32R, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 3)
                    {
                        comport.Write(TxW34, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 4)
                    {
                        comport.Write(TxW40, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 5)
                    {
                        comport.Write(TxW56, 0, 4);
                    }
                    if (cbbWiegand.SelectedIndex == 6)
                    {
                        comport.Write(TxW64, 0, 4);
                    }
                }

                // Reads the device's answer to the frame just written and shows success, a set
                // failure or a COM failure.
                GetWiegandResult(true);

                if (currentWiegand != "")
                {
                    toolStripStatusLabel2.Text = resources.GetString("msgCurrent") + " " + currentWiegand;
                    btnApply.Enabled = false;
                }

                if (comport.IsOpen)
                {
                    comport.Close();
                }
            }
            catch
            {
                toolStripStatusLabel2.Text = "";
                currentWiegand = "";
                MessageBox.Show(resources.GetString("msgCOMFail"));
            }

            timer1.Enabled = true;
        }

        /// <summary>
        /// The timer is stopped while the modal dialog runs so polling does not use the port
        /// meanwhile.
        /// </summary>
        private void updateFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            frmUpdateFirmware dlg = new frmUpdateFirmware();

            dlg.ShowDialog();
            dlg.Dispose();

            try
            {
                // Puts back the 9600 baud that every exchange here relies on; an exception from
                // the setter is ignored.
                comport.BaudRate = 9600;
            }
            catch
            {

            }

            timer1.Enabled = true;

        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void MenuAbout_Click(object sender, EventArgs e)
        {
            frmAbout dlg = new frmAbout();
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Only the clicked item is left checked. The new port is then probed and queried at once,
        /// without waiting for the next tick.
        /// </summary>
        private void COMmenu_Click(object sender, EventArgs e)
        {
            if (comport.IsOpen)
            {
                comport.Close();
            }
            comport.PortName = ((ToolStripMenuItem)sender).Text;
            for (int i = 0; i < MenuCOM.DropDownItems.Count; i++)
            {
                if (MenuCOM.DropDownItems[i].Equals(sender))
                {
                    ((ToolStripMenuItem)MenuCOM.DropDownItems[i]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)MenuCOM.DropDownItems[i]).Checked = false;
                }
            }

            CheckConnection();
            QueryWiegand();
            btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && (bConnectionStatus == true);

        }

        private void cbbWiegand_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && (bConnectionStatus == true);
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During load, GetInitialValue sets comboBox1 itself while it walks the ports, so
            // changes made then must not move the port.
            if (!bInit)
            {
                if ((comport != null) && (comport.IsOpen))
                {
                    comport.Close();
                }
                comport.PortName = comboBox1.Text;
            }
        }

        /// <summary>
        /// Runs every 3000 ms. The order is: rebuild the port menu if ports changed, refresh the
        /// link status, then read the current format.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            RefreshCOMmenu();
            CheckConnection();
            QueryWiegand();
            btnApply.Enabled = (cbbWiegand.Text != currentWiegand) && (bConnectionStatus == true);
        }

        /// <summary>
        /// A rebuild happens whenever the count or the order of names differs. Rebuilding re-runs
        /// the probe in InitComMenu, so the selected port can change back to the first responding
        /// one.
        /// </summary>
        private void RefreshCOMmenu()
        {
            string[] ports = SerialPort.GetPortNames();
            if (ports.Length > 0)
            {
                MenuUpFW.Enabled = true;
            }
            else
            {
                MenuUpFW.Enabled = false;
            }
            bool update = true;

            // COMportList is set in MainForm_Load before the timer starts, so it is never null
            // here.
            if (ports.Length != COMportList.Length)
            {
                update = false;
            }

            if (update)
            {
                for (int i = 0; i < ports.Length; i++)
                {
                    if (ports[i] != COMportList[i])
                    {
                        update = false;
                        break;
                    }
                }
            }

            if (!update)
            {
                COMportList = ports;
                MenuCOM.DropDownItems.Clear();
                InitComMenu();
            }
        }

        /// <summary>
        /// Updates bConnectionStatus and the status labels as a side effect, and returns true only
        /// when a reply starts with 0xAA 0xAA.
        /// </summary>
        private bool CheckConnection()
        {
            byte[] TxGetStatus = new byte[] { 0x55, 0x55, 0x02, 0x80, 0x2C };
            byte[] RxStatus = new byte[6];
            int waitms = 100;
            bool bFind = false;

            try
            {
                if (!comport.IsOpen)
                {
                    comport.Open();
                }

                // Bytes already waiting count as a live device: they are discarded and true is
                // returned at once. The port stays open, and the status labels and flag are left
                // as they were.
                if (comport.BytesToRead > 0)
                {
                    comport.DiscardInBuffer();
                    return true;
                }


                comport.Write(TxGetStatus, 0, TxGetStatus.Length);
                System.Threading.Thread.Sleep(waitms);

                // Reads up to 6 bytes of reply; if nothing arrives within ReadTimeout, the
                // exception path below marks the link offline.
                comport.Read(RxStatus, 0, 6);

                if ((RxStatus[0] == 0xAA) && (RxStatus[1] == 0xAA))
                {
                    bFind = true;
                }

                if (bFind)
                {
                    bConnectionStatus = true;
                    toolStripStatusLabel1.Text = resources.GetString("msgOnline");
                    toolStripStatusLabel1.ForeColor = Color.Green;
                }
                else
                {
                    bConnectionStatus = false;
                    toolStripStatusLabel1.Text = resources.GetString("msgOffline");
                    toolStripStatusLabel1.ForeColor = Color.Red;
                    toolStripStatusLabel2.Text = "";
                }

                comport.Close();
            }
            catch
            {
                bConnectionStatus = false;

                if (comport.IsOpen)
                {
                    comport.Close();
                }

                toolStripStatusLabel1.Text = resources.GetString("msgOffline");
                toolStripStatusLabel1.ForeColor = Color.Red;
                toolStripStatusLabel2.Text = "";
            }
            return bFind;
        }

        /// <summary>
        /// currentWiegand holds localized text, so after a culture switch it no longer matches the
        /// relabelled combo. Re-querying refreshes it in the new language before the choice is
        /// saved.
        /// </summary>
        private void MenuEN_Click(object sender, EventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("en");
            SetLanguage();
            CheckConnection();
            QueryWiegand();
            SaveLanguageConfig();
        }

        private void MenuCN_Click(object sender, EventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CHS");
            SetLanguage();
            CheckConnection();
            QueryWiegand();
            SaveLanguageConfig();
        }

        private void MenuCN2_Click(object sender, EventArgs e)
        {
            System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo("zh-CHT");
            SetLanguage();
            CheckConnection();
            QueryWiegand();
            SaveLanguageConfig();
        }

        /// <summary>
        /// Each control's text is looked up by its Name as the resource key. The seven combo items
        /// are rebuilt in the fixed index order used by every index-to-code mapping in this form.
        /// </summary>
        private void SetLanguage()
        {
            Control[] ctrls = new Control[] { this, label1, label2, label3, btnApply };
            ToolStripMenuItem[] lstMenu = new ToolStripMenuItem[] { MenuFile, MenuExit, MenuOption, MenuCOM, MenuLanguage, MenuAbout, MenuUpFW };

            foreach (Control c in ctrls)
            {
                c.Text = resources.GetString(c.Name);
            }

            foreach (ToolStripMenuItem m in lstMenu)
            {
                m.Text = resources.GetString(m.Name);
            }

            // The index is saved because Items.Clear drops the selection. Restoring it raises
            // cbbWiegand_SelectedIndexChanged, and an index of -1 restores no selection.
            int index = cbbWiegand.SelectedIndex;
            cbbWiegand.Items.Clear();
            cbbWiegand.Items.Add(resources.GetString("W26"));
            cbbWiegand.Items.Add(resources.GetString("W32"));
            cbbWiegand.Items.Add(resources.GetString("W32R"));
            cbbWiegand.Items.Add(resources.GetString("W34"));
            cbbWiegand.Items.Add(resources.GetString("W40"));
            cbbWiegand.Items.Add(resources.GetString("W56"));
            cbbWiegand.Items.Add(resources.GetString("W64"));
            cbbWiegand.SelectedIndex = index;
        }

        private void SaveLanguageConfig()
        {
            // The relative path resolves against the current working directory and overwrites the
            // file with a single line holding the culture name, such as "en".
            StreamWriter sw = new StreamWriter("language.ini");
            string lang = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            sw.WriteLine(lang);
            sw.Close();
        }

        /// <summary>
        /// The file is read from the same relative path that SaveLanguageConfig writes to. An empty
        /// file or an unknown culture name makes GetCultureInfo throw; the exception is caught, and
        /// the current culture is kept.
        /// </summary>
        private void LoadLanguageConfig()
        {
            if (!File.Exists("language.ini"))
            {
                return;
            }
            string sDefault = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
            try
            {
                StreamReader sr = new StreamReader("language.ini");
                string sReadLang = sr.ReadLine();
                sr.Close();

                if (sDefault != sReadLang)
                {
                    System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo(sReadLang);
                }
            }
            catch
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires their events. timer1 gets a 3000 ms interval here, and of
        /// the language items only MenuCN2, MenuCN and MenuEN have click handlers, while the others
        /// are disabled. The local resources variable shadows the field and is used only for the
        /// form icon.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuOption = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCOM = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCN2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCN = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuCZ = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuDU = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuEN = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuES = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFS = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFN = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuJP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuIT = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuGR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuKR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPT = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuRU = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSL = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSP = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSW = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuTK = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUS = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuPL = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuHG = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuSB = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAR = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuFRs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuUpFW = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.cbbWiegand = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "Select COM Port";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("宋体", 9F);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(21, 67);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(165, 20);
            this.comboBox1.TabIndex = 12;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuFile,
            this.MenuOption,
            this.MenuUpFW,
            this.MenuAbout});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(418, 24);
            this.menuStrip1.TabIndex = 21;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuFile
            // 
            this.MenuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuExit});
            this.MenuFile.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuFile.Name = "MenuFile";
            this.MenuFile.Size = new System.Drawing.Size(37, 20);
            this.MenuFile.Text = "File";
            // 
            // MenuExit
            // 
            this.MenuExit.Name = "MenuExit";
            this.MenuExit.Size = new System.Drawing.Size(152, 22);
            this.MenuExit.Text = "Exit";
            this.MenuExit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // MenuOption
            // 
            this.MenuOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCOM,
            this.MenuLanguage});
            this.MenuOption.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuOption.Name = "MenuOption";
            this.MenuOption.Size = new System.Drawing.Size(59, 20);
            this.MenuOption.Text = "Options";
            // 
            // MenuCOM
            // 
            this.MenuCOM.Name = "MenuCOM";
            this.MenuCOM.Size = new System.Drawing.Size(152, 22);
            this.MenuCOM.Text = "COM Port";
            // 
            // MenuLanguage
            // 
            this.MenuLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuCN2,
            this.MenuCN,
            this.MenuCZ,
            this.MenuDU,
            this.MenuEN,
            this.MenuES,
            this.MenuFS,
            this.MenuFN,
            this.MenuFR,
            this.MenuJP,
            this.MenuHB,
            this.MenuIT,
            this.MenuGR,
            this.MenuKR,
            this.MenuPT,
            this.MenuRU,
            this.MenuSL,
            this.MenuSP,
            this.MenuSW,
            this.MenuTK,
            this.MenuUS,
            this.MenuPL,
            this.MenuHG,
            this.MenuSB,
            this.MenuAR,
            this.MenuFRs});
            this.MenuLanguage.Name = "MenuLanguage";
            this.MenuLanguage.Size = new System.Drawing.Size(152, 22);
            this.MenuLanguage.Text = "Language";
            // 
            // MenuCN2
            // 
            this.MenuCN2.Name = "MenuCN2";
            this.MenuCN2.Size = new System.Drawing.Size(172, 22);
            this.MenuCN2.Text = "繁體中文";
            this.MenuCN2.Click += new System.EventHandler(this.MenuCN2_Click);
            // 
            // MenuCN
            // 
            this.MenuCN.Name = "MenuCN";
            this.MenuCN.Size = new System.Drawing.Size(172, 22);
            this.MenuCN.Text = "简体中文";
            this.MenuCN.Click += new System.EventHandler(this.MenuCN_Click);
            // 
            // MenuCZ
            // 
            this.MenuCZ.Enabled = false;
            this.MenuCZ.Name = "MenuCZ";
            this.MenuCZ.Size = new System.Drawing.Size(172, 22);
            this.MenuCZ.Text = "Czech";
            // 
            // MenuDU
            // 
            this.MenuDU.Enabled = false;
            this.MenuDU.Name = "MenuDU";
            this.MenuDU.Size = new System.Drawing.Size(172, 22);
            this.MenuDU.Text = "Dutch";
            // 
            // MenuEN
            // 
            this.MenuEN.Name = "MenuEN";
            this.MenuEN.Size = new System.Drawing.Size(172, 22);
            this.MenuEN.Text = "English";
            this.MenuEN.Click += new System.EventHandler(this.MenuEN_Click);
            // 
            // MenuES
            // 
            this.MenuES.Enabled = false;
            this.MenuES.Name = "MenuES";
            this.MenuES.Size = new System.Drawing.Size(172, 22);
            this.MenuES.Text = "Estonian";
            // 
            // MenuFS
            // 
            this.MenuFS.Enabled = false;
            this.MenuFS.Name = "MenuFS";
            this.MenuFS.Size = new System.Drawing.Size(172, 22);
            this.MenuFS.Text = "Farsi";
            // 
            // MenuFN
            // 
            this.MenuFN.Enabled = false;
            this.MenuFN.Name = "MenuFN";
            this.MenuFN.Size = new System.Drawing.Size(172, 22);
            this.MenuFN.Text = "Finnish";
            // 
            // MenuFR
            // 
            this.MenuFR.Enabled = false;
            this.MenuFR.Name = "MenuFR";
            this.MenuFR.Size = new System.Drawing.Size(172, 22);
            this.MenuFR.Text = "French";
            // 
            // MenuJP
            // 
            this.MenuJP.Enabled = false;
            this.MenuJP.Name = "MenuJP";
            this.MenuJP.Size = new System.Drawing.Size(172, 22);
            this.MenuJP.Text = "Japanese";
            // 
            // MenuHB
            // 
            this.MenuHB.Enabled = false;
            this.MenuHB.Name = "MenuHB";
            this.MenuHB.Size = new System.Drawing.Size(172, 22);
            this.MenuHB.Text = "Hebrew";
            // 
            // MenuIT
            // 
            this.MenuIT.Enabled = false;
            this.MenuIT.Name = "MenuIT";
            this.MenuIT.Size = new System.Drawing.Size(172, 22);
            this.MenuIT.Text = "Italian";
            // 
            // MenuGR
            // 
            this.MenuGR.Enabled = false;
            this.MenuGR.Name = "MenuGR";
            this.MenuGR.Size = new System.Drawing.Size(172, 22);
            this.MenuGR.Text = "Greek";
            // 
            // MenuKR
            // 
            this.MenuKR.Enabled = false;
            this.MenuKR.Name = "MenuKR";
            this.MenuKR.Size = new System.Drawing.Size(172, 22);
            this.MenuKR.Text = "Korean";
            // 
            // MenuPT
            // 
            this.MenuPT.Enabled = false;
            this.MenuPT.Name = "MenuPT";
            this.MenuPT.Size = new System.Drawing.Size(172, 22);
            this.MenuPT.Text = "Portuguese";
            // 
            // MenuRU
            // 
            this.MenuRU.Enabled = false;
            this.MenuRU.Name = "MenuRU";
            this.MenuRU.Size = new System.Drawing.Size(172, 22);
            this.MenuRU.Text = "Russian";
            // 
            // MenuSL
            // 
            this.MenuSL.Enabled = false;
            this.MenuSL.Name = "MenuSL";
            this.MenuSL.Size = new System.Drawing.Size(172, 22);
            this.MenuSL.Text = "Slovenian";
            // 
            // MenuSP
            // 
            this.MenuSP.Enabled = false;
            this.MenuSP.Name = "MenuSP";
            this.MenuSP.Size = new System.Drawing.Size(172, 22);
            this.MenuSP.Text = "Spanish";
            // 
            // MenuSW
            // 
            this.MenuSW.Enabled = false;
            this.MenuSW.Name = "MenuSW";
            this.MenuSW.Size = new System.Drawing.Size(172, 22);
            this.MenuSW.Text = "Swedish";
            // 
            // MenuTK
            // 
            this.MenuTK.Enabled = false;
            this.MenuTK.Name = "MenuTK";
            this.MenuTK.Size = new System.Drawing.Size(172, 22);
            this.MenuTK.Text = "Turkish";
            // 
            // MenuUS
            // 
            this.MenuUS.Enabled = false;
            this.MenuUS.Name = "MenuUS";
            this.MenuUS.Size = new System.Drawing.Size(172, 22);
            this.MenuUS.Text = "English(USA)";
            // 
            // MenuPL
            // 
            this.MenuPL.Enabled = false;
            this.MenuPL.Name = "MenuPL";
            this.MenuPL.Size = new System.Drawing.Size(172, 22);
            this.MenuPL.Text = "Polish";
            // 
            // MenuHG
            // 
            this.MenuHG.Enabled = false;
            this.MenuHG.Name = "MenuHG";
            this.MenuHG.Size = new System.Drawing.Size(172, 22);
            this.MenuHG.Text = "Hungarian";
            // 
            // MenuSB
            // 
            this.MenuSB.Enabled = false;
            this.MenuSB.Name = "MenuSB";
            this.MenuSB.Size = new System.Drawing.Size(172, 22);
            this.MenuSB.Text = "SerbianLatin";
            // 
            // MenuAR
            // 
            this.MenuAR.Enabled = false;
            this.MenuAR.Name = "MenuAR";
            this.MenuAR.Size = new System.Drawing.Size(172, 22);
            this.MenuAR.Text = "Arabic";
            // 
            // MenuFRs
            // 
            this.MenuFRs.Enabled = false;
            this.MenuFRs.Name = "MenuFRs";
            this.MenuFRs.Size = new System.Drawing.Size(172, 22);
            this.MenuFRs.Text = "French(Switzerland)";
            // 
            // MenuUpFW
            // 
            this.MenuUpFW.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuUpFW.Name = "MenuUpFW";
            this.MenuUpFW.Size = new System.Drawing.Size(104, 20);
            this.MenuUpFW.Text = "Update Firmware";
            this.MenuUpFW.Click += new System.EventHandler(this.updateFirmwareToolStripMenuItem_Click);
            // 
            // MenuAbout
            // 
            this.MenuAbout.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MenuAbout.Name = "MenuAbout";
            this.MenuAbout.Size = new System.Drawing.Size(50, 20);
            this.MenuAbout.Text = "About";
            this.MenuAbout.Click += new System.EventHandler(this.MenuAbout_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 113);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 16, 0);
            this.statusStrip1.Size = new System.Drawing.Size(418, 22);
            this.statusStrip1.TabIndex = 25;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // cbbWiegand
            // 
            this.cbbWiegand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbWiegand.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbWiegand.FormattingEnabled = true;
            this.cbbWiegand.Location = new System.Drawing.Point(32, 61);
            this.cbbWiegand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbbWiegand.Name = "cbbWiegand";
            this.cbbWiegand.Size = new System.Drawing.Size(157, 23);
            this.cbbWiegand.TabIndex = 22;
            this.cbbWiegand.SelectedIndexChanged += new System.EventHandler(this.cbbWiegand_SelectedIndexChanged);
            // 
            // btnApply
            // 
            this.btnApply.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnApply.Location = new System.Drawing.Point(228, 60);
            this.btnApply.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(157, 24);
            this.btnApply.TabIndex = 13;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(29, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(112, 15);
            this.label2.TabIndex = 23;
            this.label2.Text = "Select Output Format";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(225, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "Click Apply";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 135);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.cbbWiegand);
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DR-6255 Hardware Configuration Tool";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
