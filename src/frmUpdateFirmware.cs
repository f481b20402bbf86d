/*
 * Lets the user pick a port and a file, then sends the file to the reader at 115200 baud in
 * checksummed frames and reports the outcome in a message box. btnUpdate_Click builds each frame,
 * and SendFrame writes it and waits for the 4-byte reply, so frames go strictly one at a time. The
 * port is frmMain's static comport, shared with the main window, so the dialog closes it before
 * changing its name and rate and closes it again when done.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace WiegandSetting
{
    /// <summary>
    /// Sends a firmware file to the reader over frmMain's shared port, at 115200 baud; frmMain
    /// sets the port back to 9600 baud after this dialog closes.
    /// </summary>
    public class frmUpdateFirmware : Form
    {
        private ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUpdateFirmware));

        /// <summary>
        /// Sent after the last block: the reply carries 0xAA in byte 0 and 0xF2 in byte 2 when the
        /// reader took the whole image.
        /// </summary>
        private byte[] TxEnd = new byte[4] { 0x55, 0x55, 0xF2, 0x9C };
        private byte[] RxData = new byte[4];

        private ComboBox cbbPort;
        private TextBox txtFile;
        private Button btnBrowse;
        private Button btnUpdate;
        private ProgressBar progressBar1;

        public frmUpdateFirmware()
        {
            InitializeComponent();
            cbbPort.Items.AddRange(frmMain.COMportList);
            cbbPort.Text = frmMain.comport.PortName;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtFile.Text = dlg.FileName;
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Sends the file in blocks of at most 128 bytes, each as 55 55 F1 n data sum, then the end
        /// frame. Any other reply, a timeout or an unreadable file stops the transfer.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Only an empty path is caught here; a missing or unreadable file throws in
            // ReadAllBytes and is reported as a failure.
            if (txtFile.Text == "")
            {
                MessageBox.Show(resources.GetString("msgSelectFile"), Text);
                return;
            }

            bool bDone = false;
            try
            {
                // Reading the file first means a bad path fails while the port is still untouched.
                byte[] image = File.ReadAllBytes(txtFile.Text);
                if (frmMain.comport.IsOpen)
                {
                    frmMain.comport.Close();
                }
                frmMain.comport.PortName = cbbPort.Text;
                frmMain.comport.BaudRate = 115200;
                frmMain.comport.Open();

                progressBar1.Value = 0;
                // One bar step per frame, rounding up: 300 bytes give (300 + 127) / 128 = 3 frames
                // of 128, 128 and 44 bytes.
                progressBar1.Maximum = (image.Length + 127) / 128;
                bDone = true;
                // bDone also guards the loop, so the first rejected frame stops the transfer; an
                // empty file sends only the end frame.
                for (int pos = 0; (pos < image.Length) && bDone; pos += 128)
                {
                    int n = Math.Min(128, image.Length - pos);
                    byte[] frame = new byte[n + 5];
                    frame[0] = 0x55;
                    frame[1] = 0x55;
                    frame[2] = 0xF1;
                    frame[3] = (byte)n;
                    Array.Copy(image, pos, frame, 4, n);
                    // The last byte is the wrapped sum of all bytes before it: 55+55+F1+02 with
                    // data 01 02 totals 0x1A0, stored as 0xA0.
                    for (int i = 0; i < n + 4; i++)
                    {
                        frame[n + 4] += frame[i];
                    }
                    bDone = SendFrame(frame);
                    progressBar1.PerformStep();
                }
                bDone = bDone && SendFrame(TxEnd);
            }
            catch
            {
                bDone = false;
            }

            if (frmMain.comport.IsOpen)
            {
                frmMain.comport.Close();
            }
            MessageBox.Show(resources.GetString(bDone ? "msgUpdateSuccess" : "msgUpdateFail"), Text);
        }

        /// <summary>
        /// Writes a frame and reads the 4-byte reply; true when it echoes the frame's command.
        /// </summary>
        private bool SendFrame(byte[] frame)
        {
            frmMain.comport.Write(frame, 0, frame.Length);
            // Read may return fewer bytes than asked, so the count accumulates until all four
            // arrive or Read throws.
            for (int got = 0; got < 4; )
            {
                got += frmMain.comport.Read(RxData, got, 4 - got);
            }
            return (RxData[0] == 0xAA) && (RxData[2] == frame[2]);
        }

        private void InitializeComponent()
        {
            this.cbbPort = new System.Windows.Forms.ComboBox();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // cbbPort
            // 
            this.cbbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbPort.Location = new System.Drawing.Point(20, 20);
            this.cbbPort.Name = "cbbPort";
            this.cbbPort.Size = new System.Drawing.Size(157, 23);
            this.cbbPort.TabIndex = 0;
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(20, 55);
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(280, 23);
            this.txtFile.TabIndex = 1;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(310, 54);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 24);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(310, 19);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 24);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 92);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(365, 20);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 4;
            // 
            // frmUpdateFirmware
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 130);
            this.Controls.Add(this.cbbPort);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdateFirmware";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Firmware";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
