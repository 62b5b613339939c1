#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Printing;

#endregion

namespace CalveTix
{
    public partial class LogEdit_Form : DRADAVAN.BasicApp
    {
        /// <summary>
        /// Lays out QSO entry fields; toolTip1 holds short captions, toolTip2 longer help.
        /// </summary>
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogEdit_Form));
            this.B_ZKS.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_ZKS.Location = new Point(993, 0);
            this.B_ZKS.Name = "B_ZKS";
            this.B_ZKS.Size = new Size(48, 27);
            this.B_ZKS.TabIndex = 102;
            this.B_ZKS.Text = "ZKS";
            this.B_ZKS.UseVisualStyleBackColor = true;
            this.B_ZKS.Click += new System.EventHandler(this.B_ZKS_Click);
            // 
            // COL_STATION_CALLSIGN
            // 
            this.COL_STATION_CALLSIGN.CharacterCasing = CharacterCasing.Upper;
            this.COL_STATION_CALLSIGN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_STATION_CALLSIGN.Location = new Point(85, 190);
            this.COL_STATION_CALLSIGN.Name = "COL_STATION_CALLSIGN";
            this.COL_STATION_CALLSIGN.Size = new Size(139, 20);
            this.COL_STATION_CALLSIGN.TabIndex = 34;
            this.COL_STATION_CALLSIGN.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STATION_CALLSIGN, "Logging Station Callsign");
            this.COL_STATION_CALLSIGN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.COL_STATION_CALLSIGN_KeyUp);
            this.COL_STATION_CALLSIGN.Leave += new System.EventHandler(this.COL_STATION_CALLSIGN_Leave);
            // 
            // L_STATION_CALLSIGN
            // 
            this.L_STATION_CALLSIGN.AutoSize = true;
            this.L_STATION_CALLSIGN.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_STATION_CALLSIGN.Location = new Point(5, 193);
            this.L_STATION_CALLSIGN.Name = "L_STATION_CALLSIGN";
            this.L_STATION_CALLSIGN.Size = new Size(75, 13);
            this.L_STATION_CALLSIGN.TabIndex = 999;
            this.L_STATION_CALLSIGN.Text = "My Callsign:";
            // 
            // L_CALL
            // 
            this.L_CALL.AutoSize = true;
            this.L_CALL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_CALL.Location = new Point(5, 215);
            this.L_CALL.Name = "L_CALL";
            this.L_CALL.Size = new Size(77, 13);
            this.L_CALL.TabIndex = 999;
            this.L_CALL.Text = "His Callsign:";
            // 
            // COL_CALL
            // 
            this.COL_CALL.CharacterCasing = CharacterCasing.Upper;
            this.COL_CALL.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_CALL.Location = new Point(85, 211);
            this.COL_CALL.Name = "COL_CALL";
            this.COL_CALL.Size = new Size(139, 20);
            this.COL_CALL.TabIndex = 35;
            this.COL_CALL.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CALL, "Contacted Station Callsign");
            // 
            // L_TIME_ON
            // 
            this.L_TIME_ON.AutoSize = true;
            this.L_TIME_ON.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_TIME_ON.Location = new Point(5, 261);
            this.L_TIME_ON.Name = "L_TIME_ON";
            this.L_TIME_ON.Size = new Size(56, 13);
            this.L_TIME_ON.TabIndex = 999;
            this.L_TIME_ON.Text = "Time ON";
            // 
            // COL_TIME_ON
            // 
            this.COL_TIME_ON.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_TIME_ON.Location = new Point(85, 258);
            this.COL_TIME_ON.Name = "COL_TIME_ON";
            this.COL_TIME_ON.Size = new Size(139, 20);
            this.COL_TIME_ON.TabIndex = 37;
            this.COL_TIME_ON.Tag = "";
            this.toolTip1.SetToolTip(this.COL_TIME_ON, "QSO Time ON");
            // 
            // L_TIME_OFF
            // 
            this.L_TIME_OFF.AutoSize = true;
            this.L_TIME_OFF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_TIME_OFF.Location = new Point(5, 282);
            this.L_TIME_OFF.Name = "L_TIME_OFF";
            this.L_TIME_OFF.Size = new Size(65, 13);
            this.L_TIME_OFF.TabIndex = 999;
            this.L_TIME_OFF.Text = "Time OFF:";
            // 
            // COL_TIME_OFF
            // 
            this.COL_TIME_OFF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_TIME_OFF.Location = new Point(85, 280);
            this.COL_TIME_OFF.Name = "COL_TIME_OFF";
            this.COL_TIME_OFF.Size = new Size(139, 20);
            this.COL_TIME_OFF.TabIndex = 38;
            this.COL_TIME_OFF.Tag = "";
            this.toolTip1.SetToolTip(this.COL_TIME_OFF, "QSO Time OFF");
            // 
            // L_FREQ_MHZ
            // 
            this.L_FREQ_MHZ.AutoSize = true;
            this.L_FREQ_MHZ.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_FREQ_MHZ.Location = new Point(5, 325);
            this.L_FREQ_MHZ.Name = "L_FREQ_MHZ";
            this.L_FREQ_MHZ.Size = new Size(65, 13);
            this.L_FREQ_MHZ.TabIndex = 999;
            this.L_FREQ_MHZ.Text = "Freq MHz:";
            // 
            // COL_FREQ_MHZ
            // 
            this.COL_FREQ_MHZ.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_FREQ_MHZ.Location = new Point(72, 332);
            this.COL_FREQ_MHZ.Name = "COL_FREQ_MHZ";
            this.COL_FREQ_MHZ.Size = new Size(86, 20);
            this.COL_FREQ_MHZ.TabIndex = 43;
            this.COL_FREQ_MHZ.Tag = "";
            this.toolTip2.SetToolTip(this.COL_FREQ_MHZ, "When Freq MHz is Entered here,\r\nFreq Hz is Calculated,\r\nBand is Calculated from Con" +
                    "fig Tables");
            this.toolTip1.SetToolTip(this.COL_FREQ_MHZ, "Transceive Freq MHz (Non Split)\r\nTransmit Freq MHz (Split)");
            this.COL_FREQ_MHZ.DoubleClick += new System.EventHandler(this.COL_FREQ_MHZ_DoubleClick);
            this.COL_FREQ_MHZ.Leave += new System.EventHandler(this.COL_FREQ_MHZ_Leave);
            // 
            // L_FREQ_HZ
            // 
            this.L_FREQ_HZ.AutoSize = true;
            this.L_FREQ_HZ.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_FREQ_HZ.Location = new Point(5, 358);
            this.L_FREQ_HZ.Name = "L_FREQ_HZ";
            this.L_FREQ_HZ.Size = new Size(59, 13);
            this.L_FREQ_HZ.TabIndex = 999;
            this.L_FREQ_HZ.Text = "Freq  Hz:";
            // 
            // COL_FREQ
            // 
            this.COL_FREQ.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_FREQ.Location = new Point(72, 353);
            this.COL_FREQ.Name = "COL_FREQ";
            this.COL_FREQ.Size = new Size(86, 20);
            this.COL_FREQ.TabIndex = 45;
            this.COL_FREQ.Tag = "";
            this.toolTip2.SetToolTip(this.COL_FREQ, "When Freq Hz is Entered here,\r\nFreq RX MHz is Calculated,\r\nBand RX is Calculated from" +
                    " Config Tables");
            this.toolTip1.SetToolTip(this.COL_FREQ, "Transceive Freq Hz (non-Split Mode)\r\nTransmit Freq Hz  (Split Mode)\r\n");
            this.COL_FREQ.TextChanged += new System.EventHandler(this.COL_FREQ_TextChanged);
            // 
            // L_BAND
            // 
            this.L_BAND.AutoSize = true;
            this.L_BAND.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_BAND.Location = new Point(5, 379);
            this.L_BAND.Name = "L_BAND";
            this.L_BAND.Size = new Size(40, 13);
            this.L_BAND.TabIndex = 999;
            this.L_BAND.Text = "Band:";
            // 
            // COL_BAND
            // 
            this.COL_BAND.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_BAND.Location = new Point(72, 375);
            this.COL_BAND.Name = "COL_BAND";
            this.COL_BAND.Size = new Size(86, 20);
            this.COL_BAND.TabIndex = 47;
            this.COL_BAND.Tag = "";
            this.toolTip2.SetToolTip(this.COL_BAND, resources.GetString("COL_BAND.ToolTip"));
            this.toolTip1.SetToolTip(this.COL_BAND, "Band Code for Transceive Frequency (Non Split) \r\nTransmit Frequency (Split)");
            this.COL_BAND.DoubleClick += new System.EventHandler(this.COL_BAND_DoubleClick);
            this.COL_BAND.KeyUp += new System.Windows.Forms.KeyEventHandler(this.COL_BAND_KeyUp);
            this.COL_BAND.Leave += new System.EventHandler(this.COL_BAND_Leave);
            // 
            // L_MODE
            // 
            this.L_MODE.AutoSize = true;
            this.L_MODE.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_MODE.Location = new Point(5, 425);
            this.L_MODE.Name = "L_MODE";
            this.L_MODE.Size = new Size(42, 13);
            this.L_MODE.TabIndex = 999;
            this.L_MODE.Text = "Mode:";
            // 
            // COL_MODE
            // 
            this.COL_MODE.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_MODE.Location = new Point(72, 421);
            this.COL_MODE.Name = "COL_MODE";
            this.COL_MODE.Size = new Size(96, 20);
            this.COL_MODE.TabIndex = 50;
            this.COL_MODE.Tag = "";
            this.toolTip2.SetToolTip(this.COL_MODE, "AM, CW, SSB, RTTY, etc.");
            this.toolTip1.SetToolTip(this.COL_MODE, "ADIF 2 Mode");
            // 
            // COL_BAND_RX
            // 
            this.COL_BAND_RX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_BAND_RX.Location = new Point(158, 375);
            this.COL_BAND_RX.Name = "COL_BAND_RX";
            this.COL_BAND_RX.Size = new Size(86, 20);
            this.COL_BAND_RX.TabIndex = 48;
            this.COL_BAND_RX.Tag = "";
            this.toolTip2.SetToolTip(this.COL_BAND_RX, resources.GetString("COL_BAND_RX.ToolTip"));
            this.toolTip1.SetToolTip(this.COL_BAND_RX, "Band Code for Receive Freq (Split Mode)\r\nBlank (Non Split Mode)\r\n\r\n");
            this.COL_BAND_RX.DoubleClick += new System.EventHandler(this.COL_BAND_RX_DoubleClick);
            this.COL_BAND_RX.KeyUp += new System.Windows.Forms.KeyEventHandler(this.COL_BAND_RX_KeyUp);
            this.COL_BAND_RX.Leave += new System.EventHandler(this.COL_BAND_RX_Leave);
            // 
            // COL_FREQ_RX
            // 
            this.COL_FREQ_RX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_FREQ_RX.Location = new Point(158, 353);
            this.COL_FREQ_RX.Name = "COL_FREQ_RX";
            this.COL_FREQ_RX.Size = new Size(86, 20);
            this.COL_FREQ_RX.TabIndex = 46;
            this.COL_FREQ_RX.Tag = "";
            this.toolTip2.SetToolTip(this.COL_FREQ_RX, "When Freq RX Hz is Entered here,\r\nFreq RX MHz is Calculated,\r\nBand RX is Calculated" +
                    " from Config Tables");
            this.toolTip1.SetToolTip(this.COL_FREQ_RX, "Receive Freq RX Hz  (Split Mode)\r\nBlank (non-Split Mode)\r\n");
            this.COL_FREQ_RX.TextChanged += new System.EventHandler(this.COL_FREQ_RX_TextChanged);
            // 
            // L_RST_RCVD
            // 
            this.L_RST_RCVD.AutoSize = true;
            this.L_RST_RCVD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_RST_RCVD.Location = new Point(5, 449);
            this.L_RST_RCVD.Name = "L_RST_RCVD";
            this.L_RST_RCVD.Size = new Size(57, 13);
            this.L_RST_RCVD.TabIndex = 999;
            this.L_RST_RCVD.Text = "RST RX:";
            // 
            // COL_RST_RCVD
            // 
            this.COL_RST_RCVD.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_RST_RCVD.Location = new Point(72, 444);
            this.COL_RST_RCVD.Name = "COL_RST_RCVD";
            this.COL_RST_RCVD.Size = new Size(96, 20);
            this.COL_RST_RCVD.TabIndex = 53;
            this.COL_RST_RCVD.Tag = "";
            this.toolTip2.SetToolTip(this.COL_RST_RCVD, "RS for phone \r\nRST for CW, Data, Image\r\n+nn dB (optional)");
            this.toolTip1.SetToolTip(this.COL_RST_RCVD, "RST Received from Contacted Station");
            // 
            // L_RST_SENT
            // 
            this.L_RST_SENT.AutoSize = true;
            this.L_RST_SENT.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_RST_SENT.Location = new Point(5, 471);
            this.L_RST_SENT.Name = "L_RST_SENT";
            this.L_RST_SENT.Size = new Size(56, 13);
            this.L_RST_SENT.TabIndex = 999;
            this.L_RST_SENT.Text = "RST TX:";
            // 
            // COL_RST_SENT
            // 
            this.COL_RST_SENT.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_RST_SENT.Location = new Point(72, 466);
            this.COL_RST_SENT.Name = "COL_RST_SENT";
            this.COL_RST_SENT.Size = new Size(96, 20);
            this.COL_RST_SENT.TabIndex = 54;
            this.COL_RST_SENT.Tag = "";
            this.toolTip2.SetToolTip(this.COL_RST_SENT, "RS for phone \r\nRST for CW, Data, Image\r\n+nn dB (optional)");
            this.toolTip1.SetToolTip(this.COL_RST_SENT, "RST Sent to Contacted Station");
            // 
            // L_NAME
            // 
            this.L_NAME.AutoSize = true;
            this.L_NAME.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_NAME.Location = new Point(5, 235);
            this.L_NAME.Name = "L_NAME";
            this.L_NAME.Size = new Size(65, 13);
            this.L_NAME.TabIndex = 999;
            this.L_NAME.Text = "His Name:";
            // 
            // COL_NAME
            // 
            this.COL_NAME.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_NAME.Location = new Point(85, 232);
            this.COL_NAME.Name = "COL_NAME";
            this.COL_NAME.Size = new Size(233, 20);
            this.COL_NAME.TabIndex = 36;
            this.COL_NAME.Tag = "";
            this.toolTip1.SetToolTip(this.COL_NAME, "Contacted Station Operator Name");
            // 
            // COL_FREQ_RX_MHZ
            // 
            this.COL_FREQ_RX_MHZ.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_FREQ_RX_MHZ.Location = new Point(158, 332);
            this.COL_FREQ_RX_MHZ.Name = "COL_FREQ_RX_MHZ";
            this.COL_FREQ_RX_MHZ.Size = new Size(86, 20);
            this.COL_FREQ_RX_MHZ.TabIndex = 44;
            this.COL_FREQ_RX_MHZ.Tag = "";
            this.toolTip2.SetToolTip(this.COL_FREQ_RX_MHZ, "When Freq MHz is Entered here,\r\nFreq RX Hz is Calculated,\r\nBand RX is Calculated from" +
                    " Config Tables");
            this.toolTip1.SetToolTip(this.COL_FREQ_RX_MHZ, "Receive Freq MHz (Split Mode)\r\nBlank (non-Split Mode)\r\n");
            this.COL_FREQ_RX_MHZ.DoubleClick += new System.EventHandler(this.COL_FREQ_RX_MHZ_DoubleClick);
            this.COL_FREQ_RX_MHZ.Leave += new System.EventHandler(this.COL_FREQ_RX_MHZ_Leave);
            // 
            // L_TX
            // 
            this.L_TX.AutoSize = true;
            this.L_TX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_TX.Location = new Point(72, 316);
            this.L_TX.Name = "L_TX";
            this.L_TX.Size = new Size(32, 13);
            this.L_TX.TabIndex = 999;
            this.L_TX.Text = "TRX";
            // 
            // L_RX
            // 
            this.L_RX.AutoSize = true;
            this.L_RX.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_RX.Location = new Point(169, 316);
            this.L_RX.Name = "L_RX";
            this.L_RX.Size = new Size(61, 13);
            this.L_RX.TabIndex = 999;
            this.L_RX.Text = "RX (Split)";
            // 
            // L_Comment
            // 
            this.L_Comment.AutoSize = true;
            this.L_Comment.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_Comment.Location = new Point(8, 495);
            this.L_Comment.Name = "L_Comment";
            this.L_Comment.Size = new Size(62, 13);
            this.L_Comment.TabIndex = 999;
            this.L_Comment.Text = "Comment:";
            // 
            // COL_COMMENT
            // 
            this.COL_COMMENT.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_COMMENT.Location = new Point(8, 511);
            this.COL_COMMENT.Multiline = true;
            this.COL_COMMENT.Name = "COL_COMMENT";
            this.COL_COMMENT.Size = new Size(558, 50);
            this.COL_COMMENT.TabIndex = 58;
            this.COL_COMMENT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_COMMENT, "QSO Comments");
            this.COL_COMMENT.TextChanged += new System.EventHandler(this.COL_COMMENT_TextChanged);
            // 
            // COL_NOTES
            // 
            this.COL_NOTES.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_NOTES.Location = new Point(572, 523);
            this.COL_NOTES.Multiline = true;
            this.COL_NOTES.Name = "COL_NOTES";
            this.COL_NOTES.Size = new Size(486, 38);
            this.COL_NOTES.TabIndex = 59;
            this.COL_NOTES.Tag = "";
            this.toolTip2.SetToolTip(this.COL_NOTES, "Used for Specific Log Information in MARS Operating Mode");
            this.toolTip1.SetToolTip(this.COL_NOTES, "QSO Notes");
            this.COL_NOTES.TextChanged += new System.EventHandler(this.COL_NOTES_TextChanged);
            // 
            // L_NOTES
            // 
            this.L_NOTES.AutoSize = true;
            this.L_NOTES.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_NOTES.Location = new Point(572, 507);
            this.L_NOTES.Name = "L_NOTES";
            this.L_NOTES.Size = new Size(44, 13);
            this.L_NOTES.TabIndex = 999;
            this.L_NOTES.Text = "Notes:";
            // 
            // L_XCVR_TRX_Freq
            // 
            this.L_XCVR_TRX_Freq.AutoSize = true;
            this.L_XCVR_TRX_Freq.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR_TRX_Freq.Location = new Point(319, 42);
            this.L_XCVR_TRX_Freq.Name = "L_XCVR_TRX_Freq";
            this.L_XCVR_TRX_Freq.Size = new Size(79, 20);
            this.L_XCVR_TRX_Freq.TabIndex = 999;
            this.L_XCVR_TRX_Freq.Text = "TRX FREQ:";
            this.L_XCVR_TRX_Freq.TextAlign = ContentAlignment.MiddleRight;
            // 
            // T_XCVR_TX_FREQ
            // 
            this.T_XCVR_TX_FREQ.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.T_XCVR_TX_FREQ.Location = new Point(400, 40);
            this.T_XCVR_TX_FREQ.Name = "T_XCVR_TX_FREQ";
            this.T_XCVR_TX_FREQ.ReadOnly = true;
            this.T_XCVR_TX_FREQ.Size = new Size(120, 26);
            this.T_XCVR_TX_FREQ.TabIndex = 999;
            this.T_XCVR_TX_FREQ.TabStop = false;
            this.T_XCVR_TX_FREQ.Tag = "";
            this.T_XCVR_TX_FREQ.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.T_XCVR_TX_FREQ, "XCVE Frequency (Non-Split) \r\nTX Frequency (Split)");
            // 
            // L_XCVR_EmissionMode
            // 
            this.L_XCVR_EmissionMode.AutoSize = true;
            this.L_XCVR_EmissionMode.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR_EmissionMode.Location = new Point(521, 68);
            this.L_XCVR_EmissionMode.Name = "L_XCVR_EmissionMode";
            this.L_XCVR_EmissionMode.Size = new Size(52, 20);
            this.L_XCVR_EmissionMode.TabIndex = 999;
            this.L_XCVR_EmissionMode.Text = "MODE:";
            this.L_XCVR_EmissionMode.TextAlign = ContentAlignment.MiddleRight;
            // 
            // T_XCVR_EmissionMode
            // 
            this.T_XCVR_EmissionMode.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.T_XCVR_EmissionMode.Location = new Point(573, 65);
            this.T_XCVR_EmissionMode.Name = "T_XCVR_EmissionMode";
            this.T_XCVR_EmissionMode.ReadOnly = true;
            this.T_XCVR_EmissionMode.Size = new Size(126, 26);
            this.T_XCVR_EmissionMode.TabIndex = 999;
            this.T_XCVR_EmissionMode.TabStop = false;
            this.T_XCVR_EmissionMode.Tag = "";
            this.toolTip2.SetToolTip(this.T_XCVR_EmissionMode, "Differs from ADIF or LoTW Modes, i.e.FSK instead  of RTTY");
            this.toolTip1.SetToolTip(this.T_XCVR_EmissionMode, "XCVR Emission Mode");
            // 
            // L_XCVR_FreqSource
            // 
            this.L_XCVR_FreqSource.AutoSize = true;
            this.L_XCVR_FreqSource.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR_FreqSource.Location = new Point(532, 42);
            this.L_XCVR_FreqSource.Name = "L_XCVR_FreqSource";
            this.L_XCVR_FreqSource.Size = new Size(40, 20);
            this.L_XCVR_FreqSource.TabIndex = 999;
            this.L_XCVR_FreqSource.Text = "SRC:";
            this.L_XCVR_FreqSource.TextAlign = ContentAlignment.MiddleRight;
            // 
            // T_XCVR_FreqSource
            // 
            this.T_XCVR_FreqSource.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.T_XCVR_FreqSource.Location = new Point(573, 39);
            this.T_XCVR_FreqSource.Name = "T_XCVR_FreqSource";
            this.T_XCVR_FreqSource.ReadOnly = true;
            this.T_XCVR_FreqSource.Size = new Size(72, 26);
            this.T_XCVR_FreqSource.TabIndex = 999;
            this.T_XCVR_FreqSource.TabStop = false;
            this.T_XCVR_FreqSource.Tag = "";
            this.T_XCVR_FreqSource.Text = "VFO-B";
            this.toolTip2.SetToolTip(this.T_XCVR_FreqSource, "XCVR may use several VFOs or Memory Channels");
            this.toolTip1.SetToolTip(this.T_XCVR_FreqSource, "XCVR Source for Frequency & Mode");
            // 
            // L_XCVR_Memory_NR
            // 
            this.L_XCVR_Memory_NR.AutoSize = true;
            this.L_XCVR_Memory_NR.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR_Memory_NR.Location = new Point(648, 42);
            this.L_XCVR_Memory_NR.Name = "L_XCVR_Memory_NR";
            this.L_XCVR_Memory_NR.Size = new Size(51, 20);
            this.L_XCVR_Memory_NR.TabIndex = 999;
            this.L_XCVR_Memory_NR.Text = "MEM#:";
            this.L_XCVR_Memory_NR.TextAlign = ContentAlignment.MiddleRight;
            // 
            // T_XCVR_MemoryNR
            // 
            this.T_XCVR_MemoryNR.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.T_XCVR_MemoryNR.Location = new Point(701, 39);
            this.T_XCVR_MemoryNR.Name = "T_XCVR_MemoryNR";
            this.T_XCVR_MemoryNR.ReadOnly = true;
            this.T_XCVR_MemoryNR.Size = new Size(45, 26);
            this.T_XCVR_MemoryNR.TabIndex = 999;
            this.T_XCVR_MemoryNR.TabStop = false;
            this.T_XCVR_MemoryNR.Tag = "";
            this.T_XCVR_MemoryNR.Text = "456";
            this.toolTip1.SetToolTip(this.T_XCVR_MemoryNR, "Memory Number");
            // 
            // L_XCVR_MemoryName
            // 
            this.L_XCVR_MemoryName.AutoSize = true;
            this.L_XCVR_MemoryName.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR_MemoryName.Location = new Point(747, 42);
            this.L_XCVR_MemoryName.Name = "L_XCVR_MemoryName";
            this.L_XCVR_MemoryName.Size = new Size(51, 20);
            this.L_XCVR_MemoryName.TabIndex = 999;
            this.L_XCVR_MemoryName.Text = "NAME:";
            this.L_XCVR_MemoryName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // T_XCVR_MemoryName
            // 
            this.T_XCVR_MemoryName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.T_XCVR_MemoryName.Location = new Point(813, 39);
            this.T_XCVR_MemoryName.Name = "T_XCVR_MemoryName";
            this.T_XCVR_MemoryName.ReadOnly = true;
            this.T_XCVR_MemoryName.Size = new Size(169, 26);
            this.T_XCVR_MemoryName.TabIndex = 999;
            this.T_XCVR_MemoryName.TabStop = false;
            this.T_XCVR_MemoryName.Tag = "";
            this.toolTip1.SetToolTip(this.T_XCVR_MemoryName, "Memory Name");
            // 
            // L_XCVR_SignalLevel
            // 
            this.L_XCVR_SignalLevel.AutoSize = true;
            this.L_XCVR_SignalLevel.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR_SignalLevel.Location = new Point(985, 68);
            this.L_XCVR_SignalLevel.Name = "L_XCVR_SignalLevel";
            this.L_XCVR_SignalLevel.Size = new Size(36, 20);
            this.L_XCVR_SignalLevel.TabIndex = 999;
            this.L_XCVR_SignalLevel.Text = "SIG:";
            this.L_XCVR_SignalLevel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // T_XCVR_SignalLevel
            // 
            this.T_XCVR_SignalLevel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.T_XCVR_SignalLevel.Location = new Point(1021, 65);
            this.T_XCVR_SignalLevel.Name = "T_XCVR_SignalLevel";
            this.T_XCVR_SignalLevel.ReadOnly = true;
            this.T_XCVR_SignalLevel.Size = new Size(67, 26);
            this.T_XCVR_SignalLevel.TabIndex = 999;
            this.T_XCVR_SignalLevel.TabStop = false;
            this.T_XCVR_SignalLevel.Tag = "";
            this.toolTip2.SetToolTip(this.T_XCVR_SignalLevel, "S0 - S9, S9+5 - S9+60");
            this.toolTip1.SetToolTip(this.T_XCVR_SignalLevel, "Signal Level");
            // 
            // B_NOW_ON_and_OFF
            // 
            this.B_NOW_ON_and_OFF.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_NOW_ON_and_OFF.Location = new Point(226, 255);
            this.B_NOW_ON_and_OFF.Name = "B_NOW_ON_and_OFF";
            this.B_NOW_ON_and_OFF.Size = new Size(25, 61);
            this.B_NOW_ON_and_OFF.TabIndex = 39;
            this.B_NOW_ON_and_OFF.Tag = "";
            this.B_NOW_ON_and_OFF.Text = "NOW";
            this.toolTip1.SetToolTip(this.B_NOW_ON_and_OFF, "Current UTC --> Time ON and Time OFF");
            this.B_NOW_ON_and_OFF.UseVisualStyleBackColor = true;
            this.B_NOW_ON_and_OFF.Click += new System.EventHandler(this.B_NOW_ON_and_OFF_Click);
            // 
            // B_NOW_ON
            // 
            this.B_NOW_ON.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_NOW_ON.Location = new Point(250, 255);
            this.B_NOW_ON.Name = "B_NOW_ON";
            this.B_NOW_ON.Size = new Size(70, 20);
            this.B_NOW_ON.TabIndex = 40;
            this.B_NOW_ON.Tag = "";
            this.B_NOW_ON.Text = "ON  now";
            this.toolTip1.SetToolTip(this.B_NOW_ON, "Current UTC --> Time ON Only");
            this.B_NOW_ON.UseVisualStyleBackColor = true;
            this.B_NOW_ON.Click += new System.EventHandler(this.B_NOW_ON_Click);
            // 
            // B_NOW_OFF
            // 
            this.B_NOW_OFF.Font = new Font("Microsoft Sans Serif", 8F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_NOW_OFF.Location = new Point(250, 275);
            this.B_NOW_OFF.Name = "B_NOW_OFF";
            this.B_NOW_OFF.Size = new Size(70, 20);
            this.B_NOW_OFF.TabIndex = 41;
            this.B_NOW_OFF.Tag = "";
            this.B_NOW_OFF.Text = "OFF now";
            this.toolTip1.SetToolTip(this.B_NOW_OFF, "Current UTC --> Time OFF Only");
            this.B_NOW_OFF.UseVisualStyleBackColor = true;
            this.B_NOW_OFF.Click += new System.EventHandler(this.B_NOW_OFF_Click);
            // 
            // B_GrabFreqAndMode
            // 
            this.B_GrabFreqAndMode.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_GrabFreqAndMode.Location = new Point(244, 332);
            this.B_GrabFreqAndMode.Name = "B_GrabFreqAndMode";
            this.B_GrabFreqAndMode.Size = new Size(46, 64);
            this.B_GrabFreqAndMode.TabIndex = 49;
            this.B_GrabFreqAndMode.Tag = "";
            this.B_GrabFreqAndMode.Text = "Grab Freq Mode";
            this.toolTip1.SetToolTip(this.B_GrabFreqAndMode, "Grab Displayed Frequency and Mode For Log");
            this.B_GrabFreqAndMode.UseVisualStyleBackColor = true;
            this.B_GrabFreqAndMode.Click += new System.EventHandler(this.B_GrabFreqAndMode_Click);
            // 
            // B_GrabSignalLevel
            // 
            this.B_GrabSignalLevel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_GrabSignalLevel.Location = new Point(167, 444);
            this.B_GrabSignalLevel.Name = "B_GrabSignalLevel";
            this.B_GrabSignalLevel.Size = new Size(51, 55);
            this.B_GrabSignalLevel.TabIndex = 55;
            this.B_GrabSignalLevel.Tag = "";
            this.B_GrabSignalLevel.Text = "Grab Signal Level";
            this.toolTip1.SetToolTip(this.B_GrabSignalLevel, "Reset / Grab Signal Level\r\n from Transceiver Info Section");
            this.toolTip2.SetToolTip(this.B_GrabSignalLevel, "Click Left Side to Reset Max Signal Level\r\nClick Right Side to Grab Max Signal Le" +
                    "vel\r\n\r\nUses Transceiver Supplied Signal Level in Display");
            this.B_GrabSignalLevel.UseVisualStyleBackColor = true;
            this.B_GrabSignalLevel.Click += new System.EventHandler(this.B_GrabSignalLevel_Click);
            // 
            // L_QSO_QSL_Mode
            // 
            this.L_QSO_QSL_Mode.AutoSize = true;
            this.L_QSO_QSL_Mode.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_QSO_QSL_Mode.Location = new Point(243, 140);
            this.L_QSO_QSL_Mode.Name = "L_QSO_QSL_Mode";
            this.L_QSO_QSL_Mode.Size = new Size(71, 17);
            this.L_QSO_QSL_Mode.TabIndex = 999;
            this.L_QSO_QSL_Mode.Tag = "";
            this.L_QSO_QSL_Mode.Text = "QSO MODE";
            this.L_QSO_QSL_Mode.TextAlign = ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.L_QSO_QSL_Mode, "Shows Current Status: QSO / QSL Mode");
            this.toolTip2.SetToolTip(this.L_QSO_QSL_Mode, resources.GetString("L_QSO_QSL_Mode.ToolTip"));
            // 
            // L_EditViewMode
            // 
            this.L_EditViewMode.AutoSize = true;
            this.L_EditViewMode.Font = new Font("Arial Narrow", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_EditViewMode.Location = new Point(164, 21);
            this.L_EditViewMode.Name = "L_EditViewMode";
            this.L_EditViewMode.Size = new Size(75, 17);
            this.L_EditViewMode.TabIndex = 999;
            this.L_EditViewMode.Tag = "";
            this.L_EditViewMode.Text = "VIEW MODE";
            this.L_EditViewMode.TextAlign = ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.L_EditViewMode, "Shows Status of EDIT / VIEW Mode");
            // 
            // B_Clear_QSO
            // 
            this.B_Clear_QSO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_Clear_QSO.Location = new Point(85, 88);
            this.B_Clear_QSO.Name = "B_Clear_QSO";
            this.B_Clear_QSO.Size = new Size(75, 23);
            this.B_Clear_QSO.TabIndex = 12;
            this.B_Clear_QSO.Tag = "";
            this.B_Clear_QSO.Text = "Clear QSO";
            this.toolTip1.SetToolTip(this.B_Clear_QSO, "Clear QSO Data");
            this.toolTip2.SetToolTip(this.B_Clear_QSO, "Only Active when New QSO or Existing QSO is being Edited");
            this.B_Clear_QSO.UseVisualStyleBackColor = true;
            this.B_Clear_QSO.Click += new System.EventHandler(this.B_Clear_QSO_Click);
            // 
            // COL_USER_DEFINED_1
            // 
            this.COL_USER_DEFINED_1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_USER_DEFINED_1.Location = new Point(169, 421);
            this.COL_USER_DEFINED_1.Name = "COL_USER_DEFINED_1";
            this.COL_USER_DEFINED_1.Size = new Size(96, 20);
            this.COL_USER_DEFINED_1.TabIndex = 51;
            this.COL_USER_DEFINED_1.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_1, "USB, LSB, Various Digital SubModes");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_1, "ADIF 3 Sub Mode");
            // 
            // COL_USER_DEFINED_0
            // 
            this.COL_USER_DEFINED_0.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.COL_USER_DEFINED_0.Location = new Point(267, 421);
            this.COL_USER_DEFINED_0.Name = "COL_USER_DEFINED_0";
            this.COL_USER_DEFINED_0.Size = new Size(51, 20);
            this.COL_USER_DEFINED_0.TabIndex = 52;
            this.COL_USER_DEFINED_0.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_0, "CW, PHONE, DATA, IMAGE");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_0, "LoTW Mode Group");
            // 
            // L_MODE_2
            // 
            this.L_MODE_2.AutoSize = true;
            this.L_MODE_2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_MODE_2.Location = new Point(72, 405);
            this.L_MODE_2.Name = "L_MODE_2";
            this.L_MODE_2.Size = new Size(42, 13);
            this.L_MODE_2.TabIndex = 999;
            this.L_MODE_2.Text = "Mode:";
            // 
            // L_SUB_MODE
            // 
            this.L_SUB_MODE.AutoSize = true;
            this.L_SUB_MODE.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_SUB_MODE.Location = new Point(169, 405);
            this.L_SUB_MODE.Name = "L_SUB_MODE";
            this.L_SUB_MODE.Size = new Size(64, 13);
            this.L_SUB_MODE.TabIndex = 999;
            this.L_SUB_MODE.Text = "SubMode:";
            // 
            // L_MODE_GROUP
            // 
            this.L_MODE_GROUP.AutoSize = true;
            this.L_MODE_GROUP.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_MODE_GROUP.Location = new Point(267, 405);
            this.L_MODE_GROUP.Name = "L_MODE_GROUP";
            this.L_MODE_GROUP.Size = new Size(45, 13);
            this.L_MODE_GROUP.TabIndex = 999;
            this.L_MODE_GROUP.Text = "Group:";
            // 
            // B_ShowProperties
            // 
            this.B_ShowProperties.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_ShowProperties.Location = new Point(164, 39);
            this.B_ShowProperties.Name = "B_ShowProperties";
            this.B_ShowProperties.Size = new Size(75, 23);
            this.B_ShowProperties.TabIndex = 16;
            this.B_ShowProperties.Text = "Show";
            this.toolTip1.SetToolTip(this.B_ShowProperties, "Show Row Status Information for DataSet (Debugging)");
            this.B_ShowProperties.UseVisualStyleBackColor = true;
            this.B_ShowProperties.Click += new System.EventHandler(this.B_ShowProperties_Click);
            // 
            // B_Undo_QSO
            // 
            this.B_Undo_QSO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_Undo_QSO.Location = new Point(85, 137);
            this.B_Undo_QSO.Name = "B_Undo_QSO";
            this.B_Undo_QSO.Size = new Size(75, 23);
            this.B_Undo_QSO.TabIndex = 14;
            this.B_Undo_QSO.Tag = "";
            this.B_Undo_QSO.Text = "Undo QSO";
            this.toolTip1.SetToolTip(this.B_Undo_QSO, "Undo QSO");
            this.toolTip2.SetToolTip(this.B_Undo_QSO, "Only Active when QSO has been Saved");
            this.B_Undo_QSO.UseVisualStyleBackColor = true;
            this.B_Undo_QSO.Click += new System.EventHandler(this.B_Undo_QSO_Click);
            // 
            // B_Save_QSO
            // 
            this.B_Save_QSO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_Save_QSO.Location = new Point(85, 113);
            this.B_Save_QSO.Name = "B_Save_QSO";
            this.B_Save_QSO.Size = new Size(75, 23);
            this.B_Save_QSO.TabIndex = 13;
            this.B_Save_QSO.Tag = "";
            this.B_Save_QSO.Text = "Save QSO";
            this.toolTip1.SetToolTip(this.B_Save_QSO, "Save QSO");
            this.toolTip2.SetToolTip(this.B_Save_QSO, "Only Active when New QSO or QSO is being Edited");
            this.B_Save_QSO.UseVisualStyleBackColor = true;
            this.B_Save_QSO.Click += new System.EventHandler(this.B_Save_QSO_Click);
            // 
            // B_OFF_EQ_ON
            // 
            this.B_OFF_EQ_ON.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_OFF_EQ_ON.Location = new Point(250, 296);
            this.B_OFF_EQ_ON.Name = "B_OFF_EQ_ON";
            this.B_OFF_EQ_ON.Size = new Size(70, 20);
            this.B_OFF_EQ_ON.TabIndex = 42;
            this.B_OFF_EQ_ON.Tag = "";
            this.B_OFF_EQ_ON.Text = "OFF=ON";
            this.toolTip1.SetToolTip(this.B_OFF_EQ_ON, "Copy Time ON --> Time OFF");
            this.B_OFF_EQ_ON.UseVisualStyleBackColor = true;
            this.B_OFF_EQ_ON.Click += new System.EventHandler(this.B_OFF_EQ_ON_Click);
            // 
            // L_XCVR_RX_Freq
            // 
            this.L_XCVR_RX_Freq.AutoSize = true;
            this.L_XCVR_RX_Freq.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR_RX_Freq.Location = new Point(327, 68);
            this.L_XCVR_RX_Freq.Name = "L_XCVR_RX_Freq";
            this.L_XCVR_RX_Freq.Size = new Size(71, 20);
            this.L_XCVR_RX_Freq.TabIndex = 999;
            this.L_XCVR_RX_Freq.Text = "RX FREQ:";
            this.L_XCVR_RX_Freq.TextAlign = ContentAlignment.MiddleRight;
            // 
            // T_XCVR_RX_FREQ
            // 
            this.T_XCVR_RX_FREQ.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.T_XCVR_RX_FREQ.Location = new Point(400, 65);
            this.T_XCVR_RX_FREQ.Name = "T_XCVR_RX_FREQ";
            this.T_XCVR_RX_FREQ.ReadOnly = true;
            this.T_XCVR_RX_FREQ.Size = new Size(120, 26);
            this.T_XCVR_RX_FREQ.TabIndex = 999;
            this.T_XCVR_RX_FREQ.TabStop = false;
            this.T_XCVR_RX_FREQ.Tag = "";
            this.T_XCVR_RX_FREQ.TextAlign = HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.T_XCVR_RX_FREQ, "RX Frequency (Split) \r\nBlank (Non-Split)");
            // 
            // L_XCVR
            // 
            this.L_XCVR.AutoSize = true;
            this.L_XCVR.Font = new Font("Arial Narrow", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.L_XCVR.Location = new Point(569, 473);
            this.L_XCVR.Name = "L_XCVR";
            this.L_XCVR.Size = new Size(49, 20);
            this.L_XCVR.TabIndex = 999;
            this.L_XCVR.Text = "XCVR:";
            this.L_XCVR.TextAlign = ContentAlignment.MiddleRight;
            // 
            // CB_XCVR
            // 
            this.CB_XCVR.FormattingEnabled = true;
            this.CB_XCVR.Items.AddRange(new object[] {
            "",
            "TS-2000",
            "IC-756",
            "IC-765",
            "IC-7000",
            "IC-706"});
            this.CB_XCVR.Location = new Point(618, 473);
            this.CB_XCVR.Name = "CB_XCVR";
            this.CB_XCVR.Size = new Size(95, 21);
            this.CB_XCVR.TabIndex = 61;
            this.toolTip2.SetToolTip(this.CB_XCVR, "ComboBox of Selections");
            this.toolTip1.SetToolTip(this.CB_XCVR, "XCVR Type / Model");
            // 
            // BN_QSO
            // 
            this.BN_QSO.AddNewItem = null;
            this.BN_QSO.CountItem = this.BN_QSO_CountItem;
            this.BN_QSO.DeleteItem = this.BN_QSO_DeleteQSO;
            this.BN_QSO.Dock = DockStyle.None;
            this.BN_QSO.Items.AddRange(new ToolStripItem[] {
            this.BN_QSO_OpenDB,
            this.BN_QSO_SaveDB,
            this.BN_QSO_UndoDB,
            this.toolStripSeparator3,
            this.BN_QSO_MoveFirstItem,
            this.BN_QSO_MovePreviousItem,
            this.bindingNavigatorSeparator,
            this.BN_QSO_PositionItem,
            this.BN_QSO_CountItem,
            this.bindingNavigatorSeparator1,
            this.BN_QSO_MoveNextItem,
            this.BN_QSO_MoveLastItem,
            this.bindingNavigatorSeparator2,
            this.BN_QSO_Edit_QSO,
            this.BN_QSO_AddNewQSO,
            this.BN_QSO_DeleteQSO,
            this.BN_QSO_SaveQSO,
            this.BN_QSO_UndoQSO,
            this.toolStripSeparator,
            this.cutToolStripButton,
            this.copyToolStripButton,
            this.pasteToolStripButton,
            this.toolStripSeparator1,
            this.helpToolStripButton,
            this.toolStripSeparator2,
            this.toolStripSeparator5});
            this.BN_QSO.Location = new Point(326, 447);
            this.BN_QSO.MoveFirstItem = this.BN_QSO_MoveFirstItem;
            this.BN_QSO.MoveLastItem = this.BN_QSO_MoveLastItem;
            this.BN_QSO.MoveNextItem = this.BN_QSO_MoveNextItem;
            this.BN_QSO.MovePreviousItem = this.BN_QSO_MovePreviousItem;
            this.BN_QSO.Name = "BN_QSO";
            this.BN_QSO.PositionItem = this.BN_QSO_PositionItem;
            this.BN_QSO.Size = new Size(515, 25);
            this.BN_QSO.TabIndex = 61;
            this.BN_QSO.Text = "QSO Navigator";
            // 
            // BN_QSO_CountItem
            // 
            this.BN_QSO_CountItem.AutoToolTip = true;
            this.BN_QSO_CountItem.Name = "BN_QSO_CountItem";
            this.BN_QSO_CountItem.Size = new Size(35, 22);
            this.BN_QSO_CountItem.Text = "of {0}";
            this.BN_QSO_CountItem.ToolTipText = "Total Number of Rows in Table";
            // 
            // BN_QSO_DeleteQSO
            // 
            this.BN_QSO_DeleteQSO.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_DeleteQSO.Image = ((Image)(resources.GetObject("BN_QSO_DeleteQSO.Image")));
            this.BN_QSO_DeleteQSO.Name = "BN_QSO_DeleteQSO";
            this.BN_QSO_DeleteQSO.RightToLeftAutoMirrorImage = true;
            this.BN_QSO_DeleteQSO.Size = new Size(23, 22);
            this.BN_QSO_DeleteQSO.Text = "Delete QSO";
            this.BN_QSO_DeleteQSO.Click += new System.EventHandler(this.BN_QSO_DeleteQSO_Click);
            // 
            // BN_QSO_OpenDB
            // 
            this.BN_QSO_OpenDB.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_OpenDB.Image = ((Image)(resources.GetObject("BN_QSO_OpenDB.Image")));
            this.BN_QSO_OpenDB.ImageTransparentColor = Color.Magenta;
            this.BN_QSO_OpenDB.Name = "BN_QSO_OpenDB";
            this.BN_QSO_OpenDB.Size = new Size(23, 22);
            this.BN_QSO_OpenDB.Text = "&Open DB";
            this.BN_QSO_OpenDB.Click += new System.EventHandler(this.BN_QSO_OpenDB_Click);
            // 
            // BN_QSO_SaveDB
            // 
            this.BN_QSO_SaveDB.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_SaveDB.Image = ((Image)(resources.GetObject("BN_QSO_SaveDB.Image")));
            this.BN_QSO_SaveDB.ImageTransparentColor = Color.Magenta;
            this.BN_QSO_SaveDB.Name = "BN_QSO_SaveDB";
            this.BN_QSO_SaveDB.Size = new Size(23, 22);
            this.BN_QSO_SaveDB.Text = "&Save DB";
            this.BN_QSO_SaveDB.Click += new System.EventHandler(this.BN_QSO_SaveDB_Click);
            // 
            // BN_QSO_UndoDB
            // 
            this.BN_QSO_UndoDB.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_UndoDB.Image = ((Image)(resources.GetObject("BN_QSO_UndoDB.Image")));
            this.BN_QSO_UndoDB.ImageTransparentColor = Color.Magenta;
            this.BN_QSO_UndoDB.Name = "BN_QSO_UndoDB";
            this.BN_QSO_UndoDB.Size = new Size(23, 22);
            this.BN_QSO_UndoDB.Text = "Undo DB";
            this.BN_QSO_UndoDB.Click += new System.EventHandler(this.BN_QSO_UndoDB_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 25);
            // 
            // BN_QSO_MoveFirstItem
            // 
            this.BN_QSO_MoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_MoveFirstItem.Image = ((Image)(resources.GetObject("BN_QSO_MoveFirstItem.Image")));
            this.BN_QSO_MoveFirstItem.Name = "BN_QSO_MoveFirstItem";
            this.BN_QSO_MoveFirstItem.RightToLeftAutoMirrorImage = true;
            this.BN_QSO_MoveFirstItem.Size = new Size(23, 22);
            this.BN_QSO_MoveFirstItem.Text = "Move first";
            this.BN_QSO_MoveFirstItem.ToolTipText = "Move to First Row";
            // 
            // BN_QSO_MovePreviousItem
            // 
            this.BN_QSO_MovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_MovePreviousItem.Image = ((Image)(resources.GetObject("BN_QSO_MovePreviousItem.Image")));
            this.BN_QSO_MovePreviousItem.Name = "BN_QSO_MovePreviousItem";
            this.BN_QSO_MovePreviousItem.RightToLeftAutoMirrorImage = true;
            this.BN_QSO_MovePreviousItem.Size = new Size(23, 22);
            this.BN_QSO_MovePreviousItem.Text = "Move previous";
            this.BN_QSO_MovePreviousItem.ToolTipText = "Move to Previous Row";
            // 
            // bindingNavigatorSeparator
            // 
            this.bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            this.bindingNavigatorSeparator.Size = new Size(6, 25);
            // 
            // BN_QSO_PositionItem
            // 
            this.BN_QSO_PositionItem.AccessibleName = "Position";
            this.BN_QSO_PositionItem.AutoSize = false;
            this.BN_QSO_PositionItem.AutoToolTip = true;
            this.BN_QSO_PositionItem.Name = "BN_QSO_PositionItem";
            this.BN_QSO_PositionItem.Size = new Size(50, 23);
            this.BN_QSO_PositionItem.Text = "0";
            this.BN_QSO_PositionItem.ToolTipText = "Current Position in Table";
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 25);
            // 
            // BN_QSO_MoveNextItem
            // 
            this.BN_QSO_MoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_MoveNextItem.Image = ((Image)(resources.GetObject("BN_QSO_MoveNextItem.Image")));
            this.BN_QSO_MoveNextItem.Name = "BN_QSO_MoveNextItem";
            this.BN_QSO_MoveNextItem.RightToLeftAutoMirrorImage = true;
            this.BN_QSO_MoveNextItem.Size = new Size(23, 22);
            this.BN_QSO_MoveNextItem.Text = "Move next";
            this.BN_QSO_MoveNextItem.ToolTipText = "Move to Next Row";
            // 
            // BN_QSO_MoveLastItem
            // 
            this.BN_QSO_MoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_MoveLastItem.Image = ((Image)(resources.GetObject("BN_QSO_MoveLastItem.Image")));
            this.BN_QSO_MoveLastItem.Name = "BN_QSO_MoveLastItem";
            this.BN_QSO_MoveLastItem.RightToLeftAutoMirrorImage = true;
            this.BN_QSO_MoveLastItem.Size = new Size(23, 22);
            this.BN_QSO_MoveLastItem.Text = "Move last";
            this.BN_QSO_MoveLastItem.ToolTipText = "Move to Last Row";
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new Size(6, 25);
            // 
            // BN_QSO_Edit_QSO
            // 
            this.BN_QSO_Edit_QSO.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_Edit_QSO.Image = ((Image)(resources.GetObject("BN_QSO_Edit_QSO.Image")));
            this.BN_QSO_Edit_QSO.ImageTransparentColor = Color.Magenta;
            this.BN_QSO_Edit_QSO.Name = "BN_QSO_Edit_QSO";
            this.BN_QSO_Edit_QSO.Size = new Size(23, 22);
            this.BN_QSO_Edit_QSO.Text = "Edit QSO";
            this.BN_QSO_Edit_QSO.Click += new System.EventHandler(this.B_Edit_QSO_Click);
            // 
            // BN_QSO_AddNewQSO
            // 
            this.BN_QSO_AddNewQSO.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_AddNewQSO.Image = ((Image)(resources.GetObject("BN_QSO_AddNewQSO.Image")));
            this.BN_QSO_AddNewQSO.ImageTransparentColor = Color.Magenta;
            this.BN_QSO_AddNewQSO.Name = "BN_QSO_AddNewQSO";
            this.BN_QSO_AddNewQSO.Size = new Size(23, 22);
            this.BN_QSO_AddNewQSO.Text = "Add New QSO";
            this.BN_QSO_AddNewQSO.Click += new System.EventHandler(this.BN_QSO_AddNewQSO_Click);
            // 
            // BN_QSO_SaveQSO
            // 
            this.BN_QSO_SaveQSO.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_SaveQSO.Image = ((Image)(resources.GetObject("BN_QSO_SaveQSO.Image")));
            this.BN_QSO_SaveQSO.ImageTransparentColor = Color.Magenta;
            this.BN_QSO_SaveQSO.Name = "BN_QSO_SaveQSO";
            this.BN_QSO_SaveQSO.Size = new Size(23, 22);
            this.BN_QSO_SaveQSO.Text = "&Save QSO";
            this.BN_QSO_SaveQSO.Click += new System.EventHandler(this.BN_QSO_SaveQSO_Click);
            // 
            // BN_QSO_UndoQSO
            // 
            this.BN_QSO_UndoQSO.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.BN_QSO_UndoQSO.Image = ((Image)(resources.GetObject("BN_QSO_UndoQSO.Image")));
            this.BN_QSO_UndoQSO.ImageTransparentColor = Color.Magenta;
            this.BN_QSO_UndoQSO.Name = "BN_QSO_UndoQSO";
            this.BN_QSO_UndoQSO.Size = new Size(23, 22);
            this.BN_QSO_UndoQSO.Text = "Undo QSO";
            this.BN_QSO_UndoQSO.ToolTipText = "Undo QSO";
            this.BN_QSO_UndoQSO.Click += new System.EventHandler(this.BN_QSO_UndoQSO_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new Size(6, 25);
            // 
            // cutToolStripButton
            // 
            this.cutToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.cutToolStripButton.Image = ((Image)(resources.GetObject("cutToolStripButton.Image")));
            this.cutToolStripButton.ImageTransparentColor = Color.Magenta;
            this.cutToolStripButton.Name = "cutToolStripButton";
            this.cutToolStripButton.Size = new Size(23, 22);
            this.cutToolStripButton.Text = "C&ut";
            // 
            // copyToolStripButton
            // 
            this.copyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.copyToolStripButton.Image = ((Image)(resources.GetObject("copyToolStripButton.Image")));
            this.copyToolStripButton.ImageTransparentColor = Color.Magenta;
            this.copyToolStripButton.Name = "copyToolStripButton";
            this.copyToolStripButton.Size = new Size(23, 22);
            this.copyToolStripButton.Text = "&Copy";
            // 
            // pasteToolStripButton
            // 
            this.pasteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.pasteToolStripButton.Image = ((Image)(resources.GetObject("pasteToolStripButton.Image")));
            this.pasteToolStripButton.ImageTransparentColor = Color.Magenta;
            this.pasteToolStripButton.Name = "pasteToolStripButton";
            this.pasteToolStripButton.Size = new Size(23, 22);
            this.pasteToolStripButton.Text = "&Paste";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // helpToolStripButton
            // 
            this.helpToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpToolStripButton.Image = ((Image)(resources.GetObject("helpToolStripButton.Image")));
            this.helpToolStripButton.ImageTransparentColor = Color.Magenta;
            this.helpToolStripButton.Name = "helpToolStripButton";
            this.helpToolStripButton.Size = new Size(23, 22);
            this.helpToolStripButton.Text = "He&lp";
            // 
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 25);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 25);
            //
            // B_UndoDB
            //
            this.B_UndoDB.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_UndoDB.Location = new Point(8, 137);
            this.B_UndoDB.Name = "B_UndoDB";
            this.B_UndoDB.Size = new Size(75, 23);
            this.B_UndoDB.TabIndex = 8;
            this.B_UndoDB.Tag = "MAIN";
            this.B_UndoDB.Text = "Undo DB";
            this.toolTip1.SetToolTip(this.B_UndoDB, "Undo Database Changes");
            this.toolTip2.SetToolTip(this.B_UndoDB, "Only Active when Database is Open with Pending Changes");
            this.B_UndoDB.UseVisualStyleBackColor = true;
            this.B_UndoDB.Click += new System.EventHandler(this.B_UndoDB_Click);
            //
            // B_New_QSO
            //
            this.B_New_QSO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_New_QSO.Location = new Point(85, 39);
            this.B_New_QSO.Name = "B_New_QSO";
            this.B_New_QSO.Size = new Size(75, 23);
            this.B_New_QSO.TabIndex = 10;
            this.B_New_QSO.Tag = "";
            this.B_New_QSO.Text = "New QSO";
            this.toolTip1.SetToolTip(this.B_New_QSO, "Make a NEW QSO Log Entry");
            this.toolTip2.SetToolTip(this.B_New_QSO, "Only Active when Database is OPEN and NOT Editing Another QSO");
            this.B_New_QSO.UseVisualStyleBackColor = true;
            this.B_New_QSO.Click += new System.EventHandler(this.B_New_QSO_Click);
            //
            // B_Edit_QSO
            //
            this.B_Edit_QSO.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_Edit_QSO.Location = new Point(85, 64);
            this.B_Edit_QSO.Name = "B_Edit_QSO";
            this.B_Edit_QSO.Size = new Size(75, 23);
            this.B_Edit_QSO.TabIndex = 11;
            this.B_Edit_QSO.Tag = "";
            this.B_Edit_QSO.Text = "Edit QSO";
            this.toolTip1.SetToolTip(this.B_Edit_QSO, "Edit Currently Selected QSO");
            this.toolTip2.SetToolTip(this.B_Edit_QSO, "Only Active when Database is OPEN and NOT Editing Another QSO");
            this.B_Edit_QSO.UseVisualStyleBackColor = true;
            this.B_Edit_QSO.Click += new System.EventHandler(this.B_Edit_QSO_Click);
            //
            // B_CLR
            //
            this.B_CLR.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_CLR.Location = new Point(164, 88);
            this.B_CLR.Name = "B_CLR";
            this.B_CLR.Size = new Size(39, 23);
            this.B_CLR.TabIndex = 19;
            this.B_CLR.Text = "CLR";
            this.toolTip1.SetToolTip(this.B_CLR, "Clear the Display");
            this.B_CLR.UseVisualStyleBackColor = true;
            this.B_CLR.Click += new System.EventHandler(this.B_CLR_Click);
            //
            // B_DataGridPosition
            //
            this.B_DataGridPosition.Font = new Font("Microsoft Sans Serif", 7F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.B_DataGridPosition.Location = new Point(164, 113);
            this.B_DataGridPosition.Name = "B_DataGridPosition";
        }
    }
}
