/*
 * Lays out the contest, misc and MARS tab fields: position, font, tab order and two tooltip sets.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Diagnostics;
using System.IO.Ports;

using System.Drawing;



namespace CalveTix
{
    public partial class LogEdit_Form : DRADAVAN.BasicApp
    {
        /// <summary>
        /// Every control must already exist, because this method only sets properties on existing
        /// fields.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.L_MY_STREET.TabIndex = 48;
            this.L_MY_STREET.Text = "Street Addr:";
            //
            // COL_MY_STREET
            //
            this.COL_MY_STREET.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_MY_STREET.Location = new System.Drawing.Point(82, 115);
            this.COL_MY_STREET.Name = "COL_MY_STREET";
            this.COL_MY_STREET.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_STREET.TabIndex = 4;
            this.COL_MY_STREET.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_STREET, "Logging Station Street Address");
           
            //
            // L_MY_NAME
            //
            this.L_MY_NAME.AutoSize = true;
            this.L_MY_NAME.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_MY_NAME.Location = new System.Drawing.Point(6, 99);
            this.L_MY_NAME.Name = "L_MY_NAME";
            this.L_MY_NAME.Size = new System.Drawing.Size(43, 13);
            this.L_MY_NAME.TabIndex = 46;
            this.L_MY_NAME.Text = "Name:";
            //
            // COL_MY_NAME
            //
            this.COL_MY_NAME.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_MY_NAME.Location = new System.Drawing.Point(82, 94);
            this.COL_MY_NAME.Name = "COL_MY_NAME";
            this.COL_MY_NAME.Size = new System.Drawing.Size(180, 20);
            this.COL_MY_NAME.TabIndex = 3;
            this.COL_MY_NAME.Tag = "";
            this.toolTip1.SetToolTip(this.COL_MY_NAME, "Logging Station Operator Name");
            //
            // L_OPERATOR
            //
            this.L_OPERATOR.AutoSize = true;
            this.L_OPERATOR.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_OPERATOR.Location = new System.Drawing.Point(6, 78);
            this.L_OPERATOR.Name = "L_OPERATOR";
            this.L_OPERATOR.Size = new System.Drawing.Size(108, 13);
            this.L_OPERATOR.TabIndex = 44;
            this.L_OPERATOR.Text = "Operator Callsign:";
            //
            // COL_OPERATOR
            //
            this.COL_OPERATOR.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_OPERATOR.Location = new System.Drawing.Point(114, 73);
            this.COL_OPERATOR.Name = "COL_OPERATOR";
            this.COL_OPERATOR.Size = new System.Drawing.Size(99, 20);
            this.COL_OPERATOR.TabIndex = 2;
            this.COL_OPERATOR.Tag = "";
            this.toolTip1.SetToolTip(this.COL_OPERATOR, "Logging Station Operator Callsign");
            //
            // L_OWNER_CALLSIGN
            //
            this.L_OWNER_CALLSIGN.AutoSize = true;
            this.L_OWNER_CALLSIGN.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_OWNER_CALLSIGN.Location = new System.Drawing.Point(6, 57);
            this.L_OWNER_CALLSIGN.Name = "L_OWNER_CALLSIGN";
            this.L_OWNER_CALLSIGN.Size = new System.Drawing.Size(95, 13);
            this.L_OWNER_CALLSIGN.TabIndex = 42;
            this.L_OWNER_CALLSIGN.Text = "Owner Callsign:";
            //
            // COL_OWNER_CALLSIGN
            //
            this.COL_OWNER_CALLSIGN.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_OWNER_CALLSIGN.Location = new System.Drawing.Point(114, 52);
            this.COL_OWNER_CALLSIGN.Name = "COL_OWNER_CALLSIGN";
            this.COL_OWNER_CALLSIGN.Size = new System.Drawing.Size(99, 20);
            this.COL_OWNER_CALLSIGN.TabIndex = 1;
            this.COL_OWNER_CALLSIGN.Tag = "";
            this.toolTip1.SetToolTip(this.COL_OWNER_CALLSIGN, "Logging Station Owner Callsign");
            //
            // L_STATION_CALLSIGN_2
            //
            this.L_STATION_CALLSIGN_2.AutoSize = true;
            this.L_STATION_CALLSIGN_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_STATION_CALLSIGN_2.Location = new System.Drawing.Point(6, 36);
            this.L_STATION_CALLSIGN_2.Name = "L_STATION_CALLSIGN_2";
            this.L_STATION_CALLSIGN_2.Size = new System.Drawing.Size(75, 13);
            this.L_STATION_CALLSIGN_2.TabIndex = 40;
            this.L_STATION_CALLSIGN_2.Text = "My Callsign:";
            //
            // COL_STATION_CALLSIGN_2
            //
            this.COL_STATION_CALLSIGN_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_STATION_CALLSIGN_2.Location = new System.Drawing.Point(114, 31);
            this.COL_STATION_CALLSIGN_2.Name = "COL_STATION_CALLSIGN_2";
            this.COL_STATION_CALLSIGN_2.Size = new System.Drawing.Size(99, 20);
            this.COL_STATION_CALLSIGN_2.TabIndex = 0;
            this.COL_STATION_CALLSIGN_2.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STATION_CALLSIGN_2, "Logging Station Callsign");
           
            //
            // PG_CONTEST
            //
            this.PG_CONTEST.Controls.Add(this.L_TX_PWR_2);
            this.PG_CONTEST.Controls.Add(this.COL_TX_PWR_2);
            this.PG_CONTEST.Controls.Add(this.L_RX_PWR_2);
            this.PG_CONTEST.Controls.Add(this.COL_RX_PWR_2);
            this.PG_CONTEST.Controls.Add(this.L_ITUZ_2);
            this.PG_CONTEST.Controls.Add(this.COL_ITUZ_2);
            this.PG_CONTEST.Controls.Add(this.L_CQZ_2);
            this.PG_CONTEST.Controls.Add(this.COL_CQZ_2);
            this.PG_CONTEST.Controls.Add(this.L_STATE_2);            
            this.PG_CONTEST.Controls.Add(this.COL_STATE_2);           
            this.PG_CONTEST.Controls.Add(this.L_PFX);
            this.PG_CONTEST.Controls.Add(this.COL_PFX);
            this.PG_CONTEST.Controls.Add(this.L_STX_STRING);
            this.PG_CONTEST.Controls.Add(this.COL_STX_STRING);
            this.PG_CONTEST.Controls.Add(this.L_STX);
            this.PG_CONTEST.Controls.Add(this.COL_STX);
            this.PG_CONTEST.Controls.Add(this.L_SRX_STRING);
            this.PG_CONTEST.Controls.Add(this.COL_SRX_STRING);
            this.PG_CONTEST.Controls.Add(this.L_SRX);
            this.PG_CONTEST.Controls.Add(this.COL_SRX);
            this.PG_CONTEST.Controls.Add(this.L_PRECEDENCE);
            this.PG_CONTEST.Controls.Add(this.COL_PRECEDENCE);
            this.PG_CONTEST.Controls.Add(this.L_CLASS);
            this.PG_CONTEST.Controls.Add(this.COL_CLASS);
            this.PG_CONTEST.Controls.Add(this.L_CHECK);
            this.PG_CONTEST.Controls.Add(this.COL_CHECK);         
            this.PG_CONTEST.Controls.Add(this.L_ARRL_SECT_2);
            this.PG_CONTEST.Controls.Add(this.COL_ARRL_SECT_2);
            this.PG_CONTEST.Controls.Add(this.L_CONTEST_ID);
            this.PG_CONTEST.Controls.Add(this.COL_CONTEST_ID);
            this.PG_CONTEST.Location = new System.Drawing.Point(4, 25);
            this.PG_CONTEST.Name = "PG_CONTEST";
            this.PG_CONTEST.Padding = new System.Windows.Forms.Padding(3);
            this.PG_CONTEST.Size = new System.Drawing.Size(724, 323);
            this.PG_CONTEST.TabIndex = 6;
            this.PG_CONTEST.Tag = "CONTEST";
            this.PG_CONTEST.Text = "Contest";
            this.PG_CONTEST.ToolTipText = "QSO Contest Information";
            this.PG_CONTEST.UseVisualStyleBackColor = true;
            //
            // L_TX_PWR_2
            //
            this.L_TX_PWR_2.AutoSize = true;
            this.L_TX_PWR_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_TX_PWR_2.Location = new System.Drawing.Point(285, 164);
            this.L_TX_PWR_2.Name = "L_TX_PWR_2";
            this.L_TX_PWR_2.Size = new System.Drawing.Size(66, 13);
            this.L_TX_PWR_2.TabIndex = 29;
            this.L_TX_PWR_2.Text = "TX Power:";
            //
            // COL_TX_PWR_2
            //
            this.COL_TX_PWR_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_TX_PWR_2.Location = new System.Drawing.Point(389, 160);
            this.COL_TX_PWR_2.Name = "COL_TX_PWR_2";
            this.COL_TX_PWR_2.Size = new System.Drawing.Size(146, 20);
            this.COL_TX_PWR_2.TabIndex = 14;
            this.COL_TX_PWR_2.Tag = "";
            this.toolTip1.SetToolTip(this.COL_TX_PWR_2, "Logging Station Transmit Power (Sent)");
            //
            // L_RX_PWR_2
            //
            this.L_RX_PWR_2.AutoSize = true;
            this.L_RX_PWR_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_RX_PWR_2.Location = new System.Drawing.Point(285, 80);
            this.L_RX_PWR_2.Name = "L_RX_PWR_2";
            this.L_RX_PWR_2.Size = new System.Drawing.Size(67, 13);
            this.L_RX_PWR_2.TabIndex = 26;
            this.L_RX_PWR_2.Text = "RX Power:";
            //
            // COL_RX_PWR_2
            //
            this.COL_RX_PWR_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_RX_PWR_2.Location = new System.Drawing.Point(389, 76);
            this.COL_RX_PWR_2.Name = "COL_RX_PWR_2";
            this.COL_RX_PWR_2.Size = new System.Drawing.Size(146, 20);
            this.COL_RX_PWR_2.TabIndex = 11;
            this.COL_RX_PWR_2.Tag = "";
            this.toolTip1.SetToolTip(this.COL_RX_PWR_2, "Contacted Station Transmit Power (Received)");
            //
            // L_ITUZ_2
            //
            this.L_ITUZ_2.AutoSize = true;
            this.L_ITUZ_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_ITUZ_2.Location = new System.Drawing.Point(6, 206);
            this.L_ITUZ_2.Name = "L_ITUZ_2";
            this.L_ITUZ_2.Size = new System.Drawing.Size(65, 13);
            this.L_ITUZ_2.TabIndex = 23;
            this.L_ITUZ_2.Text = "ITU Zone:";
            //
            // COL_ITUZ_2
            //
            this.COL_ITUZ_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_ITUZ_2.Location = new System.Drawing.Point(110, 203);
            this.COL_ITUZ_2.Name = "COL_ITUZ_2";
            this.COL_ITUZ_2.Size = new System.Drawing.Size(146, 20);
            this.COL_ITUZ_2.TabIndex = 8;
            this.COL_ITUZ_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_ITUZ_2, "ITU = International Telecommunications Union");
            this.toolTip1.SetToolTip(this.COL_ITUZ_2, "ITU Zone");
            //
            // L_CQZ_2
            //
            this.L_CQZ_2.AutoSize = true;
            this.L_CQZ_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_CQZ_2.Location = new System.Drawing.Point(6, 185);
            this.L_CQZ_2.Name = "L_CQZ_2";
            this.L_CQZ_2.Size = new System.Drawing.Size(61, 13);
            this.L_CQZ_2.TabIndex = 22;
            this.L_CQZ_2.Text = "CQ Zone:";
            //
            // COL_CQZ_2
            //
            this.COL_CQZ_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_CQZ_2.Location = new System.Drawing.Point(110, 182);
            this.COL_CQZ_2.Name = "COL_CQZ_2";
            this.COL_CQZ_2.Size = new System.Drawing.Size(146, 20);
            this.COL_CQZ_2.TabIndex = 7;
            this.COL_CQZ_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_CQZ_2, "CQ Magazine WAZ Award");
            this.toolTip1.SetToolTip(this.COL_CQZ_2, "CQ Zone");
            //
            // L_STATE_2
            //
            this.L_STATE_2.AutoSize = true;
            this.L_STATE_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_STATE_2.Location = new System.Drawing.Point(6, 144);
            this.L_STATE_2.Name = "L_STATE_2";
            this.L_STATE_2.Size = new System.Drawing.Size(41, 13);
            this.L_STATE_2.TabIndex = 20;
            this.L_STATE_2.Text = "State:";
            //
            // COL_STATE_2
            //
            this.COL_STATE_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_STATE_2.Location = new System.Drawing.Point(110, 140);
            this.COL_STATE_2.Name = "COL_STATE_2";
            this.COL_STATE_2.Size = new System.Drawing.Size(146, 20);
            this.COL_STATE_2.TabIndex = 5;
            this.COL_STATE_2.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STATE_2, "State");
            //
            // L_PFX
            //
            this.L_PFX.AutoSize = true;
            this.L_PFX.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_PFX.Location = new System.Drawing.Point(6, 164);
            this.L_PFX.Name = "L_PFX";
            this.L_PFX.Size = new System.Drawing.Size(75, 13);
            this.L_PFX.TabIndex = 21;
            this.L_PFX.Text = "WPX Prefix:";
            //
            // COL_PFX
            //
            this.COL_PFX.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_PFX.Location = new System.Drawing.Point(110, 160);
            this.COL_PFX.Name = "COL_PFX";
            this.COL_PFX.Size = new System.Drawing.Size(146, 20);
            this.COL_PFX.TabIndex = 6;
            this.COL_PFX.Tag = "";
            this.toolTip2.SetToolTip(this.COL_PFX, "CQ Magazine WPX Contest");
            this.toolTip1.SetToolTip(this.COL_PFX, "WPX Prefix");
            //
            // L_STX_STRING
            //
            this.L_STX_STRING.AutoSize = true;
            this.L_STX_STRING.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_STX_STRING.Location = new System.Drawing.Point(285, 122);
            this.L_STX_STRING.Name = "L_STX_STRING";
            this.L_STX_STRING.Size = new System.Drawing.Size(87, 13);
            this.L_STX_STRING.TabIndex = 27;
            this.L_STX_STRING.Text = "TX Exchange:";
            //
            // COL_STX_STRING
            //
            this.COL_STX_STRING.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_STX_STRING.Location = new System.Drawing.Point(389, 118);
            this.COL_STX_STRING.Name = "COL_STX_STRING";
            this.COL_STX_STRING.Size = new System.Drawing.Size(331, 20);
            this.COL_STX_STRING.TabIndex = 12;
            this.COL_STX_STRING.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STX_STRING, "Sent Exchange");
            //
            // L_STX
            //
            this.L_STX.AutoSize = true;
            this.L_STX.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_STX.Location = new System.Drawing.Point(285, 144);
            this.L_STX.Name = "L_STX";
            this.L_STX.Size = new System.Drawing.Size(71, 13);
            this.L_STX.TabIndex = 28;
            this.L_STX.Text = "TX Serial#:";
            //
            // COL_STX
            //
            this.COL_STX.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_STX.Location = new System.Drawing.Point(389, 140);
            this.COL_STX.Name = "COL_STX";
            this.COL_STX.Size = new System.Drawing.Size(146, 20);
            this.COL_STX.TabIndex = 13;
            this.COL_STX.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STX, "Sent Serial Nr");
            //
            // L_SRX_STRING
            //
            this.L_SRX_STRING.AutoSize = true;
            this.L_SRX_STRING.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_SRX_STRING.Location = new System.Drawing.Point(285, 39);
            this.L_SRX_STRING.Name = "L_SRX_STRING";
            this.L_SRX_STRING.Size = new System.Drawing.Size(88, 13);
            this.L_SRX_STRING.TabIndex = 24;
            this.L_SRX_STRING.Text = "RX Exchange:";
            //
            // COL_SRX_STRING
            //
            this.COL_SRX_STRING.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_SRX_STRING.Location = new System.Drawing.Point(389, 35);
            this.COL_SRX_STRING.Name = "COL_SRX_STRING";
            this.COL_SRX_STRING.Size = new System.Drawing.Size(331, 20);
            this.COL_SRX_STRING.TabIndex = 9;
            this.COL_SRX_STRING.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SRX_STRING, "Received Exchange");
            //
            // L_SRX
            //
            this.L_SRX.AutoSize = true;
            this.L_SRX.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_SRX.Location = new System.Drawing.Point(285, 60);
            this.L_SRX.Name = "L_SRX";
            this.L_SRX.Size = new System.Drawing.Size(72, 13);
            this.L_SRX.TabIndex = 25;
            this.L_SRX.Text = "RX Serial#:";
            //
            // COL_SRX
            //
            this.COL_SRX.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_SRX.Location = new System.Drawing.Point(389, 56);
            this.COL_SRX.Name = "COL_SRX";
            this.COL_SRX.Size = new System.Drawing.Size(146, 20);
            this.COL_SRX.TabIndex = 10;
            this.COL_SRX.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SRX, "Received Serial Nr");
            //
            // L_PRECEDENCE
            //
            this.L_PRECEDENCE.AutoSize = true;
            this.L_PRECEDENCE.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_PRECEDENCE.Location = new System.Drawing.Point(6, 60);
            this.L_PRECEDENCE.Name = "L_PRECEDENCE";
            this.L_PRECEDENCE.Size = new System.Drawing.Size(94, 13);
            this.L_PRECEDENCE.TabIndex = 16;
            this.L_PRECEDENCE.Text = "ARRL SS Prec:";
            //
            // COL_PRECEDENCE
            //
            this.COL_PRECEDENCE.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_PRECEDENCE.Location = new System.Drawing.Point(110, 56);
            this.COL_PRECEDENCE.Name = "COL_PRECEDENCE";
            this.COL_PRECEDENCE.Size = new System.Drawing.Size(146, 20);
            this.COL_PRECEDENCE.TabIndex = 1;
            this.COL_PRECEDENCE.Tag = "";
            this.toolTip2.SetToolTip(this.COL_PRECEDENCE, "Power Code");
            this.toolTip1.SetToolTip(this.COL_PRECEDENCE, "ARRL SS Precedence");
            //
            // L_CLASS
            //
            this.L_CLASS.AutoSize = true;
            this.L_CLASS.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_CLASS.Location = new System.Drawing.Point(6, 101);
            this.L_CLASS.Name = "L_CLASS";
            this.L_CLASS.Size = new System.Drawing.Size(98, 13);
            this.L_CLASS.TabIndex = 18;
            this.L_CLASS.Text = "ARRL FD Class:";
            //
            // COL_CLASS
            //
            this.COL_CLASS.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_CLASS.Location = new System.Drawing.Point(110, 98);
            this.COL_CLASS.Name = "COL_CLASS";
            this.COL_CLASS.Size = new System.Drawing.Size(146, 20);
            this.COL_CLASS.TabIndex = 3;
            this.COL_CLASS.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CLASS, "ARRL FD Station Class");
            //
            // L_CHECK
            //
            this.L_CHECK.AutoSize = true;
            this.L_CHECK.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_CHECK.Location = new System.Drawing.Point(6, 80);
            this.L_CHECK.Name = "L_CHECK";
            this.L_CHECK.Size = new System.Drawing.Size(104, 13);
            this.L_CHECK.TabIndex = 17;
            this.L_CHECK.Text = "ARRL SS Check:";
            //
            // COL_CHECK
            //
            this.COL_CHECK.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_CHECK.Location = new System.Drawing.Point(110, 76);
            this.COL_CHECK.Name = "COL_CHECK";
            this.COL_CHECK.Size = new System.Drawing.Size(146, 20);
            this.COL_CHECK.TabIndex = 2;
            this.COL_CHECK.Tag = "";
            this.toolTip2.SetToolTip(this.COL_CHECK, "Year First Licensed");
            this.toolTip1.SetToolTip(this.COL_CHECK, "ARRL SS Check");
            //
            // L_ARRL_SECT_2
            //
            this.L_ARRL_SECT_2.AutoSize = true;
            this.L_ARRL_SECT_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_ARRL_SECT_2.Location = new System.Drawing.Point(6, 122);
            this.L_ARRL_SECT_2.Name = "L_ARRL_SECT_2";
            this.L_ARRL_SECT_2.Size = new System.Drawing.Size(91, 13);
            this.L_ARRL_SECT_2.TabIndex = 19;
            this.L_ARRL_SECT_2.Text = "ARRL Section:";
            //
            // COL_ARRL_SECT_2
            //
            this.COL_ARRL_SECT_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_ARRL_SECT_2.Location = new System.Drawing.Point(110, 118);
            this.COL_ARRL_SECT_2.Name = "COL_ARRL_SECT_2";
            this.COL_ARRL_SECT_2.Size = new System.Drawing.Size(146, 20);
            this.COL_ARRL_SECT_2.TabIndex = 4;
            this.COL_ARRL_SECT_2.Tag = "";
            this.toolTip1.SetToolTip(this.COL_ARRL_SECT_2, "ARRL Section");
            //
            // L_CONTEST_ID
            //
            this.L_CONTEST_ID.AutoSize = true;
            this.L_CONTEST_ID.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_CONTEST_ID.Location = new System.Drawing.Point(6, 39);
            this.L_CONTEST_ID.Name = "L_CONTEST_ID";
            this.L_CONTEST_ID.Size = new System.Drawing.Size(71, 13);
            this.L_CONTEST_ID.TabIndex = 15;
            this.L_CONTEST_ID.Text = "Contest ID:";
            //
            // COL_CONTEST_ID
            //
            this.COL_CONTEST_ID.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_CONTEST_ID.Location = new System.Drawing.Point(110, 35);
            this.COL_CONTEST_ID.Name = "COL_CONTEST_ID";
            this.COL_CONTEST_ID.Size = new System.Drawing.Size(146, 20);
            this.COL_CONTEST_ID.TabIndex = 0;
            this.COL_CONTEST_ID.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CONTEST_ID, "ADIF Contest ID");
            //
            // PG_MISC
            //
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_7_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_6_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_3_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_9_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_8_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_5_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_4_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_2_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_1_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_0_3);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_9_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_9_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_8_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_8_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_7_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_7_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_6_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_6_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_5_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_5_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_4_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_4_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_3_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_3_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_2_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_2_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_1_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_1_2);
            this.PG_MISC.Controls.Add(this.L_USER_DEFINED_0_2);
            this.PG_MISC.Controls.Add(this.COL_USER_DEFINED_0_2);
            this.PG_MISC.Controls.Add(this.L_CREDIT_GRANTED);
            this.PG_MISC.Controls.Add(this.COL_CREDIT_GRANTED);
            this.PG_MISC.Controls.Add(this.L_CREDIT_SUBMITTED);
            this.PG_MISC.Controls.Add(this.COL_CREDIT_SUBMITTED);
            this.PG_MISC.Controls.Add(this.L_FORCE_INIT);
            this.PG_MISC.Controls.Add(this.COL_FORCE_INIT);
            this.PG_MISC.Controls.Add(this.L_SWL);
            this.PG_MISC.Controls.Add(this.COL_SWL);
            this.PG_MISC.Controls.Add(this.L_QSO_COMPLETE);
            this.PG_MISC.Controls.Add(this.COL_QSO_COMPLETE);
            this.PG_MISC.Controls.Add(this.L_QSO_RANDOM);
            this.PG_MISC.Controls.Add(this.COL_QSO_RANDOM);            
            this.PG_MISC.Controls.Add(this.L_PUBLIC_KEY);
            this.PG_MISC.Controls.Add(this.COL_PUBLIC_KEY);
            this.PG_MISC.Location = new System.Drawing.Point(4, 25);
            this.PG_MISC.Name = "PG_MISC";
            this.PG_MISC.Padding = new System.Windows.Forms.Padding(3);
            this.PG_MISC.Size = new System.Drawing.Size(724, 323);
            this.PG_MISC.TabIndex = 7;
            this.PG_MISC.Tag = "MISC";
            this.PG_MISC.Text = "Misc";
            this.PG_MISC.ToolTipText = "Miscellaneous QSO Information";
            this.PG_MISC.UseVisualStyleBackColor = true;
            //
            // L_USER_DEFINED_7_3
            //
            this.L_USER_DEFINED_7_3.Location = new System.Drawing.Point(553, 189);
            this.L_USER_DEFINED_7_3.Name = "L_USER_DEFINED_7_3";
            this.L_USER_DEFINED_7_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_7_3.TabIndex = 0;
            this.L_USER_DEFINED_7_3.Text = "QSL Manager Callsign";
            //
            // L_USER_DEFINED_6_3
            //
            this.L_USER_DEFINED_6_3.Location = new System.Drawing.Point(553, 167);
            this.L_USER_DEFINED_6_3.Name = "L_USER_DEFINED_6_3";
            this.L_USER_DEFINED_6_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_6_3.TabIndex = 0;
            this.L_USER_DEFINED_6_3.Text = "Country Master Prefix";
            //
            // L_USER_DEFINED_3_3
            //
            this.L_USER_DEFINED_3_3.Location = new System.Drawing.Point(553, 103);
            this.L_USER_DEFINED_3_3.Name = "L_USER_DEFINED_3_3";
            this.L_USER_DEFINED_3_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_3_3.TabIndex = 0;
            this.L_USER_DEFINED_3_3.Text = "Not Used";
            //
            // L_USER_DEFINED_9_3
            //
            this.L_USER_DEFINED_9_3.Location = new System.Drawing.Point(553, 233);
            this.L_USER_DEFINED_9_3.Name = "L_USER_DEFINED_9_3";
            this.L_USER_DEFINED_9_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_9_3.TabIndex = 0;
            this.L_USER_DEFINED_9_3.Text = "DXCC Status";
            //
            // L_USER_DEFINED_8_3
            //
            this.L_USER_DEFINED_8_3.Location = new System.Drawing.Point(553, 210);
            this.L_USER_DEFINED_8_3.Name = "L_USER_DEFINED_8_3";
            this.L_USER_DEFINED_8_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_8_3.TabIndex = 0;
            this.L_USER_DEFINED_8_3.Text = "2xQSL";
            //
            // L_USER_DEFINED_5_3
            //
            this.L_USER_DEFINED_5_3.Location = new System.Drawing.Point(553, 145);
            this.L_USER_DEFINED_5_3.Name = "L_USER_DEFINED_5_3";
            this.L_USER_DEFINED_5_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_5_3.TabIndex = 0;
            this.L_USER_DEFINED_5_3.Text = "His Antenna";
            //
            // L_USER_DEFINED_4_3
            //
            this.L_USER_DEFINED_4_3.Location = new System.Drawing.Point(553, 124);
            this.L_USER_DEFINED_4_3.Name = "L_USER_DEFINED_4_3";
            this.L_USER_DEFINED_4_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_4_3.TabIndex = 0;
            this.L_USER_DEFINED_4_3.Text = "My Antenna";
            //
            // L_USER_DEFINED_2_3
            //
            this.L_USER_DEFINED_2_3.Location = new System.Drawing.Point(553, 81);
            this.L_USER_DEFINED_2_3.Name = "L_USER_DEFINED_2_3";
            this.L_USER_DEFINED_2_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_2_3.TabIndex = 0;
            this.L_USER_DEFINED_2_3.Text = "SMIRK Number";
            //
            // L_USER_DEFINED_1_3
            //
            this.L_USER_DEFINED_1_3.Location = new System.Drawing.Point(553, 59);
            this.L_USER_DEFINED_1_3.Name = "L_USER_DEFINED_1_3";
            this.L_USER_DEFINED_1_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_1_3.TabIndex = 0;
            this.L_USER_DEFINED_1_3.Text = "ADIF 3 Sub Mode";
            //
            // L_USER_DEFINED_0_3
            //
            this.L_USER_DEFINED_0_3.AutoSize = true;
            this.L_USER_DEFINED_0_3.Location = new System.Drawing.Point(553, 37);
            this.L_USER_DEFINED_0_3.Name = "L_USER_DEFINED_0_3";
            this.L_USER_DEFINED_0_3.Size = new System.Drawing.Size(144, 17);
            this.L_USER_DEFINED_0_3.TabIndex = 0;
            this.L_USER_DEFINED_0_3.Text = "LoTW Mode Group";
            //
            // L_USER_DEFINED_9_2
            //
            this.L_USER_DEFINED_9_2.AutoSize = true;
            this.L_USER_DEFINED_9_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_9_2.Location = new System.Drawing.Point(296, 235);
            this.L_USER_DEFINED_9_2.Name = "L_USER_DEFINED_9_2";
            this.L_USER_DEFINED_9_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_9_2.TabIndex = 0;
            this.L_USER_DEFINED_9_2.Text = "User Defined 9:";
            //
            // COL_USER_DEFINED_9_2
            //
            this.COL_USER_DEFINED_9_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_9_2.Location = new System.Drawing.Point(400, 232);
            this.COL_USER_DEFINED_9_2.Name = "COL_USER_DEFINED_9_2";
            this.COL_USER_DEFINED_9_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_9_2.TabIndex = 16;
            this.COL_USER_DEFINED_9_2.Tag = "MISC";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_9_2, "ARRL DXCC Status");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_9_2, "User Defined 9");
            //
            // L_USER_DEFINED_8_2
            //
            this.L_USER_DEFINED_8_2.AutoSize = true;
            this.L_USER_DEFINED_8_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_8_2.Location = new System.Drawing.Point(296, 212);
            this.L_USER_DEFINED_8_2.Name = "L_USER_DEFINED_8_2";
            this.L_USER_DEFINED_8_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_8_2.TabIndex = 0;
            this.L_USER_DEFINED_8_2.Text = "User Defined 8:";
            //
            // COL_USER_DEFINED_8_2
            //
            this.COL_USER_DEFINED_8_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_8_2.Location = new System.Drawing.Point(400, 209);
            this.COL_USER_DEFINED_8_2.Name = "COL_USER_DEFINED_8_2";
            this.COL_USER_DEFINED_8_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_8_2.TabIndex = 15;
            this.COL_USER_DEFINED_8_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_8_2, "ARRL LoTW 2xQSO");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_8_2, "User Defined 8");
            //
            // L_USER_DEFINED_7_2
            //
            this.L_USER_DEFINED_7_2.AutoSize = true;
            this.L_USER_DEFINED_7_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_7_2.Location = new System.Drawing.Point(296, 190);
            this.L_USER_DEFINED_7_2.Name = "L_USER_DEFINED_7_2";
            this.L_USER_DEFINED_7_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_7_2.TabIndex = 0;
            this.L_USER_DEFINED_7_2.Text = "User Defined 7:";
            //
            // COL_USER_DEFINED_7_2
            //
            this.COL_USER_DEFINED_7_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_7_2.Location = new System.Drawing.Point(400, 187);
            this.COL_USER_DEFINED_7_2.Name = "COL_USER_DEFINED_7_2";
            this.COL_USER_DEFINED_7_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_7_2.TabIndex = 14;
            this.COL_USER_DEFINED_7_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_7_2, "Not Used");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_7_2, "User Defined 7");
            //
            // L_USER_DEFINED_6_2
            //
            this.L_USER_DEFINED_6_2.AutoSize = true;
            this.L_USER_DEFINED_6_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_6_2.Location = new System.Drawing.Point(296, 169);
            this.L_USER_DEFINED_6_2.Name = "L_USER_DEFINED_6_2";
            this.L_USER_DEFINED_6_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_6_2.TabIndex = 0;
            this.L_USER_DEFINED_6_2.Text = "User Defined 6:";
            //
            // COL_USER_DEFINED_6_2
            //
            this.COL_USER_DEFINED_6_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_6_2.Location = new System.Drawing.Point(400, 165);
            this.COL_USER_DEFINED_6_2.Name = "COL_USER_DEFINED_6_2";
            this.COL_USER_DEFINED_6_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_6_2.TabIndex = 13;
            this.COL_USER_DEFINED_6_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_6_2, "Not Used");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_6_2, "User Defined 6");
            //
            // L_USER_DEFINED_5_2
            //
            this.L_USER_DEFINED_5_2.AutoSize = true;
            this.L_USER_DEFINED_5_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_5_2.Location = new System.Drawing.Point(296, 147);
            this.L_USER_DEFINED_5_2.Name = "L_USER_DEFINED_5_2";
            this.L_USER_DEFINED_5_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_5_2.TabIndex = 0;
            this.L_USER_DEFINED_5_2.Text = "User Defined 5:";
            //
            // COL_USER_DEFINED_5_2
            //
            this.COL_USER_DEFINED_5_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_5_2.Location = new System.Drawing.Point(400, 143);
            this.COL_USER_DEFINED_5_2.Name = "COL_USER_DEFINED_5_2";
            this.COL_USER_DEFINED_5_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_5_2.TabIndex = 12;
            this.COL_USER_DEFINED_5_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_5_2, "Contacted Station Antenna Configuration");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_5_2, "User Defined 5");
            //
            // L_USER_DEFINED_4_2
            //
            this.L_USER_DEFINED_4_2.AutoSize = true;
            this.L_USER_DEFINED_4_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_4_2.Location = new System.Drawing.Point(296, 125);
            this.L_USER_DEFINED_4_2.Name = "L_USER_DEFINED_4_2";
            this.L_USER_DEFINED_4_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_4_2.TabIndex = 0;
            this.L_USER_DEFINED_4_2.Text = "User Defined 4:";
            //
            // COL_USER_DEFINED_4_2
            //
            this.COL_USER_DEFINED_4_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_4_2.Location = new System.Drawing.Point(400, 121);
            this.COL_USER_DEFINED_4_2.Name = "COL_USER_DEFINED_4_2";
            this.COL_USER_DEFINED_4_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_4_2.TabIndex = 11;
            this.COL_USER_DEFINED_4_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_4_2, "Logging Station Antenna Configuration");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_4_2, "User Defined 4");
            //
            // L_USER_DEFINED_3_2
            //
            this.L_USER_DEFINED_3_2.AutoSize = true;
            this.L_USER_DEFINED_3_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_3_2.Location = new System.Drawing.Point(296, 105);
            this.L_USER_DEFINED_3_2.Name = "L_USER_DEFINED_3_2";
            this.L_USER_DEFINED_3_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_3_2.TabIndex = 0;
            this.L_USER_DEFINED_3_2.Text = "User Defined 3:";
            //
            // COL_USER_DEFINED_3_2
            //
            this.COL_USER_DEFINED_3_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_3_2.Location = new System.Drawing.Point(400, 101);
            this.COL_USER_DEFINED_3_2.Name = "COL_USER_DEFINED_3_2";
            this.COL_USER_DEFINED_3_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_3_2.TabIndex = 10;
            this.COL_USER_DEFINED_3_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_3_2, "Not Used");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_3_2, "User Defined 3");
            //
            // L_USER_DEFINED_2_2
            //
            this.L_USER_DEFINED_2_2.AutoSize = true;
            this.L_USER_DEFINED_2_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_2_2.Location = new System.Drawing.Point(296, 83);
            this.L_USER_DEFINED_2_2.Name = "L_USER_DEFINED_2_2";
            this.L_USER_DEFINED_2_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_2_2.TabIndex = 0;
            this.L_USER_DEFINED_2_2.Text = "User Defined 2:";
            //
            // COL_USER_DEFINED_2_2
            //
            this.COL_USER_DEFINED_2_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_2_2.Location = new System.Drawing.Point(400, 79);
            this.COL_USER_DEFINED_2_2.Name = "COL_USER_DEFINED_2_2";
            this.COL_USER_DEFINED_2_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_2_2.TabIndex = 9;
            this.COL_USER_DEFINED_2_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_2_2, "Contacted Station Operator SMIRK Number");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_2_2, "User Defined 2");
            //
            // L_USER_DEFINED_1_2
            //
            this.L_USER_DEFINED_1_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_1_2.Location = new System.Drawing.Point(296, 61);
            this.L_USER_DEFINED_1_2.Name = "L_USER_DEFINED_1_2";
            this.L_USER_DEFINED_1_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_1_2.TabIndex = 0;
            this.L_USER_DEFINED_1_2.Text = "User Defined 1:";
            //
            // COL_USER_DEFINED_1_2
            //
            this.COL_USER_DEFINED_1_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_1_2.Location = new System.Drawing.Point(400, 57);
            this.COL_USER_DEFINED_1_2.Name = "COL_USER_DEFINED_1_2";
            this.COL_USER_DEFINED_1_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_1_2.TabIndex = 8;
            this.COL_USER_DEFINED_1_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_1_2, "ADIF3 Sub-Mode");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_1_2, "User Defined 1");
            //
            // L_USER_DEFINED_0_2
            //
            this.L_USER_DEFINED_0_2.AutoSize = true;
            this.L_USER_DEFINED_0_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_USER_DEFINED_0_2.Location = new System.Drawing.Point(296, 39);
            this.L_USER_DEFINED_0_2.Name = "L_USER_DEFINED_0_2";
            this.L_USER_DEFINED_0_2.Size = new System.Drawing.Size(96, 13);
            this.L_USER_DEFINED_0_2.TabIndex = 0;
            this.L_USER_DEFINED_0_2.Text = "User Defined 0:";
            //
            // COL_USER_DEFINED_0_2
            //
            this.COL_USER_DEFINED_0_2.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_USER_DEFINED_0_2.Location = new System.Drawing.Point(400, 35);
            this.COL_USER_DEFINED_0_2.Name = "COL_USER_DEFINED_0_2";
            this.COL_USER_DEFINED_0_2.Size = new System.Drawing.Size(146, 20);
            this.COL_USER_DEFINED_0_2.TabIndex = 7;
            this.COL_USER_DEFINED_0_2.Tag = "";
            this.toolTip2.SetToolTip(this.COL_USER_DEFINED_0_2, "ARRL LoTW Mode Group: \r\nPHONE \r\nCW \r\nDATA \r\nIMAGE ");
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_0_2, "User Defined 0");
            //
            // L_CREDIT_GRANTED
            //
            this.L_CREDIT_GRANTED.AutoSize = true;
            this.L_CREDIT_GRANTED.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_CREDIT_GRANTED.Location = new System.Drawing.Point(6, 170);
            this.L_CREDIT_GRANTED.Name = "L_CREDIT_GRANTED";
            this.L_CREDIT_GRANTED.Size = new System.Drawing.Size(93, 13);
            this.L_CREDIT_GRANTED.TabIndex = 0;
            this.L_CREDIT_GRANTED.Text = "Credit Granted:";
            //
            // COL_CREDIT_GRANTED
            //
            this.COL_CREDIT_GRANTED.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_CREDIT_GRANTED.Location = new System.Drawing.Point(110, 165);
            this.COL_CREDIT_GRANTED.Name = "COL_CREDIT_GRANTED";
            this.COL_CREDIT_GRANTED.Size = new System.Drawing.Size(146, 20);
            this.COL_CREDIT_GRANTED.TabIndex = 6;
            this.COL_CREDIT_GRANTED.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CREDIT_GRANTED, "Credit Granted (list of awards)");
            //
            // L_CREDIT_SUBMITTED
            //
            this.L_CREDIT_SUBMITTED.AutoSize = true;
            this.L_CREDIT_SUBMITTED.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_CREDIT_SUBMITTED.Location = new System.Drawing.Point(6, 147);
            this.L_CREDIT_SUBMITTED.Name = "L_CREDIT_SUBMITTED";
            this.L_CREDIT_SUBMITTED.Size = new System.Drawing.Size(104, 13);
            this.L_CREDIT_SUBMITTED.TabIndex = 0;
            this.L_CREDIT_SUBMITTED.Text = "Credit Submitted:";
            //
            // COL_CREDIT_SUBMITTED
            //
            this.COL_CREDIT_SUBMITTED.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_CREDIT_SUBMITTED.Location = new System.Drawing.Point(110, 143);
            this.COL_CREDIT_SUBMITTED.Name = "COL_CREDIT_SUBMITTED";
            this.COL_CREDIT_SUBMITTED.Size = new System.Drawing.Size(146, 20);
            this.COL_CREDIT_SUBMITTED.TabIndex = 5;
            this.COL_CREDIT_SUBMITTED.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CREDIT_SUBMITTED, "Credit Submitted (list of awards)");
            //
            // L_FORCE_INIT
            //
            this.L_FORCE_INIT.AutoSize = true;
            this.L_FORCE_INIT.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_FORCE_INIT.Location = new System.Drawing.Point(6, 126);
            this.L_FORCE_INIT.Name = "L_FORCE_INIT";
            this.L_FORCE_INIT.Size = new System.Drawing.Size(103, 13);
            this.L_FORCE_INIT.TabIndex = 0;
            this.L_FORCE_INIT.Text = "Force Init (EME):";
            //
            // COL_FORCE_INIT
            //
            this.COL_FORCE_INIT.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_FORCE_INIT.Location = new System.Drawing.Point(110, 121);
            this.COL_FORCE_INIT.Name = "COL_FORCE_INIT";
            this.COL_FORCE_INIT.Size = new System.Drawing.Size(146, 20);
            this.COL_FORCE_INIT.TabIndex = 4;
            this.COL_FORCE_INIT.Tag = "";
            this.toolTip2.SetToolTip(this.COL_FORCE_INIT, "1 = True\r\n0 = False");
            this.toolTip1.SetToolTip(this.COL_FORCE_INIT, "Force Init (EME)");
            //
            // L_SWL
            //
            this.L_SWL.AutoSize = true;
            this.L_SWL.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_SWL.Location = new System.Drawing.Point(6, 105);
            this.L_SWL.Name = "L_SWL";
            this.L_SWL.Size = new System.Drawing.Size(38, 13);
            this.L_SWL.TabIndex = 0;
            this.L_SWL.Text = "SWL:";
            //
            // COL_SWL
            //
            this.COL_SWL.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_SWL.Location = new System.Drawing.Point(110, 101);
            this.COL_SWL.Name = "COL_SWL";
            this.COL_SWL.Size = new System.Drawing.Size(146, 20);
            this.COL_SWL.TabIndex = 3;
            this.COL_SWL.Tag = "";
            this.toolTip2.SetToolTip(this.COL_SWL, "1 = True = SWL \r\n0 = False = QSO ");
            this.toolTip1.SetToolTip(this.COL_SWL, "SWL QSL");
            //
            // L_QSO_COMPLETE
            //
            this.L_QSO_COMPLETE.AutoSize = true;
            this.L_QSO_COMPLETE.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_QSO_COMPLETE.Location = new System.Drawing.Point(6, 85);
            this.L_QSO_COMPLETE.Name = "L_QSO_COMPLETE";
            this.L_QSO_COMPLETE.Size = new System.Drawing.Size(93, 13);
            this.L_QSO_COMPLETE.TabIndex = 0;
            this.L_QSO_COMPLETE.Text = "QSO Complete:";
            //
            // COL_QSO_COMPLETE
            //
            this.COL_QSO_COMPLETE.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_QSO_COMPLETE.Location = new System.Drawing.Point(110, 79);
            this.COL_QSO_COMPLETE.Name = "COL_QSO_COMPLETE";
            this.COL_QSO_COMPLETE.Size = new System.Drawing.Size(146, 20);
            this.COL_QSO_COMPLETE.TabIndex = 2;
            this.COL_QSO_COMPLETE.Tag = "";
            this.toolTip2.SetToolTip(this.COL_QSO_COMPLETE, "Y = Yes \r\nN = No \r\nNIL = Not Heard \r\n? = Uncertain ");
            this.toolTip1.SetToolTip(this.COL_QSO_COMPLETE, "QSO Was Completed");
            //
            // L_QSO_RANDOM
            //
            this.L_QSO_RANDOM.AutoSize = true;
            this.L_QSO_RANDOM.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_QSO_RANDOM.Location = new System.Drawing.Point(6, 62);
            this.L_QSO_RANDOM.Name = "L_QSO_RANDOM";
            this.L_QSO_RANDOM.Size = new System.Drawing.Size(87, 13);
            this.L_QSO_RANDOM.TabIndex = 0;
            this.L_QSO_RANDOM.Text = "QSO Random:";
            //
            // COL_QSO_RANDOM
            //
            this.COL_QSO_RANDOM.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_QSO_RANDOM.Location = new System.Drawing.Point(110, 57);
            this.COL_QSO_RANDOM.Name = "COL_QSO_RANDOM";
            this.COL_QSO_RANDOM.Size = new System.Drawing.Size(146, 20);
            this.COL_QSO_RANDOM.TabIndex = 1;
            this.COL_QSO_RANDOM.Tag = "";
            this.toolTip2.SetToolTip(this.COL_QSO_RANDOM, "1 = True = Scheduled \r\n0 = False = Random ");
            this.toolTip1.SetToolTip(this.COL_QSO_RANDOM, "QSO is Random");
            //
            // L_PUBLIC_KEY
            //
            this.L_PUBLIC_KEY.AutoSize = true;
            this.L_PUBLIC_KEY.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.L_PUBLIC_KEY.Location = new System.Drawing.Point(6, 40);
            this.L_PUBLIC_KEY.Name = "L_PUBLIC_KEY";
            this.L_PUBLIC_KEY.Size = new System.Drawing.Size(71, 13);
            this.L_PUBLIC_KEY.TabIndex = 0;
            this.L_PUBLIC_KEY.Text = "Public Key:";
            //
            // COL_PUBLIC_KEY
            //
            this.COL_PUBLIC_KEY.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.COL_PUBLIC_KEY.Location = new System.Drawing.Point(110, 35);
            this.COL_PUBLIC_KEY.Name = "COL_PUBLIC_KEY";
            this.COL_PUBLIC_KEY.Size = new System.Drawing.Size(146, 20);
            this.COL_PUBLIC_KEY.TabIndex = 0;
            this.COL_PUBLIC_KEY.Tag = "";
            this.toolTip1.SetToolTip(this.COL_PUBLIC_KEY, "PKI Key");
            //
            // PG_MARS
            //
            this.PG_MARS.Controls.Add(this.CK_VHF);
            this.PG_MARS.Controls.Add(this.CK_HF);
            this.PG_MARS.Controls.Add(this.CK_FieldLocation);
            this.PG_MARS.Controls.Add(this.CK_FieldAntenna);
            this.PG_MARS.Controls.Add(this.CK_Mobile);
            this.PG_MARS.Controls.Add(this.CK_EmergencyPower);
            this.PG_MARS.Controls.Add(this.CK_Digital);
            this.PG_MARS.Controls.Add(this.CK_MajorRelay);
            this.PG_MARS.Controls.Add(this.CK_MinorRelay);
            this.PG_MARS.Controls.Add(this.L_Modifiers);
            this.PG_MARS.Controls.Add(this.B_GetWinMor);
            this.PG_MARS.Controls.Add(this.L_STN_INFORMAL);
            this.PG_MARS.Controls.Add(this.COL_SENT_INFORMAL);
            this.PG_MARS.Controls.Add(this.COL_RCVD_INFORMAL);
            this.PG_MARS.Controls.Add(this.CK_DNCS);
            this.PG_MARS.Controls.Add(this.L_LookBack);
            this.PG_MARS.Controls.Add(this.T_Lookback);
            this.PG_MARS.Controls.Add(this.B_Decode_MARS_QSO_Options);
            this.PG_MARS.Controls.Add(this.L_STN_EEI_Drill);
            this.PG_MARS.Controls.Add(this.COL_SENT_ECOM_DRILL);
            this.PG_MARS.Controls.Add(this.COL_RCVD_ECOM_DRILL);
            this.PG_MARS.Controls.Add(this.L_STN_ECOM);
            this.PG_MARS.Controls.Add(this.COL_SENT_ECOM);
            this.PG_MARS.Controls.Add(this.COL_RCVD_ECOM);
            this.PG_MARS.Controls.Add(this.L_Traffic_Sent);
            this.PG_MARS.Controls.Add(this.L_Traffic_Received);
            this.PG_MARS.Controls.Add(this.L_StationTraffic);
            this.PG_MARS.Controls.Add(this.B_Apply_MARS_QSO_Options);
            this.PG_MARS.Controls.Add(this.B_Clear_MARS_QSO_Options);
            this.PG_MARS.Controls.Add(this.B_Duration_1_Hour);
            this.PG_MARS.Controls.Add(this.B_Duration_30_Minutes);
            this.PG_MARS.Controls.Add(this.B_OFF_at_30);
            this.PG_MARS.Controls.Add(this.B_ON_at_30);
            this.PG_MARS.Controls.Add(this.B_OFF_at_00);
            this.PG_MARS.Controls.Add(this.B_ON_at_00);
            this.PG_MARS.Controls.Add(this.CK_ANCS);
            this.PG_MARS.Controls.Add(this.CK_NCS);
            this.PG_MARS.Controls.Add(this.L_STN);
            this.PG_MARS.Controls.Add(this.L_STATIONS);
            this.PG_MARS.Controls.Add(this.COL_STATIONS);
            this.PG_MARS.Controls.Add(this.L_NCS_Informals);
            this.PG_MARS.Controls.Add(this.COL_NCS_INFORMALS);
            this.PG_MARS.Controls.Add(this.L_NCS);
            this.PG_MARS.Controls.Add(this.L_NCS_Traffic);
            this.PG_MARS.Controls.Add(this.COL_NCS_MESSAGES);
            this.PG_MARS.Controls.Add(this.COL_SENT_TFC);
            this.PG_MARS.Controls.Add(this.COL_RCVD_TFC);
            this.PG_MARS.Controls.Add(this.L_DURATION);
            this.PG_MARS.Controls.Add(this.COL_DURATION);
            this.PG_MARS.Controls.Add(this.CB_OFF_AIR_ACTIVITIES);
            this.PG_MARS.Controls.Add(this.L_OFF_AIR_ACTIVITIES);
            this.PG_MARS.Controls.Add(this.CB_NCS_CALLSIGNS);
            this.PG_MARS.Controls.Add(this.L_NCS_CALLSIGNS);
            this.PG_MARS.Controls.Add(this.CB_NET_DESIGNATORS);
            this.PG_MARS.Controls.Add(this.L_NET_NAMES);
            this.PG_MARS.Controls.Add(this.L_FREQ_DESIGNATOR);           
            this.PG_MARS.Controls.Add(this.COL_BAND_1);            
            this.PG_MARS.Controls.Add(this.COL_NAME_1);          
            this.PG_MARS.Controls.Add(this.COL_CALL_1);            
            this.PG_MARS.Controls.Add(this.L_STATION_CALLSIGN_1);
            this.PG_MARS.Controls.Add(this.COL_STATION_CALLSIGN_1);
            this.PG_MARS.Location = new System.Drawing.Point(4, 25);
            this.PG_MARS.Name = "PG_MARS";
            this.PG_MARS.Padding = new System.Windows.Forms.Padding(3);

            this.PG_MARS.Size = new System.Drawing.Size(724, 323);
            this.PG_MARS.TabIndex = 8;
            this.PG_MARS.Tag = "MARS";
            this.PG_MARS.Text = "MARS";
            this.PG_MARS.ToolTipText = "MARS Activity Information";
            this.PG_MARS.UseVisualStyleBackColor = true;
            //
            // CK_VHF
            //
            this.CK_VHF.AutoSize = true;
            this.CK_VHF.Font = new System.Drawing.Font(("Microsoft Sans Serif"), 8.25f, 
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (((byte)(0))));
            this.CK_VHF.Location = new System.Drawing.Point(547, 161);
            this.CK_VHF.Name = "CK_VHF";
            this.CK_VHF.Size = new System.Drawing.Size(50, 17);
            this.CK_VHF.TabIndex = 29;
            this.CK_VHF.Tag = "";
            this.CK_VHF.Text = "VHF";
            this.toolTip1.SetToolTip(this.CK_VHF,"Checked into VHF Net");
            this.toolTip2.SetToolTip(this.CK_VHF, "While Checked into HF Net");
            this.CK_VHF.UseVisualStyleBackColor = true;
            this.CK_VHF.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MARS_TAB_LoggingOptionsChanged);
            //
            // CK_HF
            //
            this.CK_HF.AutoSize = true;
        }
    }
}
