namespace CalveTix
{
    public partial class LogEdit_Form : DRADAVAN.BasicApp
    {
        /// <summary>
        /// Lays out the propagation, HIS station and MY station tabs; Part4 goes on in the middle of
        /// L_MY_STREET.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            // PG_PROP
            //
            this.PG_PROP.Controls.Add(this.L_Antenna);
            this.PG_PROP.Controls.Add(this.L_Meteor);
            this.PG_PROP.Controls.Add(this.L_Satellite);
            this.PG_PROP.Controls.Add(this.L_Propagation);
            this.PG_PROP.Controls.Add(this.B_NOAA_Propagation);
            this.PG_PROP.Controls.Add(this.COL_SAT_MODE);
            this.PG_PROP.Controls.Add(this.COL_SAT_NAME);
            this.PG_PROP.Controls.Add(this.COL_MS_SHOWER);
            this.PG_PROP.Controls.Add(this.COL_PROP_MODE);
            this.PG_PROP.Controls.Add(this.COL_ANT_PATH);
            this.PG_PROP.Controls.Add(this.L_SAT_MODE);
            this.PG_PROP.Controls.Add(this.L_SAT_NAME);
            this.PG_PROP.Controls.Add(this.L_MS_SHOWER);
            this.PG_PROP.Controls.Add(this.L_PROP_MODE);
            this.PG_PROP.Controls.Add(this.L_ANT_PATH);
            this.PG_PROP.Controls.Add(this.L_NR_PINGS);
            this.PG_PROP.Controls.Add(this.COL_NR_PINGS);
            this.PG_PROP.Controls.Add(this.L_NR_BURSTS);
            this.PG_PROP.Controls.Add(this.COL_NR_BURSTS);
            this.PG_PROP.Controls.Add(this.L_MAX_BURSTS);
            this.PG_PROP.Controls.Add(this.COL_MAX_BURSTS);
            this.PG_PROP.Controls.Add(this.L_ANT_EL);
            this.PG_PROP.Controls.Add(this.COL_ANT_EL);
            this.PG_PROP.Controls.Add(this.L_ANT_AZ);
            this.PG_PROP.Controls.Add(this.COL_ANT_AZ);
            this.PG_PROP.Controls.Add(this.L_SFI);
            this.PG_PROP.Controls.Add(this.COL_SFI);
            this.PG_PROP.Controls.Add(this.L_K_INDEX);
            this.PG_PROP.Controls.Add(this.COL_K_INDEX);
            this.PG_PROP.Controls.Add(this.L_A_INDEX);
            this.PG_PROP.Controls.Add(this.COL_A_INDEX);
            this.PG_PROP.Location = new System.Drawing.Point(4, 25);
            this.PG_PROP.Name = "PG_Propagation";
            this.PG_PROP.Padding = new System.Windows.Forms.Padding(3);
            this.PG_PROP.Size = new System.Drawing.Size(724, 323);
            this.PG_PROP.TabIndex = 3;
            this.PG_PROP.Tag = "PROP";
            this.PG_PROP.Text = "Propagation";
            this.PG_PROP.ToolTipText = "Propagation, Antenna, Meteor Scatter and Satellite Information";
            this.PG_PROP.UseVisualStyleBackColor = true;
            //
            // L_Antenna
            //
            this.L_Antenna.AutoSize = true;
            this.L_Antenna.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Antenna.Location = new System.Drawing.Point(6, 130);
            this.L_Antenna.Name = "L_Antenna";
            this.L_Antenna.Size = new System.Drawing.Size(50, 13);
            this.L_Antenna.TabIndex = 20;
            this.L_Antenna.Text = "Antenna";
            //
            // L_Meteor
            //
            this.L_Meteor.AutoSize = true;
            this.L_Meteor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Meteor.Location = new System.Drawing.Point(300, 130);
            this.L_Meteor.Name = "L_Meteor";
            this.L_Meteor.Size = new System.Drawing.Size(92, 13);
            this.L_Meteor.TabIndex = 21;
            this.L_Meteor.Text = "Meteor Scatter";
            //
            // L_Satellite
            //
            this.L_Satellite.AutoSize = true;
            this.L_Satellite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Satellite.Location = new System.Drawing.Point(300, 10);
            this.L_Satellite.Name = "L_Satellite";
            this.L_Satellite.Size = new System.Drawing.Size(56, 13);
            this.L_Satellite.TabIndex = 22;
            this.L_Satellite.Text = "Satellite";
            //
            // L_Propagation
            //
            this.L_Propagation.AutoSize = true;
            this.L_Propagation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Propagation.Location = new System.Drawing.Point(6, 10);
            this.L_Propagation.Name = "L_Propagation";
            this.L_Propagation.Size = new System.Drawing.Size(74, 13);
            this.L_Propagation.TabIndex = 23;
            this.L_Propagation.Text = "Propagation";
            //
            // B_NOAA_Propagation
            //
            this.B_NOAA_Propagation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_NOAA_Propagation.Location = new System.Drawing.Point(185, 51);
            this.B_NOAA_Propagation.Name = "B_NOAA_Propagation";
            this.B_NOAA_Propagation.Size = new System.Drawing.Size(75, 23);
            this.B_NOAA_Propagation.TabIndex = 2;
            this.B_NOAA_Propagation.Tag = "";
            this.B_NOAA_Propagation.Text = "NOAA";
            this.toolTip2.SetToolTip(this.B_NOAA_Propagation, "Only Active when New QSO or Existing QSO Being Edited");
            this.toolTip1.SetToolTip(this.B_NOAA_Propagation, "Get SFI, A, K Indices from NOAA Web");
            this.B_NOAA_Propagation.UseVisualStyleBackColor = true;
            this.B_NOAA_Propagation.Click += new System.EventHandler(this.B_NOAA_Propagation_Click);
            //
            // COL_SAT_MODE
            //
            this.COL_SAT_MODE.FormattingEnabled = true;
            this.COL_SAT_MODE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_SAT_MODE.Location = new System.Drawing.Point(410, 52);
            this.COL_SAT_MODE.Name = "COL_SAT_MODE";
            this.COL_SAT_MODE.Size = new System.Drawing.Size(150, 21);
            this.COL_SAT_MODE.TabIndex = 9;
            this.COL_SAT_MODE.Tag = "";
            //
            // COL_SAT_NAME
            //
            this.COL_SAT_NAME.FormattingEnabled = true;
            this.COL_SAT_NAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_SAT_NAME.Location = new System.Drawing.Point(410, 31);
            this.COL_SAT_NAME.Name = "COL_SAT_NAME";
            this.COL_SAT_NAME.Size = new System.Drawing.Size(150, 21);
            this.COL_SAT_NAME.TabIndex = 8;
            this.COL_SAT_NAME.Tag = "";
            //
            // COL_MS_SHOWER
            //
            this.COL_MS_SHOWER.FormattingEnabled = true;
            this.COL_MS_SHOWER.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MS_SHOWER.Location = new System.Drawing.Point(410, 151);
            this.COL_MS_SHOWER.Name = "COL_MS_SHOWER";
            this.COL_MS_SHOWER.Size = new System.Drawing.Size(150, 21);
            this.COL_MS_SHOWER.TabIndex = 10;
            this.COL_MS_SHOWER.Tag = "";
            //
            // COL_PROP_MODE
            //
            this.COL_PROP_MODE.FormattingEnabled = true;
            this.COL_PROP_MODE.Items.AddRange(new object[] {
            "",
            "AUE",
            "AUR",
            "BS",
            "ECH",
            "EME",
            "ES",
            "F2",
            "FAI",
            "INTERNET",
            "ION",
            "IRL",
            "MS",
            "RPT",
            "RS",
            "SAT",
            "TEP",
            "TR"});
            this.COL_PROP_MODE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_PROP_MODE.Location = new System.Drawing.Point(110, 31);
            this.COL_PROP_MODE.Name = "COL_PROP_MODE";
            this.COL_PROP_MODE.Size = new System.Drawing.Size(150, 21);
            this.COL_PROP_MODE.TabIndex = 0;
            this.COL_PROP_MODE.Tag = "";
            //
            // COL_ANT_PATH
            //
            this.COL_ANT_PATH.FormattingEnabled = true;
            this.COL_ANT_PATH.Items.AddRange(new object[] {
            "",
            "G",
            "O",
            "S",
            "L"});
            this.COL_ANT_PATH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_ANT_PATH.Location = new System.Drawing.Point(110, 151);
            this.COL_ANT_PATH.Name = "COL_ANT_PATH";
            this.COL_ANT_PATH.Size = new System.Drawing.Size(150, 21);
            this.COL_ANT_PATH.TabIndex = 5;
            this.COL_ANT_PATH.Tag = "";
            //
            // L_SAT_MODE
            //
            this.L_SAT_MODE.AutoSize = true;
            this.L_SAT_MODE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SAT_MODE.Location = new System.Drawing.Point(300, 56);
            this.L_SAT_MODE.Name = "L_SAT_MODE";
            this.L_SAT_MODE.Size = new System.Drawing.Size(62, 13);
            this.L_SAT_MODE.TabIndex = 24;
            this.L_SAT_MODE.Text = "Sat Mode:";
            //
            // L_SAT_NAME
            //
            this.L_SAT_NAME.AutoSize = true;
            this.L_SAT_NAME.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SAT_NAME.Location = new System.Drawing.Point(300, 35);
            this.L_SAT_NAME.Name = "L_SAT_NAME";
            this.L_SAT_NAME.Size = new System.Drawing.Size(64, 13);
            this.L_SAT_NAME.TabIndex = 25;
            this.L_SAT_NAME.Text = "Sat Name:";
            //
            // L_MS_SHOWER
            //
            this.L_MS_SHOWER.AutoSize = true;
            this.L_MS_SHOWER.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MS_SHOWER.Location = new System.Drawing.Point(300, 155);
            this.L_MS_SHOWER.Name = "L_MS_SHOWER";
            this.L_MS_SHOWER.Size = new System.Drawing.Size(52, 13);
            this.L_MS_SHOWER.TabIndex = 26;
            this.L_MS_SHOWER.Text = "Shower:";
            //
            // L_PROP_MODE
            //
            this.L_PROP_MODE.AutoSize = true;
            this.L_PROP_MODE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_PROP_MODE.Location = new System.Drawing.Point(6, 35);
            this.L_PROP_MODE.Name = "L_PROP_MODE";
            this.L_PROP_MODE.Size = new System.Drawing.Size(71, 13);
            this.L_PROP_MODE.TabIndex = 27;
            this.L_PROP_MODE.Text = "Prop Mode:";
            //
            // L_ANT_PATH
            //
            this.L_ANT_PATH.AutoSize = true;
            this.L_ANT_PATH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_ANT_PATH.Location = new System.Drawing.Point(6, 155);
            this.L_ANT_PATH.Name = "L_ANT_PATH";
            this.L_ANT_PATH.Size = new System.Drawing.Size(37, 13);
            this.L_ANT_PATH.TabIndex = 28;
            this.L_ANT_PATH.Text = "Path:";
            //
            // L_NR_PINGS
            //
            this.L_NR_PINGS.AutoSize = true;
            this.L_NR_PINGS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NR_PINGS.Location = new System.Drawing.Point(300, 197);
            this.L_NR_PINGS.Name = "L_NR_PINGS";
            this.L_NR_PINGS.Size = new System.Drawing.Size(42, 13);
            this.L_NR_PINGS.TabIndex = 29;
            this.L_NR_PINGS.Text = "Pings:";
            //
            // COL_NR_PINGS
            //
            this.COL_NR_PINGS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_NR_PINGS.Location = new System.Drawing.Point(410, 193);
            this.COL_NR_PINGS.Name = "COL_NR_PINGS";
            this.COL_NR_PINGS.Size = new System.Drawing.Size(60, 20);
            this.COL_NR_PINGS.TabIndex = 12;
            this.COL_NR_PINGS.Tag = "";
            //
            // L_NR_BURSTS
            //
            this.L_NR_BURSTS.AutoSize = true;
            this.L_NR_BURSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_NR_BURSTS.Location = new System.Drawing.Point(300, 176);
            this.L_NR_BURSTS.Name = "L_NR_BURSTS";
            this.L_NR_BURSTS.Size = new System.Drawing.Size(47, 13);
            this.L_NR_BURSTS.TabIndex = 30;
            this.L_NR_BURSTS.Text = "Bursts:";
            //
            // COL_NR_BURSTS
            //
            this.COL_NR_BURSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_NR_BURSTS.Location = new System.Drawing.Point(410, 172);
            this.COL_NR_BURSTS.Name = "COL_NR_BURSTS";
            this.COL_NR_BURSTS.Size = new System.Drawing.Size(60, 20);
            this.COL_NR_BURSTS.TabIndex = 11;
            this.COL_NR_BURSTS.Tag = "";
            //
            // L_MAX_BURSTS
            //
            this.L_MAX_BURSTS.AutoSize = true;
            this.L_MAX_BURSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MAX_BURSTS.Location = new System.Drawing.Point(300, 218);
            this.L_MAX_BURSTS.Name = "L_MAX_BURSTS";
            this.L_MAX_BURSTS.Size = new System.Drawing.Size(102, 13);
            this.L_MAX_BURSTS.TabIndex = 31;
            this.L_MAX_BURSTS.Text = "Max Burst (sec):";
            //
            // COL_MAX_BURSTS
            //
            this.COL_MAX_BURSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MAX_BURSTS.Location = new System.Drawing.Point(410, 214);
            this.COL_MAX_BURSTS.Name = "COL_MAX_BURSTS";
            this.COL_MAX_BURSTS.Size = new System.Drawing.Size(60, 20);
            this.COL_MAX_BURSTS.TabIndex = 13;
            this.COL_MAX_BURSTS.Tag = "";
            //
            // L_ANT_EL
            //
            this.L_ANT_EL.AutoSize = true;
            this.L_ANT_EL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_ANT_EL.Location = new System.Drawing.Point(6, 197);
            this.L_ANT_EL.Name = "L_ANT_EL";
            this.L_ANT_EL.Size = new System.Drawing.Size(67, 13);
            this.L_ANT_EL.TabIndex = 32;
            this.L_ANT_EL.Text = "Elevation:";
            //
            // COL_ANT_EL
            //
            this.COL_ANT_EL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_ANT_EL.Location = new System.Drawing.Point(110, 193);
            this.COL_ANT_EL.Name = "COL_ANT_EL";
            this.COL_ANT_EL.Size = new System.Drawing.Size(60, 20);
            this.COL_ANT_EL.TabIndex = 7;
            this.COL_ANT_EL.Tag = "";
            //
            // L_ANT_AZ
            //
            this.L_ANT_AZ.AutoSize = true;
            this.L_ANT_AZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_ANT_AZ.Location = new System.Drawing.Point(6, 176);
            this.L_ANT_AZ.Name = "L_ANT_AZ";
            this.L_ANT_AZ.Size = new System.Drawing.Size(58, 13);
            this.L_ANT_AZ.TabIndex = 33;
            this.L_ANT_AZ.Text = "Azimuth:";
            //
            // COL_ANT_AZ
            //
            this.COL_ANT_AZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_ANT_AZ.Location = new System.Drawing.Point(110, 172);
            this.COL_ANT_AZ.Name = "COL_ANT_AZ";
            this.COL_ANT_AZ.Size = new System.Drawing.Size(60, 20);
            this.COL_ANT_AZ.TabIndex = 6;
            this.COL_ANT_AZ.Tag = "";
            //
            // L_SFI
            //
            this.L_SFI.AutoSize = true;
            this.L_SFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SFI.Location = new System.Drawing.Point(6, 56);
            this.L_SFI.Name = "L_SFI";
            this.L_SFI.Size = new System.Drawing.Size(28, 13);
            this.L_SFI.TabIndex = 34;
            this.L_SFI.Text = "SFI:";
            //
            // COL_SFI
            //
            this.COL_SFI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_SFI.Location = new System.Drawing.Point(110, 52);
            this.COL_SFI.Name = "COL_SFI";
            this.COL_SFI.Size = new System.Drawing.Size(60, 20);
            this.COL_SFI.TabIndex = 1;
            this.COL_SFI.Tag = "";
            //
            // L_K_INDEX
            //
            this.L_K_INDEX.AutoSize = true;
            this.L_K_INDEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_K_INDEX.Location = new System.Drawing.Point(6, 77);
            this.L_K_INDEX.Name = "L_K_INDEX";
            this.L_K_INDEX.Size = new System.Drawing.Size(54, 13);
            this.L_K_INDEX.TabIndex = 35;
            this.L_K_INDEX.Text = "K Index:";
            //
            // COL_K_INDEX
            //
            this.COL_K_INDEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_K_INDEX.Location = new System.Drawing.Point(110, 73);
            this.COL_K_INDEX.Name = "COL_K_INDEX";
            this.COL_K_INDEX.Size = new System.Drawing.Size(60, 20);
            this.COL_K_INDEX.TabIndex = 3;
            this.COL_K_INDEX.Tag = "";
            //
            // L_A_INDEX
            //
            this.L_A_INDEX.AutoSize = true;
            this.L_A_INDEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_A_INDEX.Location = new System.Drawing.Point(6, 98);
            this.L_A_INDEX.Name = "L_A_INDEX";
            this.L_A_INDEX.Size = new System.Drawing.Size(54, 13);
            this.L_A_INDEX.TabIndex = 36;
            this.L_A_INDEX.Text = "A Index:";
            //
            // COL_A_INDEX
            //
            this.COL_A_INDEX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_A_INDEX.Location = new System.Drawing.Point(110, 94);
            this.COL_A_INDEX.Name = "COL_A_INDEX";
            this.COL_A_INDEX.Size = new System.Drawing.Size(60, 20);
            this.COL_A_INDEX.TabIndex = 4;
            this.COL_A_INDEX.Tag = "";
            //
            // PG_HIS
            //
            this.PG_HIS.Controls.Add(this.L_CONTACTED_OP);
            this.PG_HIS.Controls.Add(this.COL_CONTACTED_OP);
            this.PG_HIS.Controls.Add(this.L_ANT);
            this.PG_HIS.Controls.Add(this.COL_USER_DEFINED_5);
            this.PG_HIS.Controls.Add(this.L_RIG);
            this.PG_HIS.Controls.Add(this.COL_RIG);
            this.PG_HIS.Controls.Add(this.L_RX_PWR);
            this.PG_HIS.Controls.Add(this.COL_RX_PWR);
            this.PG_HIS.Controls.Add(this.L_EQ_CALL);
            this.PG_HIS.Controls.Add(this.COL_EQ_CALL);
            this.PG_HIS.Location = new System.Drawing.Point(4, 25);
            this.PG_HIS.Name = "PG_HIS";
            this.PG_HIS.Padding = new System.Windows.Forms.Padding(3);
            this.PG_HIS.Size = new System.Drawing.Size(724, 323);
            this.PG_HIS.TabIndex = 4;
            this.PG_HIS.Tag = "HIS";
            this.PG_HIS.Text = "HIS";
            this.PG_HIS.ToolTipText = "HIS Station Operator and Equipment Information";
            this.PG_HIS.UseVisualStyleBackColor = true;
            //
            // L_CONTACTED_OP
            //
            this.L_CONTACTED_OP.AutoSize = true;
            this.L_CONTACTED_OP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_CONTACTED_OP.Location = new System.Drawing.Point(6, 15);
            this.L_CONTACTED_OP.Name = "L_CONTACTED_OP";
            this.L_CONTACTED_OP.Size = new System.Drawing.Size(88, 13);
            this.L_CONTACTED_OP.TabIndex = 20;
            this.L_CONTACTED_OP.Text = "Contacted Op:";
            //
            // COL_CONTACTED_OP
            //
            this.COL_CONTACTED_OP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_CONTACTED_OP.Location = new System.Drawing.Point(110, 10);
            this.COL_CONTACTED_OP.Name = "COL_CONTACTED_OP";
            this.COL_CONTACTED_OP.Size = new System.Drawing.Size(180, 20);
            this.COL_CONTACTED_OP.TabIndex = 0;
            this.COL_CONTACTED_OP.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CONTACTED_OP, "Contacted Station Operator Callsign");
            //
            // L_ANT
            //
            this.L_ANT.AutoSize = true;
            this.L_ANT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_ANT.Location = new System.Drawing.Point(6, 78);
            this.L_ANT.Name = "L_ANT";
            this.L_ANT.Size = new System.Drawing.Size(55, 13);
            this.L_ANT.TabIndex = 21;
            this.L_ANT.Text = "Antenna:";
            //
            // COL_USER_DEFINED_5
            //
            this.COL_USER_DEFINED_5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_USER_DEFINED_5.Location = new System.Drawing.Point(110, 73);
            this.COL_USER_DEFINED_5.Name = "COL_USER_DEFINED_5";
            this.COL_USER_DEFINED_5.Size = new System.Drawing.Size(180, 20);
            this.COL_USER_DEFINED_5.TabIndex = 3;
            this.COL_USER_DEFINED_5.Tag = "";
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_5, "Contacted Station Antenna Configuration");
            //
            // L_RIG
            //
            this.L_RIG.AutoSize = true;
            this.L_RIG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_RIG.Location = new System.Drawing.Point(6, 57);
            this.L_RIG.Name = "L_RIG";
            this.L_RIG.Size = new System.Drawing.Size(30, 13);
            this.L_RIG.TabIndex = 22;
            this.L_RIG.Text = "Rig:";
            //
            // COL_RIG
            //
            this.COL_RIG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_RIG.Location = new System.Drawing.Point(110, 52);
            this.COL_RIG.Name = "COL_RIG";
            this.COL_RIG.Size = new System.Drawing.Size(180, 20);
            this.COL_RIG.TabIndex = 2;
            this.COL_RIG.Tag = "";
            this.toolTip1.SetToolTip(this.COL_RIG, "Contacted Station Rig");
            //
            // L_RX_PWR
            //
            this.L_RX_PWR.AutoSize = true;
            this.L_RX_PWR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_RX_PWR.Location = new System.Drawing.Point(6, 99);
            this.L_RX_PWR.Name = "L_RX_PWR";
            this.L_RX_PWR.Size = new System.Drawing.Size(67, 13);
            this.L_RX_PWR.TabIndex = 23;
            this.L_RX_PWR.Text = "RX Power:";
            //
            // COL_RX_PWR
            //
            this.COL_RX_PWR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_RX_PWR.Location = new System.Drawing.Point(110, 94);
            this.COL_RX_PWR.Name = "COL_RX_PWR";
            this.COL_RX_PWR.Size = new System.Drawing.Size(180, 20);
            this.COL_RX_PWR.TabIndex = 4;
            this.COL_RX_PWR.Tag = "";
            this.toolTip1.SetToolTip(this.COL_RX_PWR, "Contacted Station Transmit Power (Received)");
            //
            // L_EQ_CALL
            //
            this.L_EQ_CALL.AutoSize = true;
            this.L_EQ_CALL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_EQ_CALL.Location = new System.Drawing.Point(6, 36);
            this.L_EQ_CALL.Name = "L_EQ_CALL";
            this.L_EQ_CALL.Size = new System.Drawing.Size(95, 13);
            this.L_EQ_CALL.TabIndex = 24;
            this.L_EQ_CALL.Text = "Owner Callsign:";
            //
            // COL_EQ_CALL
            //
            this.COL_EQ_CALL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_EQ_CALL.Location = new System.Drawing.Point(110, 31);
            this.COL_EQ_CALL.Name = "COL_EQ_CALL";
            this.COL_EQ_CALL.Size = new System.Drawing.Size(180, 20);
            this.COL_EQ_CALL.TabIndex = 1;
            this.COL_EQ_CALL.Tag = "";
            this.toolTip1.SetToolTip(this.COL_EQ_CALL, "Contacted Station Owner Callsign");
            //
            // PG_MY
            //
            this.PG_MY.Controls.Add(this.B_StationInfo);
            this.PG_MY.Controls.Add(this.B_SetStation);
            this.PG_MY.Controls.Add(this.L_Equipment);
            this.PG_MY.Controls.Add(this.B_SetRig);
            this.PG_MY.Controls.Add(this.B_SaveConfiguration);
            this.PG_MY.Controls.Add(this.B_ConfigureStation);
            this.PG_MY.Controls.Add(this.L_SelectAmp);
            this.PG_MY.Controls.Add(this.CB_SelectAmp);
            this.PG_MY.Controls.Add(this.L_SelectAnt);
            this.PG_MY.Controls.Add(this.CB_SelectAnt);
            this.PG_MY.Controls.Add(this.L_SelectRig);
            this.PG_MY.Controls.Add(this.CB_SelectRig);
            this.PG_MY.Controls.Add(this.L_SelectStn);
            this.PG_MY.Controls.Add(this.CB_SelectStn);
            this.PG_MY.Controls.Add(this.L_MY_ANT);
            this.PG_MY.Controls.Add(this.COL_USER_DEFINED_4);
            this.PG_MY.Controls.Add(this.L_MY_RIG);
            this.PG_MY.Controls.Add(this.COL_MY_RIG);
            this.PG_MY.Controls.Add(this.L_MY_SIG);
            this.PG_MY.Controls.Add(this.COL_MY_SIG);
            this.PG_MY.Controls.Add(this.L_MY_SIG_INFO);
            this.PG_MY.Controls.Add(this.COL_MY_SIG_INFO);
            this.PG_MY.Controls.Add(this.L_TX_PWR);
            this.PG_MY.Controls.Add(this.COL_TX_PWR);
            this.PG_MY.Controls.Add(this.L_MY_ITU_ZONE);
            this.PG_MY.Controls.Add(this.COL_MY_ITU_ZONE);
            this.PG_MY.Controls.Add(this.L_MY_CQ_ZONE);
            this.PG_MY.Controls.Add(this.COL_MY_CQ_ZONE);
            this.PG_MY.Controls.Add(this.L_MY_IOTA);
            this.PG_MY.Controls.Add(this.COL_MY_IOTA);
            this.PG_MY.Controls.Add(this.L_MY_DXCC);
            this.PG_MY.Controls.Add(this.COL_MY_DXCC);
            this.PG_MY.Controls.Add(this.L_MY_LON);
            this.PG_MY.Controls.Add(this.COL_MY_LON);
            this.PG_MY.Controls.Add(this.L_MY_LAT);
            this.PG_MY.Controls.Add(this.COL_MY_LAT);
            this.PG_MY.Controls.Add(this.L_MY_GRIDSQUARE);
            this.PG_MY.Controls.Add(this.COL_MY_GRIDSQUARE);
            this.PG_MY.Controls.Add(this.L_MY_COUNTRY);
            this.PG_MY.Controls.Add(this.COL_MY_COUNTRY);
            this.PG_MY.Controls.Add(this.L_MY_POSTAL_CODE);
            this.PG_MY.Controls.Add(this.COL_MY_POSTAL_CODE);
            this.PG_MY.Controls.Add(this.L_MY_STATE);
            this.PG_MY.Controls.Add(this.COL_MY_STATE);
            this.PG_MY.Controls.Add(this.L_MY_CITY);
            this.PG_MY.Controls.Add(this.COL_MY_CITY);
            this.PG_MY.Controls.Add(this.L_MY_CNTY);
            this.PG_MY.Controls.Add(this.COL_MY_CNTY);
            this.PG_MY.Controls.Add(this.L_MY_STREET);
            this.PG_MY.Controls.Add(this.COL_MY_STREET);
            this.PG_MY.Controls.Add(this.L_MY_NAME);
            this.PG_MY.Controls.Add(this.COL_MY_NAME);
            this.PG_MY.Controls.Add(this.L_OPERATOR);
            this.PG_MY.Controls.Add(this.COL_OPERATOR);
            this.PG_MY.Controls.Add(this.L_OWNER_CALLSIGN);
            this.PG_MY.Controls.Add(this.COL_OWNER_CALLSIGN);
            this.PG_MY.Controls.Add(this.L_STATION_CALLSIGN_2);
            this.PG_MY.Controls.Add(this.COL_STATION_CALLSIGN_2);
            this.PG_MY.Location = new System.Drawing.Point(4, 25);
            this.PG_MY.Name = "PG_MY";
            this.PG_MY.Padding = new System.Windows.Forms.Padding(3);
            this.PG_MY.Size = new System.Drawing.Size(724, 323);
            this.PG_MY.TabIndex = 5;
            this.PG_MY.Tag = "MY";
            this.PG_MY.Text = "MY";
            this.PG_MY.ToolTipText = "MY Station Information";
            this.PG_MY.UseVisualStyleBackColor = true;
            //
            // B_StationInfo
            //
            this.B_StationInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_StationInfo.Location = new System.Drawing.Point(436, 6);
            this.B_StationInfo.Name = "B_StationInfo";
            this.B_StationInfo.Size = new System.Drawing.Size(90, 23);
            this.B_StationInfo.TabIndex = 22;
            this.B_StationInfo.Tag = "";
            this.B_StationInfo.Text = "Station Info";
            this.B_StationInfo.UseVisualStyleBackColor = true;
            this.B_StationInfo.Click += new System.EventHandler(this.B_StationInfo_Click);
            //
            // B_SetStation
            //
            this.B_SetStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_SetStation.Location = new System.Drawing.Point(531, 6);
            this.B_SetStation.Name = "B_SetStation";
            this.B_SetStation.Size = new System.Drawing.Size(90, 23);
            this.B_SetStation.TabIndex = 23;
            this.B_SetStation.Tag = "";
            this.B_SetStation.Text = "Set Station";
            this.B_SetStation.UseVisualStyleBackColor = true;
            this.B_SetStation.Click += new System.EventHandler(this.B_SetStation_Click);
            //
            // L_Equipment
            //
            this.L_Equipment.AutoSize = true;
            this.L_Equipment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Equipment.Location = new System.Drawing.Point(436, 66);
            this.L_Equipment.Name = "L_Equipment";
            this.L_Equipment.Size = new System.Drawing.Size(70, 13);
            this.L_Equipment.TabIndex = 70;
            this.L_Equipment.Text = "Equipment:";
            //
            // B_SetRig
            //
            this.B_SetRig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_SetRig.Location = new System.Drawing.Point(626, 6);
            this.B_SetRig.Name = "B_SetRig";
            this.B_SetRig.Size = new System.Drawing.Size(90, 23);
            this.B_SetRig.TabIndex = 24;
            this.B_SetRig.Tag = "";
            this.B_SetRig.Text = "Set Rig";
            this.B_SetRig.UseVisualStyleBackColor = true;
            this.B_SetRig.Click += new System.EventHandler(this.B_SetRig_Click);
            //
            // B_SaveConfiguration
            //
            this.B_SaveConfiguration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_SaveConfiguration.Location = new System.Drawing.Point(531, 31);
            this.B_SaveConfiguration.Name = "B_SaveConfiguration";
            this.B_SaveConfiguration.Size = new System.Drawing.Size(90, 23);
            this.B_SaveConfiguration.TabIndex = 26;
            this.B_SaveConfiguration.Tag = "";
            this.B_SaveConfiguration.Text = "Save Config";
            this.B_SaveConfiguration.UseVisualStyleBackColor = true;
            this.B_SaveConfiguration.Click += new System.EventHandler(this.B_SaveConfiguration_Click);
            //
            // B_ConfigureStation
            //
            this.B_ConfigureStation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_ConfigureStation.Location = new System.Drawing.Point(436, 31);
            this.B_ConfigureStation.Name = "B_ConfigureStation";
            this.B_ConfigureStation.Size = new System.Drawing.Size(90, 23);
            this.B_ConfigureStation.TabIndex = 25;
            this.B_ConfigureStation.Tag = "";
            this.B_ConfigureStation.Text = "Configure";
            this.B_ConfigureStation.UseVisualStyleBackColor = true;
            this.B_ConfigureStation.Click += new System.EventHandler(this.B_ConfigureStation_Click);
            //
            // L_SelectAmp
            //
            this.L_SelectAmp.AutoSize = true;
            this.L_SelectAmp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SelectAmp.Location = new System.Drawing.Point(436, 150);
            this.L_SelectAmp.Name = "L_SelectAmp";
            this.L_SelectAmp.Size = new System.Drawing.Size(70, 13);
            this.L_SelectAmp.TabIndex = 71;
            this.L_SelectAmp.Text = "Amplifier:";
            this.L_SelectAmp.Visible = false;
            //
            // CB_SelectAmp
            //
            this.CB_SelectAmp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_SelectAmp.FormattingEnabled = true;
            this.CB_SelectAmp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_SelectAmp.Location = new System.Drawing.Point(512, 144);
            this.CB_SelectAmp.Name = "CB_SelectAmp";
            this.CB_SelectAmp.Size = new System.Drawing.Size(206, 21);
            this.CB_SelectAmp.TabIndex = 30;
            this.CB_SelectAmp.Tag = "";
            this.CB_SelectAmp.Visible = false;
            //
            // L_SelectAnt
            //
            this.L_SelectAnt.AutoSize = true;
            this.L_SelectAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SelectAnt.Location = new System.Drawing.Point(436, 129);
            this.L_SelectAnt.Name = "L_SelectAnt";
            this.L_SelectAnt.Size = new System.Drawing.Size(70, 13);
            this.L_SelectAnt.TabIndex = 72;
            this.L_SelectAnt.Text = "Antenna:";
            this.L_SelectAnt.Visible = false;
            //
            // CB_SelectAnt
            //
            this.CB_SelectAnt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_SelectAnt.FormattingEnabled = true;
            this.CB_SelectAnt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_SelectAnt.Location = new System.Drawing.Point(512, 123);
            this.CB_SelectAnt.Name = "CB_SelectAnt";
            this.CB_SelectAnt.Size = new System.Drawing.Size(206, 21);
            this.CB_SelectAnt.TabIndex = 29;
            this.CB_SelectAnt.Tag = "";
            this.CB_SelectAnt.Visible = false;
            //
            // L_SelectRig
            //
            this.L_SelectRig.AutoSize = true;
            this.L_SelectRig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SelectRig.Location = new System.Drawing.Point(436, 108);
            this.L_SelectRig.Name = "L_SelectRig";
            this.L_SelectRig.Size = new System.Drawing.Size(70, 13);
            this.L_SelectRig.TabIndex = 73;
            this.L_SelectRig.Text = "Rig:";
            this.L_SelectRig.Visible = false;
            //
            // CB_SelectRig
            //
            this.CB_SelectRig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_SelectRig.FormattingEnabled = true;
            this.CB_SelectRig.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_SelectRig.Location = new System.Drawing.Point(512, 102);
            this.CB_SelectRig.Name = "CB_SelectRig";
            this.CB_SelectRig.Size = new System.Drawing.Size(206, 21);
            this.CB_SelectRig.TabIndex = 28;
            this.CB_SelectRig.Tag = "";
            this.CB_SelectRig.Visible = false;
            this.CB_SelectRig.SelectionChangeCommitted += new System.EventHandler(this.CB_SelectRig_SelectionChangeCommitted);
            //
            // L_SelectStn
            //
            this.L_SelectStn.AutoSize = true;
            this.L_SelectStn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_SelectStn.Location = new System.Drawing.Point(436, 87);
            this.L_SelectStn.Name = "L_SelectStn";
            this.L_SelectStn.Size = new System.Drawing.Size(70, 13);
            this.L_SelectStn.TabIndex = 74;
            this.L_SelectStn.Text = "Station:";
            this.L_SelectStn.Visible = false;
            //
            // CB_SelectStn
            //
            this.CB_SelectStn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CB_SelectStn.FormattingEnabled = true;
            this.CB_SelectStn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_SelectStn.Location = new System.Drawing.Point(512, 81);
            this.CB_SelectStn.Name = "CB_SelectStn";
            this.CB_SelectStn.Size = new System.Drawing.Size(206, 21);
            this.CB_SelectStn.TabIndex = 27;
            this.CB_SelectStn.Tag = "";
            this.CB_SelectStn.Visible = false;
            this.CB_SelectStn.SelectionChangeCommitted += new System.EventHandler(this.CB_SelectStn_SelectionChangeCommitted);
            //
            // L_MY_ANT
            //
            this.L_MY_ANT.AutoSize = true;
            this.L_MY_ANT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_ANT.Location = new System.Drawing.Point(270, 183);
            this.L_MY_ANT.Name = "L_MY_ANT";
            this.L_MY_ANT.Size = new System.Drawing.Size(55, 13);
            this.L_MY_ANT.TabIndex = 50;
            this.L_MY_ANT.Text = "Antenna:";
            //
            // COL_USER_DEFINED_4
            //
            this.COL_USER_DEFINED_4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_USER_DEFINED_4.Location = new System.Drawing.Point(340, 178);
            this.COL_USER_DEFINED_4.Name = "COL_USER_DEFINED_4";
            this.COL_USER_DEFINED_4.Size = new System.Drawing.Size(90, 20);
            this.COL_USER_DEFINED_4.TabIndex = 20;
            this.COL_USER_DEFINED_4.Tag = "";
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_4, "Logging Station Antenna Configuration");
            //
            // L_MY_RIG
            //
            this.L_MY_RIG.AutoSize = true;
            this.L_MY_RIG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_RIG.Location = new System.Drawing.Point(436, 245);
            this.L_MY_RIG.Name = "L_MY_RIG";
            this.L_MY_RIG.Size = new System.Drawing.Size(30, 13);
            this.L_MY_RIG.TabIndex = 51;
            this.L_MY_RIG.Text = "Rig:";
            //
            // COL_MY_RIG
            //
            this.COL_MY_RIG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_RIG.Location = new System.Drawing.Point(512, 240);
            this.COL_MY_RIG.Name = "COL_MY_RIG";
            this.COL_MY_RIG.Size = new System.Drawing.Size(206, 76);
            this.COL_MY_RIG.TabIndex = 21;
            this.COL_MY_RIG.Tag = "";
            this.COL_MY_RIG.Multiline = true;
            this.toolTip1.SetToolTip(this.COL_MY_RIG, "Logging Station Rig");
            //
            // L_MY_SIG
            //
            this.L_MY_SIG.AutoSize = true;
            this.L_MY_SIG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_SIG.Location = new System.Drawing.Point(270, 141);
            this.L_MY_SIG.Name = "L_MY_SIG";
            this.L_MY_SIG.Size = new System.Drawing.Size(30, 13);
            this.L_MY_SIG.TabIndex = 52;
            this.L_MY_SIG.Text = "SIG:";
            //
            // COL_MY_SIG
            //
            this.COL_MY_SIG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_SIG.Location = new System.Drawing.Point(340, 136);
            this.COL_MY_SIG.Name = "COL_MY_SIG";
            this.COL_MY_SIG.Size = new System.Drawing.Size(90, 20);
            this.COL_MY_SIG.TabIndex = 18;
            this.COL_MY_SIG.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_SIG, "Logging Station Special Interest Activity");
            //
            // L_MY_SIG_INFO
            //
            this.L_MY_SIG_INFO.AutoSize = true;
            this.L_MY_SIG_INFO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_SIG_INFO.Location = new System.Drawing.Point(270, 162);
            this.L_MY_SIG_INFO.Name = "L_MY_SIG_INFO";
            this.L_MY_SIG_INFO.Size = new System.Drawing.Size(58, 13);
            this.L_MY_SIG_INFO.TabIndex = 53;
            this.L_MY_SIG_INFO.Text = "SIG Info:";
            //
            // COL_MY_SIG_INFO
            //
            this.COL_MY_SIG_INFO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_SIG_INFO.Location = new System.Drawing.Point(340, 157);
            this.COL_MY_SIG_INFO.Name = "COL_MY_SIG_INFO";
            this.COL_MY_SIG_INFO.Size = new System.Drawing.Size(90, 20);
            this.COL_MY_SIG_INFO.TabIndex = 19;
            this.COL_MY_SIG_INFO.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_SIG_INFO, "Logging Station Special Interest Activity Information");
            //
            // L_TX_PWR
            //
            this.L_TX_PWR.AutoSize = true;
            this.L_TX_PWR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_TX_PWR.Location = new System.Drawing.Point(270, 120);
            this.L_TX_PWR.Name = "L_TX_PWR";
            this.L_TX_PWR.Size = new System.Drawing.Size(66, 13);
            this.L_TX_PWR.TabIndex = 54;
            this.L_TX_PWR.Text = "TX Power:";
            //
            // COL_TX_PWR
            //
            this.COL_TX_PWR.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_TX_PWR.Location = new System.Drawing.Point(340, 115);
            this.COL_TX_PWR.Name = "COL_TX_PWR";
            this.COL_TX_PWR.Size = new System.Drawing.Size(90, 20);
            this.COL_TX_PWR.TabIndex = 17;
            this.COL_TX_PWR.Tag = "";
            this.toolTip1.SetToolTip(this.COL_TX_PWR, "Logging Station Transmit Power (Sent)");
            //
            // L_MY_ITU_ZONE
            //
            this.L_MY_ITU_ZONE.AutoSize = true;
            this.L_MY_ITU_ZONE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_ITU_ZONE.Location = new System.Drawing.Point(270, 99);
            this.L_MY_ITU_ZONE.Name = "L_MY_ITU_ZONE";
            this.L_MY_ITU_ZONE.Size = new System.Drawing.Size(65, 13);
            this.L_MY_ITU_ZONE.TabIndex = 55;
            this.L_MY_ITU_ZONE.Text = "ITU Zone:";
            //
            // COL_MY_ITU_ZONE
            //
            this.COL_MY_ITU_ZONE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_ITU_ZONE.Location = new System.Drawing.Point(340, 94);
            this.COL_MY_ITU_ZONE.Name = "COL_MY_ITU_ZONE";
            this.COL_MY_ITU_ZONE.Size = new System.Drawing.Size(90, 20);
            this.COL_MY_ITU_ZONE.TabIndex = 16;
            this.COL_MY_ITU_ZONE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_ITU_ZONE, "Logging Station ITU Zone");
            //
            // L_MY_CQ_ZONE
            //
            this.L_MY_CQ_ZONE.AutoSize = true;
            this.L_MY_CQ_ZONE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_CQ_ZONE.Location = new System.Drawing.Point(270, 78);
            this.L_MY_CQ_ZONE.Name = "L_MY_CQ_ZONE";
            this.L_MY_CQ_ZONE.Size = new System.Drawing.Size(61, 13);
            this.L_MY_CQ_ZONE.TabIndex = 56;
            this.L_MY_CQ_ZONE.Text = "CQ Zone:";
            //
            // COL_MY_CQ_ZONE
            //
            this.COL_MY_CQ_ZONE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_CQ_ZONE.Location = new System.Drawing.Point(340, 73);
            this.COL_MY_CQ_ZONE.Name = "COL_MY_CQ_ZONE";
            this.COL_MY_CQ_ZONE.Size = new System.Drawing.Size(90, 20);
            this.COL_MY_CQ_ZONE.TabIndex = 15;
            this.COL_MY_CQ_ZONE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_CQ_ZONE, "Logging Station CQ Zone");
            //
            // L_MY_IOTA
            //
            this.L_MY_IOTA.AutoSize = true;
            this.L_MY_IOTA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_IOTA.Location = new System.Drawing.Point(270, 57);
            this.L_MY_IOTA.Name = "L_MY_IOTA";
            this.L_MY_IOTA.Size = new System.Drawing.Size(36, 13);
            this.L_MY_IOTA.TabIndex = 57;
            this.L_MY_IOTA.Text = "IOTA:";
            //
            // COL_MY_IOTA
            //
            this.COL_MY_IOTA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_IOTA.Location = new System.Drawing.Point(340, 52);
            this.COL_MY_IOTA.Name = "COL_MY_IOTA";
            this.COL_MY_IOTA.Size = new System.Drawing.Size(90, 20);
            this.COL_MY_IOTA.TabIndex = 14;
            this.COL_MY_IOTA.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_IOTA, "Logging Station IOTA Designator");
            //
            // L_MY_DXCC
            //
            this.L_MY_DXCC.AutoSize = true;
            this.L_MY_DXCC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_DXCC.Location = new System.Drawing.Point(270, 36);
            this.L_MY_DXCC.Name = "L_MY_DXCC";
            this.L_MY_DXCC.Size = new System.Drawing.Size(40, 13);
            this.L_MY_DXCC.TabIndex = 58;
            this.L_MY_DXCC.Text = "DXCC:";
            //
            // COL_MY_DXCC
            //
            this.COL_MY_DXCC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_DXCC.Location = new System.Drawing.Point(340, 31);
            this.COL_MY_DXCC.Name = "COL_MY_DXCC";
            this.COL_MY_DXCC.Size = new System.Drawing.Size(90, 20);
            this.COL_MY_DXCC.TabIndex = 13;
            this.COL_MY_DXCC.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_DXCC, "Logging Station DXCC Entity Code");
            //
            // L_MY_LON
            //
            this.L_MY_LON.AutoSize = true;
            this.L_MY_LON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_LON.Location = new System.Drawing.Point(6, 288);
            this.L_MY_LON.Name = "L_MY_LON";
            this.L_MY_LON.Size = new System.Drawing.Size(67, 13);
            this.L_MY_LON.TabIndex = 59;
            this.L_MY_LON.Text = "Longitude:";
            //
            // COL_MY_LON
            //
            this.COL_MY_LON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_LON.Location = new System.Drawing.Point(82, 283);
            this.COL_MY_LON.Name = "COL_MY_LON";
            this.COL_MY_LON.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_LON.TabIndex = 12;
            this.COL_MY_LON.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_LON, "Logging Station Longitude");
            //
            // L_MY_LAT
            //
            this.L_MY_LAT.AutoSize = true;
            this.L_MY_LAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_LAT.Location = new System.Drawing.Point(6, 267);
            this.L_MY_LAT.Name = "L_MY_LAT";
            this.L_MY_LAT.Size = new System.Drawing.Size(58, 13);
            this.L_MY_LAT.TabIndex = 60;
            this.L_MY_LAT.Text = "Latitude:";
            //
            // COL_MY_LAT
            //
            this.COL_MY_LAT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_LAT.Location = new System.Drawing.Point(82, 262);
            this.COL_MY_LAT.Name = "COL_MY_LAT";
            this.COL_MY_LAT.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_LAT.TabIndex = 11;
            this.COL_MY_LAT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_LAT, "Logging Station Latitude");
            //
            // L_MY_GRIDSQUARE
            //
            this.L_MY_GRIDSQUARE.AutoSize = true;
            this.L_MY_GRIDSQUARE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_GRIDSQUARE.Location = new System.Drawing.Point(6, 246);
            this.L_MY_GRIDSQUARE.Name = "L_MY_GRIDSQUARE";
            this.L_MY_GRIDSQUARE.Size = new System.Drawing.Size(77, 13);
            this.L_MY_GRIDSQUARE.TabIndex = 61;
            this.L_MY_GRIDSQUARE.Text = "Grid Square:";
            //
            // COL_MY_GRIDSQUARE
            //
            this.COL_MY_GRIDSQUARE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_GRIDSQUARE.Location = new System.Drawing.Point(82, 241);
            this.COL_MY_GRIDSQUARE.Name = "COL_MY_GRIDSQUARE";
            this.COL_MY_GRIDSQUARE.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_GRIDSQUARE.TabIndex = 10;
            this.COL_MY_GRIDSQUARE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_GRIDSQUARE, "Logging Station Grid Square");
            //
            // L_MY_COUNTRY
            //
            this.L_MY_COUNTRY.AutoSize = true;
            this.L_MY_COUNTRY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_COUNTRY.Location = new System.Drawing.Point(6, 225);
            this.L_MY_COUNTRY.Name = "L_MY_COUNTRY";
            this.L_MY_COUNTRY.Size = new System.Drawing.Size(53, 13);
            this.L_MY_COUNTRY.TabIndex = 62;
            this.L_MY_COUNTRY.Text = "Country:";
            //
            // COL_MY_COUNTRY
            //
            this.COL_MY_COUNTRY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_COUNTRY.Location = new System.Drawing.Point(82, 220);
            this.COL_MY_COUNTRY.Name = "COL_MY_COUNTRY";
            this.COL_MY_COUNTRY.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_COUNTRY.TabIndex = 9;
            this.COL_MY_COUNTRY.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_COUNTRY, "Logging Station Country");
            //
            // L_MY_POSTAL_CODE
            //
            this.L_MY_POSTAL_CODE.AutoSize = true;
            this.L_MY_POSTAL_CODE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_POSTAL_CODE.Location = new System.Drawing.Point(6, 204);
            this.L_MY_POSTAL_CODE.Name = "L_MY_POSTAL_CODE";
            this.L_MY_POSTAL_CODE.Size = new System.Drawing.Size(68, 13);
            this.L_MY_POSTAL_CODE.TabIndex = 63;
            this.L_MY_POSTAL_CODE.Text = "Post Code:";
            //
            // COL_MY_POSTAL_CODE
            //
            this.COL_MY_POSTAL_CODE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_POSTAL_CODE.Location = new System.Drawing.Point(82, 199);
            this.COL_MY_POSTAL_CODE.Name = "COL_MY_POSTAL_CODE";
            this.COL_MY_POSTAL_CODE.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_POSTAL_CODE.TabIndex = 8;
            this.COL_MY_POSTAL_CODE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_POSTAL_CODE, "Logging Station Postal Code");
            //
            // L_MY_STATE
            //
            this.L_MY_STATE.AutoSize = true;
            this.L_MY_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_STATE.Location = new System.Drawing.Point(6, 183);
            this.L_MY_STATE.Name = "L_MY_STATE";
            this.L_MY_STATE.Size = new System.Drawing.Size(40, 13);
            this.L_MY_STATE.TabIndex = 64;
            this.L_MY_STATE.Text = "State:";
            //
            // COL_MY_STATE
            //
            this.COL_MY_STATE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_STATE.Location = new System.Drawing.Point(82, 178);
            this.COL_MY_STATE.Name = "COL_MY_STATE";
            this.COL_MY_STATE.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_STATE.TabIndex = 7;
            this.COL_MY_STATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_STATE, "Logging Station State");
            //
            // L_MY_CITY
            //
            this.L_MY_CITY.AutoSize = true;
            this.L_MY_CITY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_CITY.Location = new System.Drawing.Point(6, 141);
            this.L_MY_CITY.Name = "L_MY_CITY";
            this.L_MY_CITY.Size = new System.Drawing.Size(32, 13);
            this.L_MY_CITY.TabIndex = 66;
            this.L_MY_CITY.Text = "City:";
            //
            // COL_MY_CITY
            //
            this.COL_MY_CITY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_CITY.Location = new System.Drawing.Point(82, 136);
            this.COL_MY_CITY.Name = "COL_MY_CITY";
            this.COL_MY_CITY.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_CITY.TabIndex = 5;
            this.COL_MY_CITY.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_CITY, "Logging Station City");
            //
            // L_MY_CNTY
            //
            this.L_MY_CNTY.AutoSize = true;
            this.L_MY_CNTY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_CNTY.Location = new System.Drawing.Point(6, 162);
            this.L_MY_CNTY.Name = "L_MY_CNTY";
            this.L_MY_CNTY.Size = new System.Drawing.Size(49, 13);
            this.L_MY_CNTY.TabIndex = 65;
            this.L_MY_CNTY.Text = "County:";
            //
            // COL_MY_CNTY
            //
            this.COL_MY_CNTY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.COL_MY_CNTY.Location = new System.Drawing.Point(82, 157);
            this.COL_MY_CNTY.Name = "COL_MY_CNTY";
            this.COL_MY_CNTY.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_CNTY.TabIndex = 6;
            this.COL_MY_CNTY.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_CNTY, "Logging Station County");
            //
            // L_MY_STREET
            //
            this.L_MY_STREET.AutoSize = true;
            this.L_MY_STREET.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MY_STREET.Location = new System.Drawing.Point(6, 120);
            this.L_MY_STREET.Name = "L_MY_STREET";
            this.L_MY_STREET.Size = new System.Drawing.Size(75, 13);
        }
    }
}
