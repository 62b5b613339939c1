namespace CalveTix {
    partial class LogEdit_Form
    {
        private void InitializeComponentPart5()
        {
            this.CK_HF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_HF.Location = new System.Drawing.Point(547, 147);
            this.CK_HF.Name = "CK_HF";
            this.CK_HF.Size = new System.Drawing.Size(42, 17);
            this.CK_HF.TabIndex = 28;
            this.CK_HF.Tag = "";
            this.CK_HF.Text = "HF";
            this.toolTip1.SetToolTip(this.CK_HF, "Checked into HF Net");
            this.toolTip2.SetToolTip(this.CK_HF, "While Checked into VHF Net");
            this.CK_HF.UseVisualStyleBackColor = true;
            this.CK_HF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_FieldLocation
            // 
            this.CK_FieldLocation.AutoSize = true;
            this.CK_FieldLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_FieldLocation.Location = new System.Drawing.Point(547, 132);
            this.CK_FieldLocation.Name = "CK_FieldLocation";
            this.CK_FieldLocation.Size = new System.Drawing.Size(106, 17);
            this.CK_FieldLocation.TabIndex = 23;
            this.CK_FieldLocation.Tag = "";
            this.CK_FieldLocation.Text = "Field Location";
            this.toolTip1.SetToolTip(this.CK_FieldLocation, "Operating from Field Location");
            this.CK_FieldLocation.UseVisualStyleBackColor = true;
            this.CK_FieldLocation.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_FieldAntenna
            // 
            this.CK_FieldAntenna.AutoSize = true;
            this.CK_FieldAntenna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_FieldAntenna.Location = new System.Drawing.Point(547, 117);
            this.CK_FieldAntenna.Name = "CK_FieldAntenna";
            this.CK_FieldAntenna.Size = new System.Drawing.Size(104, 17);
            this.CK_FieldAntenna.TabIndex = 22;
            this.CK_FieldAntenna.Tag = "";
            this.CK_FieldAntenna.Text = "Field Antenna";
            this.toolTip1.SetToolTip(this.CK_FieldAntenna, "Using Field Antenna (Temporary Antenna)");
            this.CK_FieldAntenna.UseVisualStyleBackColor = true;
            this.CK_FieldAntenna.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_Mobile
            // 
            this.CK_Mobile.AutoSize = true;
            this.CK_Mobile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_Mobile.Location = new System.Drawing.Point(547, 103);
            this.CK_Mobile.Name = "CK_Mobile";
            this.CK_Mobile.Size = new System.Drawing.Size(63, 17);
            this.CK_Mobile.TabIndex = 24;
            this.CK_Mobile.Tag = "";
            this.CK_Mobile.Text = "Mobile";
            this.toolTip1.SetToolTip(this.CK_Mobile, "Operating from Mobile Vehicle (moving or stationary)");
            this.CK_Mobile.UseVisualStyleBackColor = true;
            this.CK_Mobile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_EmergencyPower
            // 
            this.CK_EmergencyPower.AutoSize = true;
            this.CK_EmergencyPower.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_EmergencyPower.Location = new System.Drawing.Point(547, 88);
            this.CK_EmergencyPower.Name = "CK_EmergencyPower";
            this.CK_EmergencyPower.Size = new System.Drawing.Size(127, 17);
            this.CK_EmergencyPower.TabIndex = 21;
            this.CK_EmergencyPower.Tag = "";
            this.CK_EmergencyPower.Text = "Emergency Power";
            this.toolTip1.SetToolTip(this.CK_EmergencyPower, "Using Emergency Power");
            this.CK_EmergencyPower.UseVisualStyleBackColor = true;
            this.CK_EmergencyPower.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_Digital
            // 
            this.CK_Digital.AutoSize = true;
            this.CK_Digital.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_Digital.Location = new System.Drawing.Point(547, 73);
            this.CK_Digital.Name = "CK_Digital";
            this.CK_Digital.Size = new System.Drawing.Size(62, 17);
            this.CK_Digital.TabIndex = 20;
            this.CK_Digital.Tag = "";
            this.CK_Digital.Text = "Digital";
            this.toolTip1.SetToolTip(this.CK_Digital, "Digital Station Capable");
            this.CK_Digital.UseVisualStyleBackColor = true;
            this.CK_Digital.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_MajorRelay
            // 
            this.CK_MajorRelay.AutoSize = true;
            this.CK_MajorRelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_MajorRelay.Location = new System.Drawing.Point(547, 59);
            this.CK_MajorRelay.Name = "CK_MajorRelay";
            this.CK_MajorRelay.Size = new System.Drawing.Size(93, 17);
            this.CK_MajorRelay.TabIndex = 101;
            this.CK_MajorRelay.Tag = "";
            this.CK_MajorRelay.Text = "Major Relay";
            this.toolTip1.SetToolTip(this.CK_MajorRelay, "Checked into HF Net");
            this.toolTip2.SetToolTip(this.CK_MajorRelay, "While Checked into VHF Net");
            this.CK_MajorRelay.UseVisualStyleBackColor = true;
            this.CK_MajorRelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_MinorRelay
            // 
            this.CK_MinorRelay.AutoSize = true;
            this.CK_MinorRelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_MinorRelay.Location = new System.Drawing.Point(547, 45);
            this.CK_MinorRelay.Name = "CK_MinorRelay";
            this.CK_MinorRelay.Size = new System.Drawing.Size(93, 17);
            this.CK_MinorRelay.TabIndex = 100;
            this.CK_MinorRelay.Tag = "";
            this.CK_MinorRelay.Text = "Minor Relay";
            this.toolTip1.SetToolTip(this.CK_MinorRelay, "Checked into HF Net");
            this.toolTip2.SetToolTip(this.CK_MinorRelay, "While Checked into VHF Net");
            this.CK_MinorRelay.UseVisualStyleBackColor = true;
            this.CK_MinorRelay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // L_Modifiers
            // 
            this.L_Modifiers.AutoSize = true;
            this.L_Modifiers.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Modifiers.Location = new System.Drawing.Point(613, 1);
            this.L_Modifiers.Name = "L_Modifiers";
            this.L_Modifiers.Size = new System.Drawing.Size(109, 20);
            this.L_Modifiers.TabIndex = 99;
            this.L_Modifiers.Text = "MODIFIERS";
            // 
            // B_GetWinMor
            // 
            this.B_GetWinMor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_GetWinMor.Location = new System.Drawing.Point(383, 159);
            this.B_GetWinMor.Name = "B_GetWinMor";
            this.B_GetWinMor.Size = new System.Drawing.Size(74, 44);
            this.B_GetWinMor.TabIndex = 16;
            this.B_GetWinMor.Tag = "";
            this.B_GetWinMor.Text = "Get WinMor";
            this.toolTip1.SetToolTip(this.B_GetWinMor, "Get Info From WINMOR RMS Express");
            this.B_GetWinMor.UseVisualStyleBackColor = true;
            this.B_GetWinMor.Click += new System.EventHandler(this.B_GetWinMor_Click);
            // 
            // L_STN_INFORMAL
            // 
            this.L_STN_INFORMAL.AutoSize = true;
            this.L_STN_INFORMAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_STN_INFORMAL.Location = new System.Drawing.Point(547, 246);
            this.L_STN_INFORMAL.Name = "L_STN_INFORMAL";
            this.L_STN_INFORMAL.Size = new System.Drawing.Size(56, 13);
            this.L_STN_INFORMAL.TabIndex = 56;
            this.L_STN_INFORMAL.Text = "Informal:";
            // 
            // COL_SENT_INFORMAL
            // 
            this.COL_SENT_INFORMAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_SENT_INFORMAL.Location = new System.Drawing.Point(673, 242);
            this.COL_SENT_INFORMAL.Name = "COL_SENT_INFORMAL";
            this.COL_SENT_INFORMAL.Size = new System.Drawing.Size(48, 20);
            this.COL_SENT_INFORMAL.TabIndex = 37;
            this.COL_SENT_INFORMAL.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SENT_INFORMAL, "Informal Messages Sent");
            this.COL_SENT_INFORMAL.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // COL_RCVD_INFORMAL
            // 
            this.COL_RCVD_INFORMAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_RCVD_INFORMAL.Location = new System.Drawing.Point(620, 242);
            this.COL_RCVD_INFORMAL.Name = "COL_RCVD_INFORMAL";
            this.COL_RCVD_INFORMAL.Size = new System.Drawing.Size(48, 20);
            this.COL_RCVD_INFORMAL.TabIndex = 36;
            this.COL_RCVD_INFORMAL.Tag = "";
            this.toolTip1.SetToolTip(this.COL_RCVD_INFORMAL, "Informal Messages Received");
            this.COL_RCVD_INFORMAL.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // CK_DNCS
            // 
            this.CK_DNCS.AutoSize = true;
            this.CK_DNCS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_DNCS.Location = new System.Drawing.Point(547, 31);
            this.CK_DNCS.Name = "CK_DNCS";
            this.CK_DNCS.Size = new System.Drawing.Size(60, 17);
            this.CK_DNCS.TabIndex = 27;
            this.CK_DNCS.Tag = "";
            this.CK_DNCS.Text = "DNCS";
            this.toolTip1.SetToolTip(this.CK_DNCS, "Acting as Digital ANCS");
            this.CK_DNCS.UseVisualStyleBackColor = true;
            this.CK_DNCS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // L_LookBack
            // 
            this.L_LookBack.AutoSize = true;
            this.L_LookBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_LookBack.Location = new System.Drawing.Point(6, 239);
            this.L_LookBack.Name = "L_LookBack";
            this.L_LookBack.Size = new System.Drawing.Size(67, 13);
            this.L_LookBack.TabIndex = 99;
            this.L_LookBack.Text = "Lookback:";
            // 
            // T_Lookback
            // 
            this.T_Lookback.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.T_Lookback.Location = new System.Drawing.Point(80, 235);
            this.T_Lookback.Name = "T_Lookback";
            this.T_Lookback.Size = new System.Drawing.Size(88, 20);
            this.T_Lookback.TabIndex = 12;
            this.T_Lookback.Tag = "";
            this.toolTip2.SetToolTip(this.T_Lookback, "Used to Compile NET Designators and NCS Callsigns ComboBox Lists");
            this.toolTip1.SetToolTip(this.T_Lookback, "Lookback Time in Days");
            // 
            // B_Decode_MARS_QSO_Options
            // 
            this.B_Decode_MARS_QSO_Options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Decode_MARS_QSO_Options.Location = new System.Drawing.Point(318, 145);
            this.B_Decode_MARS_QSO_Options.Name = "B_Decode_MARS_QSO_Options";
            this.B_Decode_MARS_QSO_Options.Size = new System.Drawing.Size(59, 26);
            this.B_Decode_MARS_QSO_Options.TabIndex = 14;
            this.B_Decode_MARS_QSO_Options.Tag = "";
            this.B_Decode_MARS_QSO_Options.Text = "Decode";
            this.toolTip1.SetToolTip(this.B_Decode_MARS_QSO_Options, "Decode Comment and Notes into MARS QSO Options");
            this.B_Decode_MARS_QSO_Options.UseVisualStyleBackColor = true;
            this.B_Decode_MARS_QSO_Options.Visible = false;
            this.B_Decode_MARS_QSO_Options.Click += new System.EventHandler(this.B_Decode_MARS_QSO_Options_Click);
            // 
            // L_STN_EEI_Drill
            // 
            this.L_STN_EEI_Drill.AutoSize = true;
            this.L_STN_EEI_Drill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_STN_EEI_Drill.Location = new System.Drawing.Point(547, 225);
            this.L_STN_EEI_Drill.Name = "L_STN_EEI_Drill";
            this.L_STN_EEI_Drill.Size = new System.Drawing.Size(72, 13);
            this.L_STN_EEI_Drill.TabIndex = 99;
            this.L_STN_EEI_Drill.Text = "ECOM Drill:";
            // 
            // COL_SENT_ECOM_DRILL
            // 
            this.COL_SENT_ECOM_DRILL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_SENT_ECOM_DRILL.Location = new System.Drawing.Point(673, 221);
            this.COL_SENT_ECOM_DRILL.Name = "COL_SENT_ECOM_DRILL";
            this.COL_SENT_ECOM_DRILL.Size = new System.Drawing.Size(48, 20);
            this.COL_SENT_ECOM_DRILL.TabIndex = 35;
            this.COL_SENT_ECOM_DRILL.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SENT_ECOM_DRILL, "ECOM Drill Messages Sent");
            this.COL_SENT_ECOM_DRILL.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // COL_RCVD_ECOM_DRILL
            // 
            this.COL_RCVD_ECOM_DRILL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_RCVD_ECOM_DRILL.Location = new System.Drawing.Point(620, 221);
            this.COL_RCVD_ECOM_DRILL.Name = "COL_RCVD_ECOM_DRILL";
            this.COL_RCVD_ECOM_DRILL.Size = new System.Drawing.Size(48, 20);
            this.COL_RCVD_ECOM_DRILL.TabIndex = 34;
            this.COL_RCVD_ECOM_DRILL.Tag = "";
            this.toolTip1.SetToolTip(this.COL_RCVD_ECOM_DRILL, "ECOM Drill Messages Received");
            this.COL_RCVD_ECOM_DRILL.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // L_STN_ECOM
            // 
            this.L_STN_ECOM.AutoSize = true;
            this.L_STN_ECOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_STN_ECOM.Location = new System.Drawing.Point(547, 204);
            this.L_STN_ECOM.Name = "L_STN_ECOM";
            this.L_STN_ECOM.Size = new System.Drawing.Size(46, 13);
            this.L_STN_ECOM.TabIndex = 99;
            this.L_STN_ECOM.Text = "ECOM:";
            // 
            // COL_SENT_ECOM
            // 
            this.COL_SENT_ECOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_SENT_ECOM.Location = new System.Drawing.Point(673, 200);
            this.COL_SENT_ECOM.Name = "COL_SENT_ECOM";
            this.COL_SENT_ECOM.Size = new System.Drawing.Size(48, 20);
            this.COL_SENT_ECOM.TabIndex = 33;
            this.COL_SENT_ECOM.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SENT_ECOM, "ECOM Messages Sent");
            this.COL_SENT_ECOM.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // COL_RCVD_ECOM
            // 
            this.COL_RCVD_ECOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_RCVD_ECOM.Location = new System.Drawing.Point(620, 200);
            this.COL_RCVD_ECOM.Name = "COL_RCVD_ECOM";
            this.COL_RCVD_ECOM.Size = new System.Drawing.Size(48, 20);
            this.COL_RCVD_ECOM.TabIndex = 32;
            this.COL_RCVD_ECOM.Tag = "";
            this.toolTip1.SetToolTip(this.COL_RCVD_ECOM, "ECOM Messages Received");
            this.COL_RCVD_ECOM.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // L_Traffic_Sent
            // 
            this.L_Traffic_Sent.AutoSize = true;
            this.L_Traffic_Sent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Traffic_Sent.Location = new System.Drawing.Point(670, 163);
            this.L_Traffic_Sent.Name = "L_Traffic_Sent";
            this.L_Traffic_Sent.Size = new System.Drawing.Size(37, 13);
            this.L_Traffic_Sent.TabIndex = 99;
            this.L_Traffic_Sent.Text = "Sent:";
            // 
            // L_Traffic_Received
            // 
            this.L_Traffic_Received.AutoSize = true;
            this.L_Traffic_Received.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Traffic_Received.Location = new System.Drawing.Point(614, 163);
            this.L_Traffic_Received.Name = "L_Traffic_Received";
            this.L_Traffic_Received.Size = new System.Drawing.Size(41, 13);
            this.L_Traffic_Received.TabIndex = 99;
            this.L_Traffic_Received.Text = "Rcvd:";
            // 
            // L_StationTraffic
            // 
            this.L_StationTraffic.AutoSize = true;
            this.L_StationTraffic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_StationTraffic.Location = new System.Drawing.Point(547, 181);
            this.L_StationTraffic.Name = "L_StationTraffic";
            this.L_StationTraffic.Size = new System.Drawing.Size(48, 13);
            this.L_StationTraffic.TabIndex = 99;
            this.L_StationTraffic.Text = "Traffic:";
            // 
            // B_Apply_MARS_QSO_Options
            // 
            this.B_Apply_MARS_QSO_Options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Apply_MARS_QSO_Options.Location = new System.Drawing.Point(318, 177);
            this.B_Apply_MARS_QSO_Options.Name = "B_Apply_MARS_QSO_Options";
            this.B_Apply_MARS_QSO_Options.Size = new System.Drawing.Size(59, 26);
            this.B_Apply_MARS_QSO_Options.TabIndex = 15;
            this.B_Apply_MARS_QSO_Options.Tag = "";
            this.B_Apply_MARS_QSO_Options.Text = "Apply";
            this.toolTip1.SetToolTip(this.B_Apply_MARS_QSO_Options, "Apply MARS QSO Options");
            this.toolTip2.SetToolTip(this.B_Apply_MARS_QSO_Options, "Create Coded List in Notes");
            this.B_Apply_MARS_QSO_Options.UseVisualStyleBackColor = true;
            this.B_Apply_MARS_QSO_Options.Visible = false;
            this.B_Apply_MARS_QSO_Options.Click += new System.EventHandler(this.B_Apply_MARS_QSO_Options_Click);
            // 
            // B_Clear_MARS_QSO_Options
            // 
            this.B_Clear_MARS_QSO_Options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Clear_MARS_QSO_Options.Location = new System.Drawing.Point(463, 159);
            this.B_Clear_MARS_QSO_Options.Name = "B_Clear_MARS_QSO_Options";
            this.B_Clear_MARS_QSO_Options.Size = new System.Drawing.Size(74, 44);
            this.B_Clear_MARS_QSO_Options.TabIndex = 17;
            this.B_Clear_MARS_QSO_Options.Tag = "";
            this.B_Clear_MARS_QSO_Options.Text = "Clear Modifiers";
            this.toolTip1.SetToolTip(this.B_Clear_MARS_QSO_Options, "Clear MARS QSO Modifiers");
            this.B_Clear_MARS_QSO_Options.UseVisualStyleBackColor = true;
            this.B_Clear_MARS_QSO_Options.Click += new System.EventHandler(this.B_Clear_MARS_QSO_Options_Click);
            // 
            // B_Duration_1_Hour
            // 
            this.B_Duration_1_Hour.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Duration_1_Hour.Location = new System.Drawing.Point(147, 166);
            this.B_Duration_1_Hour.Name = "B_Duration_1_Hour";
            this.B_Duration_1_Hour.Size = new System.Drawing.Size(54, 23);
            this.B_Duration_1_Hour.TabIndex = 10;
            this.B_Duration_1_Hour.Tag = "";
            this.B_Duration_1_Hour.Text = "1 Hour";
            this.toolTip1.SetToolTip(this.B_Duration_1_Hour, "Force QSO Time ON to 00 or 30 Minutes\r\nForce QSO Time OFF to 60 Minutes Later");
            this.B_Duration_1_Hour.UseVisualStyleBackColor = true;
            this.B_Duration_1_Hour.Click += new System.EventHandler(this.B_Duration_1_Hour_Click);
            // 
            // B_Duration_30_Minutes
            // 
            this.B_Duration_30_Minutes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Duration_30_Minutes.Location = new System.Drawing.Point(87, 166);
            this.B_Duration_30_Minutes.Name = "B_Duration_30_Minutes";
            this.B_Duration_30_Minutes.Size = new System.Drawing.Size(54, 23);
            this.B_Duration_30_Minutes.TabIndex = 9;
            this.B_Duration_30_Minutes.Tag = "";
            this.B_Duration_30_Minutes.Text = "30 Min";
            this.toolTip1.SetToolTip(this.B_Duration_30_Minutes, "Force QSO Time ON to Either 00 or 30 Minutes\r\nTime OFF to 30 Minutes Later");
            this.B_Duration_30_Minutes.UseVisualStyleBackColor = true;
            this.B_Duration_30_Minutes.Click += new System.EventHandler(this.B_Duration_30_Minutes_Click);
            // 
            // B_OFF_at_30
            // 
            this.B_OFF_at_30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_OFF_at_30.Location = new System.Drawing.Point(48, 177);
            this.B_OFF_at_30.Name = "B_OFF_at_30";
            this.B_OFF_at_30.Size = new System.Drawing.Size(33, 23);
            this.B_OFF_at_30.TabIndex = 8;
            this.B_OFF_at_30.Tag = "";
            this.B_OFF_at_30.Text = ":30";
            this.toolTip1.SetToolTip(this.B_OFF_at_30, "Force QSO Time OFF to 30 Minutes");
            this.toolTip2.SetToolTip(this.B_OFF_at_30, "Round Up");
            this.B_OFF_at_30.UseVisualStyleBackColor = true;
            this.B_OFF_at_30.Click += new System.EventHandler(this.B_OFF_at_30_Click);
            // 
            // B_ON_at_30
            // 
            this.B_ON_at_30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ON_at_30.Location = new System.Drawing.Point(48, 154);
            this.B_ON_at_30.Name = "B_ON_at_30";
            this.B_ON_at_30.Size = new System.Drawing.Size(33, 23);
            this.B_ON_at_30.TabIndex = 6;
            this.B_ON_at_30.Tag = "";
            this.B_ON_at_30.Text = ":30";
            this.toolTip1.SetToolTip(this.B_ON_at_30, "Force QSO Time On to 30 Minutes");
            this.toolTip2.SetToolTip(this.B_ON_at_30, "Round Down");
            this.B_ON_at_30.UseVisualStyleBackColor = true;
            this.B_ON_at_30.Click += new System.EventHandler(this.B_ON_at_30_Click);
            // 
            // B_OFF_at_00
            // 
            this.B_OFF_at_00.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_OFF_at_00.Location = new System.Drawing.Point(9, 177);
            this.B_OFF_at_00.Name = "B_OFF_at_00";
            this.B_OFF_at_00.Size = new System.Drawing.Size(33, 23);
            this.B_OFF_at_00.TabIndex = 7;
            this.B_OFF_at_00.Tag = "";
            this.B_OFF_at_00.Text = ":00";
            this.toolTip1.SetToolTip(this.B_OFF_at_00, "Force QSO Time OFF to 00 Minutes");
            this.toolTip2.SetToolTip(this.B_OFF_at_00, "Round Up");
            this.B_OFF_at_00.UseVisualStyleBackColor = true;
            this.B_OFF_at_00.Click += new System.EventHandler(this.B_OFF_at_00_Click);
            // 
            // B_ON_at_00
            // 
            this.B_ON_at_00.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ON_at_00.Location = new System.Drawing.Point(9, 154);
            this.B_ON_at_00.Name = "B_ON_at_00";
            this.B_ON_at_00.Size = new System.Drawing.Size(33, 23);
            this.B_ON_at_00.TabIndex = 5;
            this.B_ON_at_00.Tag = "";
            this.B_ON_at_00.Text = ":00";
            this.toolTip1.SetToolTip(this.B_ON_at_00, "Force QSO Time ON to 00 Minutes");
            this.toolTip2.SetToolTip(this.B_ON_at_00, "Round Down");
            this.B_ON_at_00.UseVisualStyleBackColor = true;
            this.B_ON_at_00.Click += new System.EventHandler(this.B_ON_at_00_Click);
            // 
            // CK_ANCS
            // 
            this.CK_ANCS.AutoSize = true;
            this.CK_ANCS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_ANCS.Location = new System.Drawing.Point(547, 17);
            this.CK_ANCS.Name = "CK_ANCS";
            this.CK_ANCS.Size = new System.Drawing.Size(59, 17);
            this.CK_ANCS.TabIndex = 26;
            this.CK_ANCS.Tag = "";
            this.CK_ANCS.Text = "ANCS";
            this.toolTip1.SetToolTip(this.CK_ANCS, "Acting as ANCS");
            this.CK_ANCS.UseVisualStyleBackColor = true;
            this.CK_ANCS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // CK_NCS
            // 
            this.CK_NCS.AutoSize = true;
            this.CK_NCS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CK_NCS.Location = new System.Drawing.Point(547, 3);
            this.CK_NCS.Name = "CK_NCS";
            this.CK_NCS.Size = new System.Drawing.Size(51, 17);
            this.CK_NCS.TabIndex = 25;
            this.CK_NCS.Tag = "";
            this.CK_NCS.Text = "NCS";
            this.toolTip1.SetToolTip(this.CK_NCS, "Acting as NCS");
            this.CK_NCS.UseVisualStyleBackColor = true;
            this.CK_NCS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            // 
            // L_STN
            // 
            this.L_STN.AutoSize = true;
            this.L_STN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_STN.Location = new System.Drawing.Point(650, 147);
            this.L_STN.Name = "L_STN";
            this.L_STN.Size = new System.Drawing.Size(36, 13);
            this.L_STN.TabIndex = 99;
            this.L_STN.Text = "STN:";
            // 
            // L_STATIONS
            // 
            this.L_STATIONS.AutoSize = true;
            this.L_STATIONS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_STATIONS.Location = new System.Drawing.Point(6, 272);
            this.L_STATIONS.Name = "L_STATIONS";
            this.L_STATIONS.Size = new System.Drawing.Size(57, 13);
            this.L_STATIONS.TabIndex = 99;
            this.L_STATIONS.Text = "Stations:";
            // 
            // COL_STATIONS
            // 
            this.COL_STATIONS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_STATIONS.Location = new System.Drawing.Point(80, 268);
            this.COL_STATIONS.Name = "COL_STATIONS";
            this.COL_STATIONS.Size = new System.Drawing.Size(458, 20);
            this.COL_STATIONS.TabIndex = 13;
            this.COL_STATIONS.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STATIONS, "List of Stations Checked Into Net, Separated by Commas");
            this.COL_STATIONS.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // L_NCS_Informals
            // 
            this.L_NCS_Informals.AutoSize = true;
            this.L_NCS_Informals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NCS_Informals.Location = new System.Drawing.Point(547, 304);
            this.L_NCS_Informals.Name = "L_NCS_Informals";
            this.L_NCS_Informals.Size = new System.Drawing.Size(62, 13);
            this.L_NCS_Informals.TabIndex = 99;
            this.L_NCS_Informals.Text = "Informals:";
            // 
            // COL_NCS_INFORMALS
            // 
            this.COL_NCS_INFORMALS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_NCS_INFORMALS.Location = new System.Drawing.Point(620, 300);
            this.COL_NCS_INFORMALS.Name = "COL_NCS_INFORMALS";
            this.COL_NCS_INFORMALS.Size = new System.Drawing.Size(48, 20);
            this.COL_NCS_INFORMALS.TabIndex = 40;
            this.COL_NCS_INFORMALS.Tag = "";
            this.toolTip2.SetToolTip(this.COL_NCS_INFORMALS, "When YOU Are NCS or ANCS");
            this.toolTip1.SetToolTip(this.COL_NCS_INFORMALS, "Informals Passed on Net");
            this.COL_NCS_INFORMALS.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // L_NCS
            // 
            this.L_NCS.AutoSize = true;
            this.L_NCS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NCS.Location = new System.Drawing.Point(620, 265);
            this.L_NCS.Name = "L_NCS";
            this.L_NCS.Size = new System.Drawing.Size(36, 13);
            this.L_NCS.TabIndex = 99;
            this.L_NCS.Text = "NET:";
            // 
            // L_NCS_Traffic
            // 
            this.L_NCS_Traffic.AutoSize = true;
            this.L_NCS_Traffic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NCS_Traffic.Location = new System.Drawing.Point(547, 283);
            this.L_NCS_Traffic.Name = "L_NCS_Traffic";
            this.L_NCS_Traffic.Size = new System.Drawing.Size(67, 13);
            this.L_NCS_Traffic.TabIndex = 99;
            this.L_NCS_Traffic.Text = "Messages:";
            // 
            // COL_NCS_MESSAGES
            // 
            this.COL_NCS_MESSAGES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_NCS_MESSAGES.Location = new System.Drawing.Point(620, 280);
            this.COL_NCS_MESSAGES.Name = "COL_NCS_MESSAGES";
            this.COL_NCS_MESSAGES.Size = new System.Drawing.Size(48, 20);
            this.COL_NCS_MESSAGES.TabIndex = 39;
            this.COL_NCS_MESSAGES.Tag = "";
            this.toolTip2.SetToolTip(this.COL_NCS_MESSAGES, "When YOU Are NCS or ANCS");
            this.toolTip1.SetToolTip(this.COL_NCS_MESSAGES, "Messages Passed on Net");
            this.COL_NCS_MESSAGES.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // COL_SENT_TFC
            // 
            this.COL_SENT_TFC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_SENT_TFC.Location = new System.Drawing.Point(673, 179);
            this.COL_SENT_TFC.Name = "COL_SENT_TFC";
            this.COL_SENT_TFC.Size = new System.Drawing.Size(48, 20);
            this.COL_SENT_TFC.TabIndex = 31;
            this.COL_SENT_TFC.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SENT_TFC, "Traffic Sent");
            this.COL_SENT_TFC.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // COL_RCVD_TFC
            // 
            this.COL_RCVD_TFC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_RCVD_TFC.Location = new System.Drawing.Point(620, 179);
            this.COL_RCVD_TFC.Name = "COL_RCVD_TFC";
            this.COL_RCVD_TFC.Size = new System.Drawing.Size(48, 20);
            this.COL_RCVD_TFC.TabIndex = 30;
            this.COL_RCVD_TFC.Tag = "";
            this.toolTip1.SetToolTip(this.COL_RCVD_TFC, "Traffic Received");
            this.COL_RCVD_TFC.Leave += new System.EventHandler(this.MARS_TAB_LoggingOptionsEntered);
            // 
            // L_DURATION
            // 
            this.L_DURATION.AutoSize = true;
            this.L_DURATION.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_DURATION.Location = new System.Drawing.Point(218, 236);
            this.L_DURATION.Name = "L_DURATION";
            this.L_DURATION.Size = new System.Drawing.Size(59, 13);
            this.L_DURATION.TabIndex = 99;
            this.L_DURATION.Text = "Duration:";
            // 
            // COL_DURATION
            // 
            this.COL_DURATION.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_DURATION.Location = new System.Drawing.Point(335, 232);
            this.COL_DURATION.Name = "COL_DURATION";
            this.COL_DURATION.Size = new System.Drawing.Size(203, 20);
            this.COL_DURATION.TabIndex = 19;
            this.COL_DURATION.Tag = "";
            this.toolTip1.SetToolTip(this.COL_DURATION, "Duration (hours)");
            this.COL_DURATION.Validated += new System.EventHandler(this.COL_DURATION_Validated);
            // 
            // CB_OFF_AIR_ACTIVITIES
            // 
            this.CB_OFF_AIR_ACTIVITIES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_OFF_AIR_ACTIVITIES.FormattingEnabled = true;
            this.CB_OFF_AIR_ACTIVITIES.Location = new System.Drawing.Point(335, 211);
            this.CB_OFF_AIR_ACTIVITIES.Name = "CB_OFF_AIR_ACTIVITIES";
            this.CB_OFF_AIR_ACTIVITIES.Size = new System.Drawing.Size(203, 21);
            this.CB_OFF_AIR_ACTIVITIES.TabIndex = 18;
            this.CB_OFF_AIR_ACTIVITIES.Tag = "";
            this.toolTip2.SetToolTip(this.CB_OFF_AIR_ACTIVITIES, "Selecting One Copies It Into NET Designator Field for Logging OFF AIR Activity");
            this.toolTip1.SetToolTip(this.CB_OFF_AIR_ACTIVITIES, "List of OFF AIR Activities");
            this.CB_OFF_AIR_ACTIVITIES.TextChanged += new System.EventHandler(this.CB_OFF_AIR_ACTIVITIES_TextChanged);
            // 
            // L_OFF_AIR_ACTIVITIES
            // 
            this.L_OFF_AIR_ACTIVITIES.AutoSize = true;
            this.L_OFF_AIR_ACTIVITIES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_OFF_AIR_ACTIVITIES.Location = new System.Drawing.Point(218, 215);
            this.L_OFF_AIR_ACTIVITIES.Name = "L_OFF_AIR_ACTIVITIES";
            this.L_OFF_AIR_ACTIVITIES.Size = new System.Drawing.Size(103, 13);
            this.L_OFF_AIR_ACTIVITIES.TabIndex = 99;
            this.L_OFF_AIR_ACTIVITIES.Text = "Off Air Activities:";
            // 
            // CB_NCS_CALLSIGNS
            // 
            this.CB_NCS_CALLSIGNS.Enabled = false;
            this.CB_NCS_CALLSIGNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_NCS_CALLSIGNS.FormattingEnabled = true;
            this.CB_NCS_CALLSIGNS.Location = new System.Drawing.Point(44, 85);
            this.CB_NCS_CALLSIGNS.Name = "CB_NCS_CALLSIGNS";
            this.CB_NCS_CALLSIGNS.Size = new System.Drawing.Size(100, 21);
            this.CB_NCS_CALLSIGNS.TabIndex = 3;
            this.CB_NCS_CALLSIGNS.Tag = "";
            this.toolTip2.SetToolTip(this.CB_NCS_CALLSIGNS, "Compiled from Current Log Going Back for Lookback Time Period");
            this.toolTip1.SetToolTip(this.CB_NCS_CALLSIGNS, "List of NCS Callsigns to Select From");
            this.CB_NCS_CALLSIGNS.TextChanged += new System.EventHandler(this.CB_NCS_CALLSIGNS_TextChanged);
            // 
            // L_NCS_CALLSIGNS
            // 
            this.L_NCS_CALLSIGNS.AutoSize = true;
            this.L_NCS_CALLSIGNS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NCS_CALLSIGNS.Location = new System.Drawing.Point(7, 88);
            this.L_NCS_CALLSIGNS.Name = "L_NCS_CALLSIGNS";
            this.L_NCS_CALLSIGNS.Size = new System.Drawing.Size(36, 13);
            this.L_NCS_CALLSIGNS.TabIndex = 99;
            this.L_NCS_CALLSIGNS.Text = "NCS:";
            // 
            // CB_NET_DESIGNATORS
            // 
            this.CB_NET_DESIGNATORS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_NET_DESIGNATORS.FormattingEnabled = true;
            this.CB_NET_DESIGNATORS.Location = new System.Drawing.Point(44, 59);
            this.CB_NET_DESIGNATORS.Name = "CB_NET_DESIGNATORS";
            this.CB_NET_DESIGNATORS.Size = new System.Drawing.Size(100, 21);
            this.CB_NET_DESIGNATORS.TabIndex = 1;
            this.CB_NET_DESIGNATORS.Tag = "";
            this.toolTip2.SetToolTip(this.CB_NET_DESIGNATORS, "Compiled from Current Log Going Back for Lookback Time Period");
            this.toolTip1.SetToolTip(this.CB_NET_DESIGNATORS, "List of Net Designators to Select From");
            this.CB_NET_DESIGNATORS.TextChanged += new System.EventHandler(this.CB_NET_DESIGNATORS_TextChanged);
            // 
            // L_NET_NAMES
            // 
            this.L_NET_NAMES.AutoSize = true;
            this.L_NET_NAMES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NET_NAMES.Location = new System.Drawing.Point(7, 62);
            this.L_NET_NAMES.Name = "L_NET_NAMES";
            this.L_NET_NAMES.Size = new System.Drawing.Size(36, 13);
            this.L_NET_NAMES.TabIndex = 99;
            this.L_NET_NAMES.Text = "NET:";
            // 
            // L_FREQ_DESIGNATOR
            // 
            this.L_FREQ_DESIGNATOR.AutoSize = true;
            this.L_FREQ_DESIGNATOR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_FREQ_DESIGNATOR.Location = new System.Drawing.Point(6, 215);
            this.L_FREQ_DESIGNATOR.Name = "L_FREQ_DESIGNATOR";
            this.L_FREQ_DESIGNATOR.Size = new System.Drawing.Size(72, 13);
            this.L_FREQ_DESIGNATOR.TabIndex = 99;
            this.L_FREQ_DESIGNATOR.Text = "Designator:";
            // 
            // COL_BAND_1
            // 
            this.COL_BAND_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.COL_BAND_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_BAND_1.Location = new System.Drawing.Point(80, 211);
            this.COL_BAND_1.Name = "COL_BAND_1";
            this.COL_BAND_1.Size = new System.Drawing.Size(88, 20);
            this.COL_BAND_1.TabIndex = 11;
            this.COL_BAND_1.Tag = "";
            this.toolTip1.SetToolTip(this.COL_BAND_1, "MARS Frequency Designator");
            // 
            // COL_NAME_1
            // 
            this.COL_NAME_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.COL_NAME_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_NAME_1.Location = new System.Drawing.Point(150, 86);
            this.COL_NAME_1.Name = "COL_NAME_1";
            this.COL_NAME_1.Size = new System.Drawing.Size(387, 20);
            this.COL_NAME_1.TabIndex = 4;
            this.COL_NAME_1.Tag = "";
            this.toolTip1.SetToolTip(this.COL_NAME_1, "NCS Station Callsigns Separated by Commas");
            // 
            // COL_CALL_1
            // 
            this.COL_CALL_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.COL_CALL_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_CALL_1.Location = new System.Drawing.Point(150, 59);
            this.COL_CALL_1.Name = "COL_CALL_1";
            this.COL_CALL_1.Size = new System.Drawing.Size(100, 20);
            this.COL_CALL_1.TabIndex = 2;
            this.COL_CALL_1.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CALL_1, "Net Designator");
            // 
            // L_STATION_CALLSIGN_1
            // 
            this.L_STATION_CALLSIGN_1.AutoSize = true;
            this.L_STATION_CALLSIGN_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_STATION_CALLSIGN_1.Location = new System.Drawing.Point(76, 34);
            this.L_STATION_CALLSIGN_1.Name = "L_STATION_CALLSIGN_1";
            this.L_STATION_CALLSIGN_1.Size = new System.Drawing.Size(71, 13);
            this.L_STATION_CALLSIGN_1.TabIndex = 99;
            this.L_STATION_CALLSIGN_1.Text = "My Callsign";
            // 
            // COL_STATION_CALLSIGN_1
            // 
            this.COL_STATION_CALLSIGN_1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.COL_STATION_CALLSIGN_1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_STATION_CALLSIGN_1.Location = new System.Drawing.Point(150, 30);
            this.COL_STATION_CALLSIGN_1.Name = "COL_STATION_CALLSIGN_1";
            this.COL_STATION_CALLSIGN_1.Size = new System.Drawing.Size(100, 20);
            this.COL_STATION_CALLSIGN_1.TabIndex = 0;
            this.COL_STATION_CALLSIGN_1.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STATION_CALLSIGN_1, "MY Station Callsign (MARS)");
            // 
            // PG_DIGI
            // 
            this.PG_DIGI.Location = new System.Drawing.Point(4, 25);
            this.PG_DIGI.Name = "PG_DIGI";
            this.PG_DIGI.Padding = new System.Windows.Forms.Padding(3);
            this.PG_DIGI.Size = new System.Drawing.Size(724, 323);
            this.PG_DIGI.TabIndex = 10;
            this.PG_DIGI.Tag = "DIGI";
            this.PG_DIGI.Text = "Digital";
            this.PG_DIGI.ToolTipText = "QSO Digital Information";
            this.PG_DIGI.UseVisualStyleBackColor = true;
            // 
            // PG_QUERY
            // 
            this.PG_QUERY.Controls.Add(this.B_MoveDown);
            this.PG_QUERY.Controls.Add(this.B_MoveUp);
            this.PG_QUERY.Controls.Add(this.CKLB_SearchLogList);
            this.PG_QUERY.Controls.Add(this.L_QueryDisplay);
            this.PG_QUERY.Controls.Add(this.T_QueryDisplay);
            this.PG_QUERY.Controls.Add(this.B_SearchLogList_Show);
            this.PG_QUERY.Controls.Add(this.B_SearchLogList_Delete);
            this.PG_QUERY.Controls.Add(this.B_SearchLogList_Add);
            this.PG_QUERY.Controls.Add(this.B_SearchLogList_Clear);
            this.PG_QUERY.Controls.Add(this.L_QueryLogListOfFilenames);
            this.PG_QUERY.Location = new System.Drawing.Point(4, 25);
            this.PG_QUERY.Name = "PG_QUERY";
            this.PG_QUERY.Padding = new System.Windows.Forms.Padding(3);
            this.PG_QUERY.Size = new System.Drawing.Size(724, 323);
            this.PG_QUERY.TabIndex = 9;
            this.PG_QUERY.Tag = "QUERY";
            this.PG_QUERY.Text = "Query";
            this.toolTip1.SetToolTip(this.PG_QUERY, "Results of Log Database Query Operations");
            this.PG_QUERY.ToolTipText = "Log Query";
            this.PG_QUERY.UseVisualStyleBackColor = true;
            // 
            // B_MoveDown
            // 
            this.B_MoveDown.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_MoveDown.Location = new System.Drawing.Point(318, 29);
            this.B_MoveDown.Name = "B_MoveDown";
            this.B_MoveDown.Size = new System.Drawing.Size(31, 31);
            this.B_MoveDown.TabIndex = 5;
            this.B_MoveDown.Tag = "";
            this.B_MoveDown.Text = "↓";
            this.toolTip1.SetToolTip(this.B_MoveDown, "Move Checked Item Down");
            this.B_MoveDown.UseVisualStyleBackColor = true;
            this.B_MoveDown.Click += new System.EventHandler(this.B_MoveDown_Click);
            // 
            // B_MoveUp
            // 
            this.B_MoveUp.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_MoveUp.Location = new System.Drawing.Point(282, 29);
            this.B_MoveUp.Name = "B_MoveUp";
            this.B_MoveUp.Size = new System.Drawing.Size(30, 31);
            this.B_MoveUp.TabIndex = 4;
            this.B_MoveUp.Tag = "";
            this.B_MoveUp.Text = "↑";
            this.toolTip1.SetToolTip(this.B_MoveUp, "Move Checked Item Up");
            this.B_MoveUp.UseVisualStyleBackColor = true;
            this.B_MoveUp.Click += new System.EventHandler(this.B_MoveUp_Click);
            // 
            // CKLB_SearchLogList
            // 
            this.CKLB_SearchLogList.FormattingEnabled = true;
            this.CKLB_SearchLogList.Location = new System.Drawing.Point(32, 83);
            this.CKLB_SearchLogList.Name = "CKLB_SearchLogList";
            this.CKLB_SearchLogList.Size = new System.Drawing.Size(676, 202);
            this.CKLB_SearchLogList.TabIndex = 6;
            this.CKLB_SearchLogList.Tag = "";
            this.toolTip1.SetToolTip(this.CKLB_SearchLogList, "List of Search Logs");
            this.CKLB_SearchLogList.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CKLB_SearchLogList_MouseClick);
            // 
            // L_QueryDisplay
            // 
            this.L_QueryDisplay.AutoSize = true;
            this.L_QueryDisplay.Location = new System.Drawing.Point(15, 63);
            this.L_QueryDisplay.Name = "L_QueryDisplay";
            this.L_QueryDisplay.Size = new System.Drawing.Size(115, 17);
            this.L_QueryDisplay.TabIndex = 9;
            this.L_QueryDisplay.Text = "Query Display:";
            // 
            // T_QueryDisplay
            // 
            this.T_QueryDisplay.Font = new System.Drawing.Font("Consolas", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.T_QueryDisplay.Location = new System.Drawing.Point(15, 107);
            this.T_QueryDisplay.Multiline = true;
            this.T_QueryDisplay.Name = "T_QueryDisplay";
            this.T_QueryDisplay.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.T_QueryDisplay.Size = new System.Drawing.Size(679, 195);
            this.T_QueryDisplay.TabIndex = 7;
            this.T_QueryDisplay.Tag = "";
            this.toolTip1.SetToolTip(this.T_QueryDisplay, "Query Results");
            this.T_QueryDisplay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.T_QueryDisplay_MouseClick);
            // 
            // B_SearchLogList_Show
            // 
            this.B_SearchLogList_Show.Location = new System.Drawing.Point(210, 33);
            this.B_SearchLogList_Show.Name = "B_SearchLogList_Show";
            this.B_SearchLogList_Show.Size = new System.Drawing.Size(64, 23);
            this.B_SearchLogList_Show.TabIndex = 3;
            this.B_SearchLogList_Show.Tag = "";
            this.B_SearchLogList_Show.Text = "Show";
            this.toolTip1.SetToolTip(this.B_SearchLogList_Show, "Show Filenames in Search Log List");
            this.B_SearchLogList_Show.UseVisualStyleBackColor = true;
            this.B_SearchLogList_Show.Click += new System.EventHandler(this.B_SearchLogList_Show_Click);
            // 
            // B_SearchLogList_Delete
            // 
            this.B_SearchLogList_Delete.Location = new System.Drawing.Point(145, 33);
            this.B_SearchLogList_Delete.Name = "B_SearchLogList_Delete";
            this.B_SearchLogList_Delete.Size = new System.Drawing.Size(64, 23);
            this.B_SearchLogList_Delete.TabIndex = 2;
            this.B_SearchLogList_Delete.Tag = "";
            this.B_SearchLogList_Delete.Text = "Delete";
            this.toolTip1.SetToolTip(this.B_SearchLogList_Delete, "Delete Filenames from Search Log List");
            this.toolTip2.SetToolTip(this.B_SearchLogList_Delete, "Checked Items are Kept, Non-Checked are Deleted");
            this.B_SearchLogList_Delete.UseVisualStyleBackColor = true;
            this.B_SearchLogList_Delete.Click += new System.EventHandler(this.B_SearchLogList_Delete_Click);
            // 
            // B_SearchLogList_Add
            // 
            this.B_SearchLogList_Add.Location = new System.Drawing.Point(80, 33);
            this.B_SearchLogList_Add.Name = "B_SearchLogList_Add";
            this.B_SearchLogList_Add.Size = new System.Drawing.Size(64, 23);
            this.B_SearchLogList_Add.TabIndex = 1;
            this.B_SearchLogList_Add.Tag = "";
            this.B_SearchLogList_Add.Text = "Add";
            this.toolTip1.SetToolTip(this.B_SearchLogList_Add, "Add Filenames to Search Log List");
            this.B_SearchLogList_Add.UseVisualStyleBackColor = true;
            this.B_SearchLogList_Add.Click += new System.EventHandler(this.B_SearchLogList_Add_Click);
            // 
            // B_SearchLogList_Clear
            // 
            this.B_SearchLogList_Clear.Location = new System.Drawing.Point(15, 33);
            this.B_SearchLogList_Clear.Name = "B_SearchLogList_Clear";
            this.B_SearchLogList_Clear.Size = new System.Drawing.Size(64, 23);
            this.B_SearchLogList_Clear.TabIndex = 0;
            this.B_SearchLogList_Clear.Tag = "";
            this.B_SearchLogList_Clear.Text = "Clear";
            this.toolTip1.SetToolTip(this.B_SearchLogList_Clear, "Clear Filenames from Search Log List");
            this.B_SearchLogList_Clear.UseVisualStyleBackColor = true;
            this.B_SearchLogList_Clear.Click += new System.EventHandler(this.B_SearchLogList_Clear_Click);
            // 
            // L_QueryLogListOfFilenames
            // 
            this.L_QueryLogListOfFilenames.AutoSize = true;
            this.L_QueryLogListOfFilenames.Location = new System.Drawing.Point(15, 12);
            this.L_QueryLogListOfFilenames.Name = "L_QueryLogListOfFilenames";
            this.L_QueryLogListOfFilenames.Size = new System.Drawing.Size(304, 17);
            this.L_QueryLogListOfFilenames.TabIndex = 8;
            this.L_QueryLogListOfFilenames.Text = "Query Log List: Log Database Filenames";
            // 
            // PG_TEST
            // 
            this.PG_TEST.Controls.Add(this.B_TestTypeString);
            this.PG_TEST.Controls.Add(this.B_N1MM_QSO);
            this.PG_TEST.Controls.Add(this.B_TestCamelCase);
            this.PG_TEST.Controls.Add(this.B_TestCall);
            this.PG_TEST.Controls.Add(this.B_TestDXCC);
            this.PG_TEST.Controls.Add(this.B_TestProc);
            this.PG_TEST.Controls.Add(this.B_Test04);
            this.PG_TEST.Controls.Add(this.B_Test01);
            this.PG_TEST.Controls.Add(this.B_Test02);
            this.PG_TEST.Controls.Add(this.B_Test03);
            this.PG_TEST.Controls.Add(this.B_Send);
            this.PG_TEST.Controls.Add(this.T_TestData);
            this.PG_TEST.Controls.Add(this.L_TestData);
            this.PG_TEST.Location = new System.Drawing.Point(4, 25);
            this.PG_TEST.Name = "PG_TEST";
            this.PG_TEST.Padding = new System.Windows.Forms.Padding(3);
            this.PG_TEST.Size = new System.Drawing.Size(724, 323);
            this.PG_TEST.TabIndex = 11;
            this.PG_TEST.Tag = "TEST";
            this.PG_TEST.Text = "Test";
            this.PG_TEST.ToolTipText = "Test Tab";
            this.PG_TEST.UseVisualStyleBackColor = true;
            // 
            // B_TestTypeString
            // 
            this.B_TestTypeString.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_TestTypeString.Location = new System.Drawing.Point(176, 71);
            this.B_TestTypeString.Name = "B_TestTypeString";
            this.B_TestTypeString.Size = new System.Drawing.Size(75, 23);
            this.B_TestTypeString.TabIndex = 9;
            this.B_TestTypeString.Text = "Test Type";
            this.B_TestTypeString.UseVisualStyleBackColor = true;
            this.B_TestTypeString.Click += new System.EventHandler(this.B_TestTypeString_Click);
            // 
            // B_N1MM_QSO
            // 
            this.B_N1MM_QSO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_N1MM_QSO.Location = new System.Drawing.Point(338, 70);
            this.B_N1MM_QSO.Name = "B_N1MM_QSO";
            this.B_N1MM_QSO.Size = new System.Drawing.Size(75, 23);
            this.B_N1MM_QSO.TabIndex = 11;
            this.B_N1MM_QSO.Text = "N1mm Qso";
            this.B_N1MM_QSO.UseVisualStyleBackColor = true;
            this.B_N1MM_QSO.Click += new System.EventHandler(this.B_N1MM_QSO_Click);
            // 
            // B_TestCamelCase
            // 
            this.B_TestCamelCase.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_TestCamelCase.Location = new System.Drawing.Point(257, 71);
            this.B_TestCamelCase.Name = "B_TestCamelCase";
            this.B_TestCamelCase.Size = new System.Drawing.Size(75, 23);
            this.B_TestCamelCase.TabIndex = 10;
            this.B_TestCamelCase.Text = "Camel";
            this.B_TestCamelCase.UseVisualStyleBackColor = true;
            this.B_TestCamelCase.Click += new System.EventHandler(this.B_TestCamelCase_Click);
            // 
            // B_TestCall
            // 
            this.B_TestCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_TestCall.Location = new System.Drawing.Point(584, 21);
            this.B_TestCall.Name = "B_TestCall";
            this.B_TestCall.Size = new System.Drawing.Size(78, 23);
            this.B_TestCall.TabIndex = 7;
            this.B_TestCall.Text = "Test Call";
            this.B_TestCall.UseVisualStyleBackColor = true;
            this.B_TestCall.Click += new System.EventHandler(this.B_TestCall_Click);
            // 
            // B_TestDXCC
            // 
            this.B_TestDXCC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_TestDXCC.Location = new System.Drawing.Point(500, 20);
            this.B_TestDXCC.Name = "B_TestDXCC";
            this.B_TestDXCC.Size = new System.Drawing.Size(78, 23);
            this.B_TestDXCC.TabIndex = 6;
            this.B_TestDXCC.Text = "Test DXCC";
            this.B_TestDXCC.UseVisualStyleBackColor = true;
            this.B_TestDXCC.Click += new System.EventHandler(this.B_TestDXCC_Click);
            // 
            // B_TestProc
            // 
            this.B_TestProc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_TestProc.Location = new System.Drawing.Point(419, 20);
            this.B_TestProc.Name = "B_TestProc";
            this.B_TestProc.Size = new System.Drawing.Size(75, 23);
            this.B_TestProc.TabIndex = 5;
            this.B_TestProc.Text = "Test Proc";
            this.B_TestProc.UseVisualStyleBackColor = true;
            this.B_TestProc.Click += new System.EventHandler(this.B_TestProc_Click);
            // 
            // B_Test04
            // 
            this.B_Test04.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Test04.Location = new System.Drawing.Point(338, 20);
            this.B_Test04.Name = "B_Test04";
            this.B_Test04.Size = new System.Drawing.Size(75, 23);
            this.B_Test04.TabIndex = 4;
            this.B_Test04.Text = "Test04";
            this.B_Test04.UseVisualStyleBackColor = true;
            this.B_Test04.Click += new System.EventHandler(this.B_Test04_Click);
            // 
            // B_Test01
            // 
            this.B_Test01.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Test01.Location = new System.Drawing.Point(95, 20);
            this.B_Test01.Name = "B_Test01";
            this.B_Test01.Size = new System.Drawing.Size(75, 23);
            this.B_Test01.TabIndex = 1;
            this.B_Test01.Text = "Test01";
            this.B_Test01.UseVisualStyleBackColor = true;
            this.B_Test01.Click += new System.EventHandler(this.B_Test01_Click);
            // 
            // B_Test02
            // 
            this.B_Test02.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Test02.Location = new System.Drawing.Point(176, 20);
            this.B_Test02.Name = "B_Test02";
            this.B_Test02.Size = new System.Drawing.Size(75, 23);
            this.B_Test02.TabIndex = 2;
            this.B_Test02.Text = "Test02";
            this.B_Test02.UseVisualStyleBackColor = true;
            this.B_Test02.Click += new System.EventHandler(this.B_Test02_Click);
            // 
            // B_Test03
            // 
            this.B_Test03.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Test03.Location = new System.Drawing.Point(257, 20);
            this.B_Test03.Name = "B_Test03";
            this.B_Test03.Size = new System.Drawing.Size(75, 23);
            this.B_Test03.TabIndex = 3;
            this.B_Test03.Text = "Test03";
            this.B_Test03.UseVisualStyleBackColor = true;
            this.B_Test03.Click += new System.EventHandler(this.B_Test03_Click);
            // 
            // B_Send
            // 
            this.B_Send.Location = new System.Drawing.Point(16, 20);
            this.B_Send.Name = "B_Send";
            this.B_Send.Size = new System.Drawing.Size(75, 23);
            this.B_Send.TabIndex = 0;
            this.B_Send.Text = "Send";
            this.toolTip1.SetToolTip(this.B_Send, "Send a UDP Packet (Debugging)");
            this.B_Send.UseVisualStyleBackColor = true;
            this.B_Send.Click += new System.EventHandler(this.B_Send_Click);
            // 
            // T_TestData
            // 
            this.T_TestData.Location = new System.Drawing.Point(16, 70);
            this.T_TestData.Name = "T_TestData";
            this.T_TestData.Size = new System.Drawing.Size(154, 23);
            this.T_TestData.TabIndex = 8;
            // 
            // L_TestData
            // 
            this.L_TestData.AutoSize = true;
            this.L_TestData.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_TestData.Location = new System.Drawing.Point(13, 51);
            this.L_TestData.Name = "L_TestData";
            this.L_TestData.Size = new System.Drawing.Size(67, 13);
            this.L_TestData.TabIndex = 12;
            this.L_TestData.Text = "Test Data:";
        }
    }
}
