using System;
using System.Windows.Forms;
using System.Drawing;

namespace CalveTix
{
    public partial class LogEdit_Form : DRADAVAN.BasicApp
    {
        /// <summary>
        /// Lays out the rest of the QTH tab, and the QSL and operator tabs; all controls must already exist.
        /// </summary>
        private void InitializeComponentPart2()
        {
            Font myLabelFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            Font myFieldFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            // ADIF QSL enumerations, as the QSL tab buttons write them
            object[] mySentItems = new object[] { "Y", "N", "R", "Q", "I" };
            object[] myRcvdItems = new object[] { "Y", "N", "R", "I" };
            object[] myViaItems = new object[] { "B", "D", "E", "M" };
            // L_ADDRESS
            this.L_ADDRESS.AutoSize = true;
            this.L_ADDRESS.Font = myLabelFont;
            this.L_ADDRESS.Location = new Point(13, 8);
            this.L_ADDRESS.Name = "L_ADDRESS";
            this.L_ADDRESS.Size = new Size(56, 13);
            this.L_ADDRESS.TabIndex = 40;
            this.L_ADDRESS.Tag = "";
            this.L_ADDRESS.Text = "Address:";
            // COL_ADDRESS
            this.COL_ADDRESS.Font = myFieldFont;
            this.COL_ADDRESS.Location = new Point(107, 5);
            this.COL_ADDRESS.Name = "COL_ADDRESS";
            this.COL_ADDRESS.Size = new Size(178, 20);
            this.COL_ADDRESS.TabIndex = 0;
            this.COL_ADDRESS.Tag = "";
            this.toolTip1.SetToolTip(this.COL_ADDRESS, "Contacted Station Street Address");
            // L_QTH
            this.L_QTH.AutoSize = true;
            this.L_QTH.Font = myLabelFont;
            this.L_QTH.Location = new Point(13, 29);
            this.L_QTH.Name = "L_QTH";
            this.L_QTH.Size = new Size(31, 13);
            this.L_QTH.TabIndex = 41;
            this.L_QTH.Tag = "";
            this.L_QTH.Text = "QTH:";
            // COL_QTH
            this.COL_QTH.Font = myFieldFont;
            this.COL_QTH.Location = new Point(107, 26);
            this.COL_QTH.Name = "COL_QTH";
            this.COL_QTH.Size = new Size(178, 20);
            this.COL_QTH.TabIndex = 1;
            this.COL_QTH.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QTH, "Contacted Station City");
            // L_DISTANCE
            this.L_DISTANCE.AutoSize = true;
            this.L_DISTANCE.Font = myLabelFont;
            this.L_DISTANCE.Location = new Point(300, 50);
            this.L_DISTANCE.Name = "L_DISTANCE";
            this.L_DISTANCE.Size = new Size(63, 13);
            this.L_DISTANCE.TabIndex = 42;
            this.L_DISTANCE.Tag = "";
            this.L_DISTANCE.Text = "Distance:";
            // COL_DISTANCE
            this.COL_DISTANCE.Font = myFieldFont;
            this.COL_DISTANCE.Location = new Point(390, 47);
            this.COL_DISTANCE.Name = "COL_DISTANCE";
            this.COL_DISTANCE.Size = new Size(120, 20);
            this.COL_DISTANCE.TabIndex = 13;
            this.COL_DISTANCE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_DISTANCE, "Distance to Contacted Station");
            // L_HEADING
            this.L_HEADING.AutoSize = true;
            this.L_HEADING.Font = myLabelFont;
            this.L_HEADING.Location = new Point(300, 71);
            this.L_HEADING.Name = "L_HEADING";
            this.L_HEADING.Size = new Size(56, 13);
            this.L_HEADING.TabIndex = 43;
            this.L_HEADING.Tag = "";
            this.L_HEADING.Text = "Heading:";
            // COL_HEADING
            this.COL_HEADING.Font = myFieldFont;
            this.COL_HEADING.Location = new Point(390, 68);
            this.COL_HEADING.Name = "COL_HEADING";
            this.COL_HEADING.Size = new Size(120, 20);
            this.COL_HEADING.TabIndex = 14;
            this.COL_HEADING.Tag = "";
            this.toolTip1.SetToolTip(this.COL_HEADING, "Beam Heading to Contacted Station");
            // L_LON
            this.L_LON.AutoSize = true;
            this.L_LON.Font = myLabelFont;
            this.L_LON.Location = new Point(300, 29);
            this.L_LON.Name = "L_LON";
            this.L_LON.Size = new Size(69, 13);
            this.L_LON.TabIndex = 44;
            this.L_LON.Tag = "";
            this.L_LON.Text = "Longitude:";
            // COL_LON
            this.COL_LON.Font = myFieldFont;
            this.COL_LON.Location = new Point(390, 26);
            this.COL_LON.Name = "COL_LON";
            this.COL_LON.Size = new Size(120, 20);
            this.COL_LON.TabIndex = 12;
            this.COL_LON.Tag = "";
            this.toolTip1.SetToolTip(this.COL_LON, "Contacted Station Longitude");
            // L_LAT
            this.L_LAT.AutoSize = true;
            this.L_LAT.Font = myLabelFont;
            this.L_LAT.Location = new Point(300, 8);
            this.L_LAT.Name = "L_LAT";
            this.L_LAT.Size = new Size(63, 13);
            this.L_LAT.TabIndex = 45;
            this.L_LAT.Tag = "";
            this.L_LAT.Text = "Latitude:";
            // COL_LAT
            this.COL_LAT.Font = myFieldFont;
            this.COL_LAT.Location = new Point(390, 5);
            this.COL_LAT.Name = "COL_LAT";
            this.COL_LAT.Size = new Size(120, 20);
            this.COL_LAT.TabIndex = 11;
            this.COL_LAT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_LAT, "Contacted Station Latitude");
            // L_DXCC
            this.L_DXCC.AutoSize = true;
            this.L_DXCC.Font = myLabelFont;
            this.L_DXCC.Location = new Point(13, 113);
            this.L_DXCC.Name = "L_DXCC";
            this.L_DXCC.Size = new Size(38, 13);
            this.L_DXCC.TabIndex = 46;
            this.L_DXCC.Tag = "";
            this.L_DXCC.Text = "DXCC:";
            // COL_DXCC
            this.COL_DXCC.Font = myFieldFont;
            this.COL_DXCC.Location = new Point(107, 110);
            this.COL_DXCC.Name = "COL_DXCC";
            this.COL_DXCC.Size = new Size(178, 20);
            this.COL_DXCC.TabIndex = 5;
            this.COL_DXCC.Tag = "";
            this.toolTip1.SetToolTip(this.COL_DXCC, "DXCC Entity Code");
            // L_CONT
            this.L_CONT.AutoSize = true;
            this.L_CONT.Font = myLabelFont;
            this.L_CONT.Location = new Point(13, 134);
            this.L_CONT.Name = "L_CONT";
            this.L_CONT.Size = new Size(69, 13);
            this.L_CONT.TabIndex = 47;
            this.L_CONT.Tag = "";
            this.L_CONT.Text = "Continent:";
            // COL_CONT
            this.COL_CONT.Font = myFieldFont;
            this.COL_CONT.Location = new Point(107, 131);
            this.COL_CONT.Name = "COL_CONT";
            this.COL_CONT.Size = new Size(178, 20);
            this.COL_CONT.TabIndex = 6;
            this.COL_CONT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CONT, "Contacted Station Continent");
            // L_COUNTRY
            this.L_COUNTRY.AutoSize = true;
            this.L_COUNTRY.Font = myLabelFont;
            this.L_COUNTRY.Location = new Point(13, 92);
            this.L_COUNTRY.Name = "L_COUNTRY";
            this.L_COUNTRY.Size = new Size(56, 13);
            this.L_COUNTRY.TabIndex = 48;
            this.L_COUNTRY.Tag = "";
            this.L_COUNTRY.Text = "Country:";
            // COL_COUNTRY
            this.COL_COUNTRY.Font = myFieldFont;
            this.COL_COUNTRY.Location = new Point(107, 89);
            this.COL_COUNTRY.Name = "COL_COUNTRY";
            this.COL_COUNTRY.Size = new Size(178, 20);
            this.COL_COUNTRY.TabIndex = 4;
            this.COL_COUNTRY.Tag = "";
            this.toolTip1.SetToolTip(this.COL_COUNTRY, "DXCC Country Name");
            // L_IOTA
            this.L_IOTA.AutoSize = true;
            this.L_IOTA.Font = myLabelFont;
            this.L_IOTA.Location = new Point(13, 155);
            this.L_IOTA.Name = "L_IOTA";
            this.L_IOTA.Size = new Size(38, 13);
            this.L_IOTA.TabIndex = 49;
            this.L_IOTA.Tag = "";
            this.L_IOTA.Text = "IOTA:";
            // COL_IOTA
            this.COL_IOTA.Font = myFieldFont;
            this.COL_IOTA.Location = new Point(107, 152);
            this.COL_IOTA.Name = "COL_IOTA";
            this.COL_IOTA.Size = new Size(178, 20);
            this.COL_IOTA.TabIndex = 7;
            this.COL_IOTA.Tag = "";
            this.toolTip1.SetToolTip(this.COL_IOTA, "Islands On The Air Reference");
            // L_ITUZ
            this.L_ITUZ.AutoSize = true;
            this.L_ITUZ.Font = myLabelFont;
            this.L_ITUZ.Location = new Point(300, 113);
            this.L_ITUZ.Name = "L_ITUZ";
            this.L_ITUZ.Size = new Size(63, 13);
            this.L_ITUZ.TabIndex = 50;
            this.L_ITUZ.Tag = "";
            this.L_ITUZ.Text = "ITU Zone:";
            // COL_ITUZ
            this.COL_ITUZ.Font = myFieldFont;
            this.COL_ITUZ.Location = new Point(390, 110);
            this.COL_ITUZ.Name = "COL_ITUZ";
            this.COL_ITUZ.Size = new Size(120, 20);
            this.COL_ITUZ.TabIndex = 16;
            this.COL_ITUZ.Tag = "";
            this.toolTip1.SetToolTip(this.COL_ITUZ, "ITU Zone");
            // T_CQZ
            this.T_CQZ.AutoSize = true;
            this.T_CQZ.Font = myLabelFont;
            this.T_CQZ.Location = new Point(300, 92);
            this.T_CQZ.Name = "T_CQZ";
            this.T_CQZ.Size = new Size(56, 13);
            this.T_CQZ.TabIndex = 51;
            this.T_CQZ.Tag = "";
            this.T_CQZ.Text = "CQ Zone:";
            // COL_CQZ
            this.COL_CQZ.Font = myFieldFont;
            this.COL_CQZ.Location = new Point(390, 89);
            this.COL_CQZ.Name = "COL_CQZ";
            this.COL_CQZ.Size = new Size(120, 20);
            this.COL_CQZ.TabIndex = 15;
            this.COL_CQZ.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CQZ, "CQ Zone");
            // L_GRIDSQUARE
            this.L_GRIDSQUARE.AutoSize = true;
            this.L_GRIDSQUARE.Font = myLabelFont;
            this.L_GRIDSQUARE.Location = new Point(13, 176);
            this.L_GRIDSQUARE.Name = "L_GRIDSQUARE";
            this.L_GRIDSQUARE.Size = new Size(82, 13);
            this.L_GRIDSQUARE.TabIndex = 52;
            this.L_GRIDSQUARE.Tag = "";
            this.L_GRIDSQUARE.Text = "Grid Square:";
            // COL_GRIDSQUARE
            this.COL_GRIDSQUARE.Font = myFieldFont;
            this.COL_GRIDSQUARE.Location = new Point(107, 173);
            this.COL_GRIDSQUARE.Name = "COL_GRIDSQUARE";
            this.COL_GRIDSQUARE.Size = new Size(178, 20);
            this.COL_GRIDSQUARE.TabIndex = 8;
            this.COL_GRIDSQUARE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_GRIDSQUARE, "Maidenhead Grid Square");
            // T_CNTY
            this.T_CNTY.AutoSize = true;
            this.T_CNTY.Font = myLabelFont;
            this.T_CNTY.Location = new Point(13, 71);
            this.T_CNTY.Name = "T_CNTY";
            this.T_CNTY.Size = new Size(50, 13);
            this.T_CNTY.TabIndex = 53;
            this.T_CNTY.Tag = "";
            this.T_CNTY.Text = "County:";
            // COL_CNTY
            this.COL_CNTY.Font = myFieldFont;
            this.COL_CNTY.Location = new Point(107, 68);
            this.COL_CNTY.Name = "COL_CNTY";
            this.COL_CNTY.Size = new Size(178, 20);
            this.COL_CNTY.TabIndex = 3;
            this.COL_CNTY.Tag = "";
            this.toolTip1.SetToolTip(this.COL_CNTY, "Contacted Station County");
            // L_ARRL_SECT
            this.L_ARRL_SECT.AutoSize = true;
            this.L_ARRL_SECT.Font = myLabelFont;
            this.L_ARRL_SECT.Location = new Point(13, 197);
            this.L_ARRL_SECT.Name = "L_ARRL_SECT";
            this.L_ARRL_SECT.Size = new Size(88, 13);
            this.L_ARRL_SECT.TabIndex = 54;
            this.L_ARRL_SECT.Tag = "";
            this.L_ARRL_SECT.Text = "ARRL Section:";
            // COL_ARRL_SECT
            this.COL_ARRL_SECT.Font = myFieldFont;
            this.COL_ARRL_SECT.Location = new Point(107, 194);
            this.COL_ARRL_SECT.Name = "COL_ARRL_SECT";
            this.COL_ARRL_SECT.Size = new Size(178, 20);
            this.COL_ARRL_SECT.TabIndex = 9;
            this.COL_ARRL_SECT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_ARRL_SECT, "ARRL Section");
            // L_COL_STATE
            this.L_COL_STATE.AutoSize = true;
            this.L_COL_STATE.Font = myLabelFont;
            this.L_COL_STATE.Location = new Point(13, 50);
            this.L_COL_STATE.Name = "L_COL_STATE";
            this.L_COL_STATE.Size = new Size(44, 13);
            this.L_COL_STATE.TabIndex = 55;
            this.L_COL_STATE.Tag = "";
            this.L_COL_STATE.Text = "State:";
            // COL_STATE
            this.COL_STATE.Font = myFieldFont;
            this.COL_STATE.Location = new Point(107, 47);
            this.COL_STATE.Name = "COL_STATE";
            this.COL_STATE.Size = new Size(178, 20);
            this.COL_STATE.TabIndex = 2;
            this.COL_STATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_STATE, "Contacted Station State");
            // PG_QSL
            this.PG_QSL.Controls.Add(this.B_ClearEQSL);
            this.PG_QSL.Controls.Add(this.B_ClearLOTW);
            this.PG_QSL.Controls.Add(this.B_ClearQSL);
            this.PG_QSL.Controls.Add(this.B_Sent);
            this.PG_QSL.Controls.Add(this.B_QueueEQSL);
            this.PG_QSL.Controls.Add(this.B_QueueLOTW);
            this.PG_QSL.Controls.Add(this.B_Queue);
            this.PG_QSL.Controls.Add(this.B_Rcvd);
            this.PG_QSL.Controls.Add(this.COL_USER_DEFINED_7);
            this.PG_QSL.Controls.Add(this.L_QSL_Manager);
            this.PG_QSL.Controls.Add(this.L_QSL_Status_eQSL);
            this.PG_QSL.Controls.Add(this.L_QSL_Status_LoTW);
            this.PG_QSL.Controls.Add(this.L_QSL_Status);
            this.PG_QSL.Controls.Add(this.COL_USER_DEFINED_8);
            this.PG_QSL.Controls.Add(this.L_2XQSL);
            this.PG_QSL.Controls.Add(this.COL_USER_DEFINED_9);
            this.PG_QSL.Controls.Add(this.L_DXCC_Status);
            this.PG_QSL.Controls.Add(this.COL_QSL_VIA);
            this.PG_QSL.Controls.Add(this.L_QSL_VIA);
            this.PG_QSL.Controls.Add(this.COL_EQSL_STATUS);
            this.PG_QSL.Controls.Add(this.COL_LOTW_STATUS);
            this.PG_QSL.Controls.Add(this.COL_QSLMSG);
            this.PG_QSL.Controls.Add(this.L_Status_eQSO);
            this.PG_QSL.Controls.Add(this.L_Status_LoTW);
            this.PG_QSL.Controls.Add(this.L_QSL_MSG);
            this.PG_QSL.Controls.Add(this.COL_EQSL_QSLSDATE);
            this.PG_QSL.Controls.Add(this.L_QSL_Date_eQSL);
            this.PG_QSL.Controls.Add(this.COL_EQSL_QSLRDATE);
            this.PG_QSL.Controls.Add(this.COL_EQSL_QSL_SENT);
            this.PG_QSL.Controls.Add(this.COL_EQSL_QSL_RCVD);
            this.PG_QSL.Controls.Add(this.COL_LOTW_QSLSDATE);
            this.PG_QSL.Controls.Add(this.L_QSL_Date_LoTW);
            this.PG_QSL.Controls.Add(this.COL_LOTW_QSLRDATE);
            this.PG_QSL.Controls.Add(this.COL_LOTW_QSL_SENT);
            this.PG_QSL.Controls.Add(this.COL_LOTW_QSL_RCVD);
            this.PG_QSL.Controls.Add(this.COL_QSL_SENT_VIA);
            this.PG_QSL.Controls.Add(this.COL_QSL_RCVD_VIA);
            this.PG_QSL.Controls.Add(this.COL_QSLSDATE);
            this.PG_QSL.Controls.Add(this.L_QSL_Date);
            this.PG_QSL.Controls.Add(this.COL_QSLRDATE);
            this.PG_QSL.Controls.Add(this.COL_QSL_SENT);
            this.PG_QSL.Controls.Add(this.L_Sent);
            this.PG_QSL.Controls.Add(this.L_Rcvd);
            this.PG_QSL.Controls.Add(this.L_eQSL);
            this.PG_QSL.Controls.Add(this.L_LoTW);
            this.PG_QSL.Controls.Add(this.L_Via);
            this.PG_QSL.Controls.Add(this.L_QSL_Cards);
            this.PG_QSL.Controls.Add(this.COL_QSL_RCVD);
            this.PG_QSL.Location = new Point(4, 25);
            this.PG_QSL.Name = "PG_QSL";
            this.PG_QSL.Padding = new Padding(3);
            this.PG_QSL.Size = new Size(724, 323);
            this.PG_QSL.TabIndex = 1;
            this.PG_QSL.Tag = "QSL";
            this.PG_QSL.Text = "QSL";
            this.PG_QSL.ToolTipText = "QSO QSL Information";
            this.PG_QSL.UseVisualStyleBackColor = true;
            // B_ClearEQSL
            this.B_ClearEQSL.Font = myLabelFont;
            this.B_ClearEQSL.Location = new Point(435, 153);
            this.B_ClearEQSL.Name = "B_ClearEQSL";
            this.B_ClearEQSL.Size = new Size(75, 23);
            this.B_ClearEQSL.TabIndex = 28;
            this.B_ClearEQSL.Tag = "";
            this.B_ClearEQSL.Text = "Clear";
            this.toolTip1.SetToolTip(this.B_ClearEQSL, "Clear eQSL Info");
            this.B_ClearEQSL.UseVisualStyleBackColor = true;
            this.B_ClearEQSL.Click += new EventHandler(this.B_Clear_EQSL_Click);
            // B_ClearLOTW
            this.B_ClearLOTW.Font = myLabelFont;
            this.B_ClearLOTW.Location = new Point(435, 101);
            this.B_ClearLOTW.Name = "B_ClearLOTW";
            this.B_ClearLOTW.Size = new Size(75, 23);
            this.B_ClearLOTW.TabIndex = 26;
            this.B_ClearLOTW.Tag = "";
            this.B_ClearLOTW.Text = "Clear";
            this.toolTip1.SetToolTip(this.B_ClearLOTW, "Clear LoTW QSL Info");
            this.B_ClearLOTW.UseVisualStyleBackColor = true;
            this.B_ClearLOTW.Click += new EventHandler(this.B_Clear_LOTW_Click);
            // B_ClearQSL
            this.B_ClearQSL.Font = myLabelFont;
            this.B_ClearQSL.Location = new Point(595, 27);
            this.B_ClearQSL.Name = "B_ClearQSL";
            this.B_ClearQSL.Size = new Size(75, 23);
            this.B_ClearQSL.TabIndex = 24;
            this.B_ClearQSL.Tag = "";
            this.B_ClearQSL.Text = "Clear";
            this.toolTip1.SetToolTip(this.B_ClearQSL, "Clear QSL Card Info");
            this.B_ClearQSL.UseVisualStyleBackColor = true;
            this.B_ClearQSL.Click += new EventHandler(this.B_Clear_QSL_Click);
            // B_Sent
            this.B_Sent.Font = myLabelFont;
            this.B_Sent.Location = new Point(355, 27);
            this.B_Sent.Name = "B_Sent";
            this.B_Sent.Size = new Size(75, 23);
            this.B_Sent.TabIndex = 21;
            this.B_Sent.Tag = "";
            this.B_Sent.Text = "Sent";
            this.toolTip1.SetToolTip(this.B_Sent, "Declare QSL Card Sent");
            this.B_Sent.UseVisualStyleBackColor = true;
            this.B_Sent.Click += new EventHandler(this.B_Sent_Click);
            // B_QueueEQSL
            this.B_QueueEQSL.Font = myLabelFont;
            this.B_QueueEQSL.Location = new Point(355, 153);
            this.B_QueueEQSL.Name = "B_QueueEQSL";
            this.B_QueueEQSL.Size = new Size(75, 23);
            this.B_QueueEQSL.TabIndex = 27;
            this.B_QueueEQSL.Tag = "";
            this.B_QueueEQSL.Text = "Queue";
            this.toolTip1.SetToolTip(this.B_QueueEQSL, "Queue eQSL Upload");
            this.B_QueueEQSL.UseVisualStyleBackColor = true;
            this.B_QueueEQSL.Click += new EventHandler(this.B_Queue_EQSL_Click);
            // B_QueueLOTW
            this.B_QueueLOTW.Font = myLabelFont;
            this.B_QueueLOTW.Location = new Point(355, 101);
            this.B_QueueLOTW.Name = "B_QueueLOTW";
            this.B_QueueLOTW.Size = new Size(75, 23);
            this.B_QueueLOTW.TabIndex = 25;
            this.B_QueueLOTW.Tag = "";
            this.B_QueueLOTW.Text = "Queue";
            this.toolTip1.SetToolTip(this.B_QueueLOTW, "Queue LoTW QSL Upload");
            this.B_QueueLOTW.UseVisualStyleBackColor = true;
            this.B_QueueLOTW.Click += new EventHandler(this.B_Queue_LOTW_Click);
            // B_Queue
            this.B_Queue.Font = myLabelFont;
            this.B_Queue.Location = new Point(515, 27);
            this.B_Queue.Name = "B_Queue";
            this.B_Queue.Size = new Size(75, 23);
            this.B_Queue.TabIndex = 23;
            this.B_Queue.Tag = "";
            this.B_Queue.Text = "Queue";
            this.toolTip1.SetToolTip(this.B_Queue, "Queue QSL Card Printing");
            this.B_Queue.UseVisualStyleBackColor = true;
            this.B_Queue.Click += new EventHandler(this.B_Queue_Click);
            // B_Rcvd
            this.B_Rcvd.Font = myLabelFont;
            this.B_Rcvd.Location = new Point(435, 27);
            this.B_Rcvd.Name = "B_Rcvd";
            this.B_Rcvd.Size = new Size(75, 23);
            this.B_Rcvd.TabIndex = 22;
            this.B_Rcvd.Tag = "";
            this.B_Rcvd.Text = "Rcvd";
            this.toolTip1.SetToolTip(this.B_Rcvd, "Declare QSL Card Received");
            this.B_Rcvd.UseVisualStyleBackColor = true;
            this.B_Rcvd.Click += new EventHandler(this.B_Rcvd_Click);
            // COL_USER_DEFINED_7
            this.COL_USER_DEFINED_7.Font = myFieldFont;
            this.COL_USER_DEFINED_7.Location = new Point(445, 206);
            this.COL_USER_DEFINED_7.Name = "COL_USER_DEFINED_7";
            this.COL_USER_DEFINED_7.Size = new Size(150, 20);
            this.COL_USER_DEFINED_7.TabIndex = 17;
            this.COL_USER_DEFINED_7.Tag = "";
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_7, "QSL Manager Callsign");
            // L_QSL_Manager
            this.L_QSL_Manager.AutoSize = true;
            this.L_QSL_Manager.Font = myLabelFont;
            this.L_QSL_Manager.Location = new Point(355, 209);
            this.L_QSL_Manager.Name = "L_QSL_Manager";
            this.L_QSL_Manager.Size = new Size(82, 13);
            this.L_QSL_Manager.TabIndex = 30;
            this.L_QSL_Manager.Tag = "";
            this.L_QSL_Manager.Text = "QSL Manager:";
            // L_QSL_Status_eQSL
            this.L_QSL_Status_eQSL.AutoSize = true;
            this.L_QSL_Status_eQSL.Font = myLabelFont;
            this.L_QSL_Status_eQSL.Location = new Point(90, 157);
            this.L_QSL_Status_eQSL.Name = "L_QSL_Status_eQSL";
            this.L_QSL_Status_eQSL.Size = new Size(50, 13);
            this.L_QSL_Status_eQSL.TabIndex = 31;
            this.L_QSL_Status_eQSL.Tag = "";
            this.L_QSL_Status_eQSL.Text = "Status:";
            // L_QSL_Status_LoTW
            this.L_QSL_Status_LoTW.AutoSize = true;
            this.L_QSL_Status_LoTW.Font = myLabelFont;
            this.L_QSL_Status_LoTW.Location = new Point(90, 105);
            this.L_QSL_Status_LoTW.Name = "L_QSL_Status_LoTW";
            this.L_QSL_Status_LoTW.Size = new Size(50, 13);
            this.L_QSL_Status_LoTW.TabIndex = 32;
            this.L_QSL_Status_LoTW.Tag = "";
            this.L_QSL_Status_LoTW.Text = "Status:";
            // L_QSL_Status
            this.L_QSL_Status.AutoSize = true;
            this.L_QSL_Status.Font = myLabelFont;
            this.L_QSL_Status.Location = new Point(90, 31);
            this.L_QSL_Status.Name = "L_QSL_Status";
            this.L_QSL_Status.Size = new Size(50, 13);
            this.L_QSL_Status.TabIndex = 33;
            this.L_QSL_Status.Tag = "";
            this.L_QSL_Status.Text = "Status:";
            // COL_USER_DEFINED_8
            this.COL_USER_DEFINED_8.Font = myFieldFont;
            this.COL_USER_DEFINED_8.Location = new Point(150, 228);
            this.COL_USER_DEFINED_8.Name = "COL_USER_DEFINED_8";
            this.COL_USER_DEFINED_8.Size = new Size(190, 20);
            this.COL_USER_DEFINED_8.TabIndex = 18;
            this.COL_USER_DEFINED_8.Tag = "";
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_8, "2xQSL");
            // L_2XQSL
            this.L_2XQSL.AutoSize = true;
            this.L_2XQSL.Font = myLabelFont;
            this.L_2XQSL.Location = new Point(6, 231);
            this.L_2XQSL.Name = "L_2XQSL";
            this.L_2XQSL.Size = new Size(44, 13);
            this.L_2XQSL.TabIndex = 34;
            this.L_2XQSL.Tag = "";
            this.L_2XQSL.Text = "2xQSL:";
            // COL_USER_DEFINED_9
            this.COL_USER_DEFINED_9.Font = myFieldFont;
            this.COL_USER_DEFINED_9.Location = new Point(445, 228);
            this.COL_USER_DEFINED_9.Name = "COL_USER_DEFINED_9";
            this.COL_USER_DEFINED_9.Size = new Size(150, 20);
            this.COL_USER_DEFINED_9.TabIndex = 19;
            this.COL_USER_DEFINED_9.Tag = "";
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_9, "DXCC Status");
            // L_DXCC_Status
            this.L_DXCC_Status.AutoSize = true;
            this.L_DXCC_Status.Font = myLabelFont;
            this.L_DXCC_Status.Location = new Point(355, 231);
            this.L_DXCC_Status.Name = "L_DXCC_Status";
            this.L_DXCC_Status.Size = new Size(82, 13);
            this.L_DXCC_Status.TabIndex = 35;
            this.L_DXCC_Status.Tag = "";
            this.L_DXCC_Status.Text = "DXCC Status:";
            // COL_QSL_VIA
            this.COL_QSL_VIA.Font = myFieldFont;
            this.COL_QSL_VIA.Location = new Point(150, 206);
            this.COL_QSL_VIA.Name = "COL_QSL_VIA";
            this.COL_QSL_VIA.Size = new Size(190, 20);
            this.COL_QSL_VIA.TabIndex = 16;
            this.COL_QSL_VIA.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSL_VIA, "QSL Route of the Contacted Station");
            // L_QSL_VIA
            this.L_QSL_VIA.AutoSize = true;
            this.L_QSL_VIA.Font = myLabelFont;
            this.L_QSL_VIA.Location = new Point(6, 209);
            this.L_QSL_VIA.Name = "L_QSL_VIA";
            this.L_QSL_VIA.Size = new Size(56, 13);
            this.L_QSL_VIA.TabIndex = 36;
            this.L_QSL_VIA.Tag = "";
            this.L_QSL_VIA.Text = "QSL Via:";
            // COL_EQSL_STATUS
            this.COL_EQSL_STATUS.Font = myFieldFont;
            this.COL_EQSL_STATUS.Location = new Point(445, 176);
            this.COL_EQSL_STATUS.Name = "COL_EQSL_STATUS";
            this.COL_EQSL_STATUS.Size = new Size(150, 20);
            this.COL_EQSL_STATUS.TabIndex = 15;
            this.COL_EQSL_STATUS.Tag = "";
            this.toolTip1.SetToolTip(this.COL_EQSL_STATUS, "eQSL Status");
            // COL_LOTW_STATUS
            this.COL_LOTW_STATUS.Font = myFieldFont;
            this.COL_LOTW_STATUS.Location = new Point(445, 124);
            this.COL_LOTW_STATUS.Name = "COL_LOTW_STATUS";
            this.COL_LOTW_STATUS.Size = new Size(150, 20);
            this.COL_LOTW_STATUS.TabIndex = 10;
            this.COL_LOTW_STATUS.Tag = "";
            this.toolTip1.SetToolTip(this.COL_LOTW_STATUS, "LoTW Status");
            // COL_QSLMSG
            this.COL_QSLMSG.Font = myFieldFont;
            this.COL_QSLMSG.Location = new Point(150, 250);
            this.COL_QSLMSG.Name = "COL_QSLMSG";
            this.COL_QSLMSG.Size = new Size(445, 20);
            this.COL_QSLMSG.TabIndex = 20;
            this.COL_QSLMSG.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSLMSG, "Message for the QSL Card");
            // L_Status_eQSO
            this.L_Status_eQSO.AutoSize = true;
            this.L_Status_eQSO.Font = myLabelFont;
            this.L_Status_eQSO.Location = new Point(355, 179);
            this.L_Status_eQSO.Name = "L_Status_eQSO";
            this.L_Status_eQSO.Size = new Size(82, 13);
            this.L_Status_eQSO.TabIndex = 37;
            this.L_Status_eQSO.Tag = "";
            this.L_Status_eQSO.Text = "eQSL Status:";
            // L_Status_LoTW
            this.L_Status_LoTW.AutoSize = true;
            this.L_Status_LoTW.Font = myLabelFont;
            this.L_Status_LoTW.Location = new Point(355, 127);
            this.L_Status_LoTW.Name = "L_Status_LoTW";
            this.L_Status_LoTW.Size = new Size(82, 13);
            this.L_Status_LoTW.TabIndex = 38;
            this.L_Status_LoTW.Tag = "";
            this.L_Status_LoTW.Text = "LoTW Status:";
            // L_QSL_MSG
            this.L_QSL_MSG.AutoSize = true;
            this.L_QSL_MSG.Font = myLabelFont;
            this.L_QSL_MSG.Location = new Point(6, 253);
            this.L_QSL_MSG.Name = "L_QSL_MSG";
            this.L_QSL_MSG.Size = new Size(56, 13);
            this.L_QSL_MSG.TabIndex = 39;
            this.L_QSL_MSG.Tag = "";
            this.L_QSL_MSG.Text = "QSL Msg:";
            // COL_EQSL_QSLSDATE
            this.COL_EQSL_QSLSDATE.Font = myFieldFont;
            this.COL_EQSL_QSLSDATE.Location = new Point(150, 176);
            this.COL_EQSL_QSLSDATE.Name = "COL_EQSL_QSLSDATE";
            this.COL_EQSL_QSLSDATE.Size = new Size(90, 20);
            this.COL_EQSL_QSLSDATE.TabIndex = 13;
            this.COL_EQSL_QSLSDATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_EQSL_QSLSDATE, "eQSL Sent Date");
            // L_QSL_Date_eQSL
            this.L_QSL_Date_eQSL.AutoSize = true;
            this.L_QSL_Date_eQSL.Font = myLabelFont;
            this.L_QSL_Date_eQSL.Location = new Point(90, 179);
            this.L_QSL_Date_eQSL.Name = "L_QSL_Date_eQSL";
            this.L_QSL_Date_eQSL.Size = new Size(38, 13);
            this.L_QSL_Date_eQSL.TabIndex = 40;
            this.L_QSL_Date_eQSL.Tag = "";
            this.L_QSL_Date_eQSL.Text = "Date:";
            // COL_EQSL_QSLRDATE
            this.COL_EQSL_QSLRDATE.Font = myFieldFont;
            this.COL_EQSL_QSLRDATE.Location = new Point(250, 176);
            this.COL_EQSL_QSLRDATE.Name = "COL_EQSL_QSLRDATE";
            this.COL_EQSL_QSLRDATE.Size = new Size(90, 20);
            this.COL_EQSL_QSLRDATE.TabIndex = 14;
            this.COL_EQSL_QSLRDATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_EQSL_QSLRDATE, "eQSL Received Date");
            // COL_EQSL_QSL_SENT
            this.COL_EQSL_QSL_SENT.Font = myFieldFont;
            this.COL_EQSL_QSL_SENT.FormattingEnabled = true;
            this.COL_EQSL_QSL_SENT.Items.AddRange(mySentItems);
            this.COL_EQSL_QSL_SENT.Location = new Point(150, 154);
            this.COL_EQSL_QSL_SENT.Name = "COL_EQSL_QSL_SENT";
            this.COL_EQSL_QSL_SENT.Size = new Size(90, 21);
            this.COL_EQSL_QSL_SENT.TabIndex = 11;
            this.COL_EQSL_QSL_SENT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_EQSL_QSL_SENT, "eQSL Sent: Y=Yes, N=No, R=Requested, Q=Queued, I=Ignore");
            // COL_EQSL_QSL_RCVD
            this.COL_EQSL_QSL_RCVD.Font = myFieldFont;
            this.COL_EQSL_QSL_RCVD.FormattingEnabled = true;
            this.COL_EQSL_QSL_RCVD.Items.AddRange(myRcvdItems);
            this.COL_EQSL_QSL_RCVD.Location = new Point(250, 154);
            this.COL_EQSL_QSL_RCVD.Name = "COL_EQSL_QSL_RCVD";
            this.COL_EQSL_QSL_RCVD.Size = new Size(90, 21);
            this.COL_EQSL_QSL_RCVD.TabIndex = 12;
            this.COL_EQSL_QSL_RCVD.Tag = "";
            this.toolTip1.SetToolTip(this.COL_EQSL_QSL_RCVD, "eQSL Received: Y=Yes, N=No, R=Requested, I=Ignore");
            // COL_LOTW_QSLSDATE
            this.COL_LOTW_QSLSDATE.Font = myFieldFont;
            this.COL_LOTW_QSLSDATE.Location = new Point(150, 124);
            this.COL_LOTW_QSLSDATE.Name = "COL_LOTW_QSLSDATE";
            this.COL_LOTW_QSLSDATE.Size = new Size(90, 20);
            this.COL_LOTW_QSLSDATE.TabIndex = 8;
            this.COL_LOTW_QSLSDATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_LOTW_QSLSDATE, "LoTW Sent Date");
            // L_QSL_Date_LoTW
            this.L_QSL_Date_LoTW.AutoSize = true;
            this.L_QSL_Date_LoTW.Font = myLabelFont;
            this.L_QSL_Date_LoTW.Location = new Point(90, 127);
            this.L_QSL_Date_LoTW.Name = "L_QSL_Date_LoTW";
            this.L_QSL_Date_LoTW.Size = new Size(38, 13);
            this.L_QSL_Date_LoTW.TabIndex = 41;
            this.L_QSL_Date_LoTW.Tag = "";
            this.L_QSL_Date_LoTW.Text = "Date:";
            // COL_LOTW_QSLRDATE
            this.COL_LOTW_QSLRDATE.Font = myFieldFont;
            this.COL_LOTW_QSLRDATE.Location = new Point(250, 124);
            this.COL_LOTW_QSLRDATE.Name = "COL_LOTW_QSLRDATE";
            this.COL_LOTW_QSLRDATE.Size = new Size(90, 20);
            this.COL_LOTW_QSLRDATE.TabIndex = 9;
            this.COL_LOTW_QSLRDATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_LOTW_QSLRDATE, "LoTW Received Date");
            // COL_LOTW_QSL_SENT
            this.COL_LOTW_QSL_SENT.Font = myFieldFont;
            this.COL_LOTW_QSL_SENT.FormattingEnabled = true;
            this.COL_LOTW_QSL_SENT.Items.AddRange(mySentItems);
            this.COL_LOTW_QSL_SENT.Location = new Point(150, 102);
            this.COL_LOTW_QSL_SENT.Name = "COL_LOTW_QSL_SENT";
            this.COL_LOTW_QSL_SENT.Size = new Size(90, 21);
            this.COL_LOTW_QSL_SENT.TabIndex = 6;
            this.COL_LOTW_QSL_SENT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_LOTW_QSL_SENT, "LoTW Sent: Y=Yes, N=No, R=Requested, Q=Queued, I=Ignore");
            // COL_LOTW_QSL_RCVD
            this.COL_LOTW_QSL_RCVD.Font = myFieldFont;
            this.COL_LOTW_QSL_RCVD.FormattingEnabled = true;
            this.COL_LOTW_QSL_RCVD.Items.AddRange(myRcvdItems);
            this.COL_LOTW_QSL_RCVD.Location = new Point(250, 102);
            this.COL_LOTW_QSL_RCVD.Name = "COL_LOTW_QSL_RCVD";
            this.COL_LOTW_QSL_RCVD.Size = new Size(90, 21);
            this.COL_LOTW_QSL_RCVD.TabIndex = 7;
            this.COL_LOTW_QSL_RCVD.Tag = "";
            this.toolTip1.SetToolTip(this.COL_LOTW_QSL_RCVD, "LoTW Received: Y=Yes, N=No, R=Requested, I=Ignore");
            // COL_QSL_SENT_VIA
            this.COL_QSL_SENT_VIA.Font = myFieldFont;
            this.COL_QSL_SENT_VIA.FormattingEnabled = true;
            this.COL_QSL_SENT_VIA.Items.AddRange(myViaItems);
            this.COL_QSL_SENT_VIA.Location = new Point(150, 72);
            this.COL_QSL_SENT_VIA.Name = "COL_QSL_SENT_VIA";
            this.COL_QSL_SENT_VIA.Size = new Size(90, 21);
            this.COL_QSL_SENT_VIA.TabIndex = 4;
            this.COL_QSL_SENT_VIA.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSL_SENT_VIA, "QSL Card Sent Via: B=Bureau, D=Direct, E=Electronic, M=Manager");
            // COL_QSL_RCVD_VIA
            this.COL_QSL_RCVD_VIA.Font = myFieldFont;
            this.COL_QSL_RCVD_VIA.FormattingEnabled = true;
            this.COL_QSL_RCVD_VIA.Items.AddRange(myViaItems);
            this.COL_QSL_RCVD_VIA.Location = new Point(250, 72);
            this.COL_QSL_RCVD_VIA.Name = "COL_QSL_RCVD_VIA";
            this.COL_QSL_RCVD_VIA.Size = new Size(90, 21);
            this.COL_QSL_RCVD_VIA.TabIndex = 5;
            this.COL_QSL_RCVD_VIA.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSL_RCVD_VIA, "QSL Card Received Via: B=Bureau, D=Direct, E=Electronic, M=Manager");
            // COL_QSLSDATE
            this.COL_QSLSDATE.Font = myFieldFont;
            this.COL_QSLSDATE.Location = new Point(150, 50);
            this.COL_QSLSDATE.Name = "COL_QSLSDATE";
            this.COL_QSLSDATE.Size = new Size(90, 20);
            this.COL_QSLSDATE.TabIndex = 2;
            this.COL_QSLSDATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSLSDATE, "QSL Card Sent Date");
            // L_QSL_Date
            this.L_QSL_Date.AutoSize = true;
            this.L_QSL_Date.Font = myLabelFont;
            this.L_QSL_Date.Location = new Point(90, 53);
            this.L_QSL_Date.Name = "L_QSL_Date";
            this.L_QSL_Date.Size = new Size(38, 13);
            this.L_QSL_Date.TabIndex = 42;
            this.L_QSL_Date.Tag = "";
            this.L_QSL_Date.Text = "Date:";
            // COL_QSLRDATE
            this.COL_QSLRDATE.Font = myFieldFont;
            this.COL_QSLRDATE.Location = new Point(250, 50);
            this.COL_QSLRDATE.Name = "COL_QSLRDATE";
            this.COL_QSLRDATE.Size = new Size(90, 20);
            this.COL_QSLRDATE.TabIndex = 3;
            this.COL_QSLRDATE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSLRDATE, "QSL Card Received Date");
            // COL_QSL_SENT
            this.COL_QSL_SENT.Font = myFieldFont;
            this.COL_QSL_SENT.FormattingEnabled = true;
            this.COL_QSL_SENT.Items.AddRange(mySentItems);
            this.COL_QSL_SENT.Location = new Point(150, 28);
            this.COL_QSL_SENT.Name = "COL_QSL_SENT";
            this.COL_QSL_SENT.Size = new Size(90, 21);
            this.COL_QSL_SENT.TabIndex = 0;
            this.COL_QSL_SENT.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSL_SENT, "QSL Card Sent: Y=Yes, N=No, R=Requested, Q=Queued, I=Ignore");
            // L_Sent
            this.L_Sent.AutoSize = true;
            this.L_Sent.Font = myLabelFont;
            this.L_Sent.Location = new Point(150, 10);
            this.L_Sent.Name = "L_Sent";
            this.L_Sent.Size = new Size(31, 13);
            this.L_Sent.TabIndex = 43;
            this.L_Sent.Tag = "";
            this.L_Sent.Text = "Sent";
            // L_Rcvd
            this.L_Rcvd.AutoSize = true;
            this.L_Rcvd.Font = myLabelFont;
            this.L_Rcvd.Location = new Point(250, 10);
            this.L_Rcvd.Name = "L_Rcvd";
            this.L_Rcvd.Size = new Size(31, 13);
            this.L_Rcvd.TabIndex = 44;
            this.L_Rcvd.Tag = "";
            this.L_Rcvd.Text = "Rcvd";
            // L_eQSL
            this.L_eQSL.AutoSize = true;
            this.L_eQSL.Font = myLabelFont;
            this.L_eQSL.Location = new Point(6, 157);
            this.L_eQSL.Name = "L_eQSL";
            this.L_eQSL.Size = new Size(38, 13);
            this.L_eQSL.TabIndex = 45;
            this.L_eQSL.Tag = "";
            this.L_eQSL.Text = "eQSL:";
            // L_LoTW
            this.L_LoTW.AutoSize = true;
            this.L_LoTW.Font = myLabelFont;
            this.L_LoTW.Location = new Point(6, 105);
            this.L_LoTW.Name = "L_LoTW";
            this.L_LoTW.Size = new Size(38, 13);
            this.L_LoTW.TabIndex = 46;
            this.L_LoTW.Tag = "";
            this.L_LoTW.Text = "LoTW:";
            // L_Via
            this.L_Via.AutoSize = true;
            this.L_Via.Font = myLabelFont;
            this.L_Via.Location = new Point(90, 75);
            this.L_Via.Name = "L_Via";
            this.L_Via.Size = new Size(31, 13);
            this.L_Via.TabIndex = 47;
            this.L_Via.Tag = "";
            this.L_Via.Text = "Via:";
            // L_QSL_Cards
            this.L_QSL_Cards.AutoSize = true;
            this.L_QSL_Cards.Font = myLabelFont;
            this.L_QSL_Cards.Location = new Point(6, 31);
            this.L_QSL_Cards.Name = "L_QSL_Cards";
            this.L_QSL_Cards.Size = new Size(69, 13);
            this.L_QSL_Cards.TabIndex = 48;
            this.L_QSL_Cards.Tag = "";
            this.L_QSL_Cards.Text = "QSL Cards:";
            // COL_QSL_RCVD
            this.COL_QSL_RCVD.Font = myFieldFont;
            this.COL_QSL_RCVD.FormattingEnabled = true;
            this.COL_QSL_RCVD.Items.AddRange(myRcvdItems);
            this.COL_QSL_RCVD.Location = new Point(250, 28);
            this.COL_QSL_RCVD.Name = "COL_QSL_RCVD";
            this.COL_QSL_RCVD.Size = new Size(90, 21);
            this.COL_QSL_RCVD.TabIndex = 1;
            this.COL_QSL_RCVD.Tag = "";
            this.toolTip1.SetToolTip(this.COL_QSL_RCVD, "QSL Card Received: Y=Yes, N=No, R=Requested, I=Ignore");
            // PG_OPER
            this.PG_OPER.Controls.Add(this.L_NAME_2);
            this.PG_OPER.Controls.Add(this.COL_NAME_2);
            this.PG_OPER.Controls.Add(this.L_SIG_INFO);
            this.PG_OPER.Controls.Add(this.COL_SIG_INFO);
            this.PG_OPER.Controls.Add(this.L_SIG);
            this.PG_OPER.Controls.Add(this.COL_SIG);
            this.PG_OPER.Controls.Add(this.L_SMIRK);
            this.PG_OPER.Controls.Add(this.COL_USER_DEFINED_2);
            this.PG_OPER.Controls.Add(this.L_TEN_TEN);
            this.PG_OPER.Controls.Add(this.COL_TEN_TEN);
            this.PG_OPER.Controls.Add(this.L_AGE);
            this.PG_OPER.Controls.Add(this.COL_AGE);
            this.PG_OPER.Controls.Add(this.L_BIOGRAPHY);
            this.PG_OPER.Controls.Add(this.COL_BIOGRAPHY);
            this.PG_OPER.Controls.Add(this.L_WEB);
            this.PG_OPER.Controls.Add(this.COL_WEB);
            this.PG_OPER.Controls.Add(this.L_EMAIL);
            this.PG_OPER.Controls.Add(this.COL_EMAIL);
            this.PG_OPER.Location = new Point(4, 25);
            this.PG_OPER.Name = "PG_OPER";
            this.PG_OPER.Padding = new Padding(3);
            this.PG_OPER.Size = new Size(724, 323);
            this.PG_OPER.TabIndex = 2;
            this.PG_OPER.Tag = "OPER";
            this.PG_OPER.Text = "Operator";
            this.PG_OPER.ToolTipText = "HIS Operator Information";
            this.PG_OPER.UseVisualStyleBackColor = true;
            // L_NAME_2
            this.L_NAME_2.AutoSize = true;
            this.L_NAME_2.Font = myLabelFont;
            this.L_NAME_2.Location = new Point(6, 11);
            this.L_NAME_2.Name = "L_NAME_2";
            this.L_NAME_2.Size = new Size(38, 13);
            this.L_NAME_2.TabIndex = 20;
            this.L_NAME_2.Tag = "";
            this.L_NAME_2.Text = "Name:";
            // COL_NAME_2
            this.COL_NAME_2.Font = myFieldFont;
            this.COL_NAME_2.Location = new Point(110, 8);
            this.COL_NAME_2.Name = "COL_NAME_2";
            this.COL_NAME_2.Size = new Size(200, 20);
            this.COL_NAME_2.TabIndex = 0;
            this.COL_NAME_2.Tag = "";
            this.toolTip1.SetToolTip(this.COL_NAME_2, "Contacted Operator Name");
            // L_SIG_INFO
            this.L_SIG_INFO.AutoSize = true;
            this.L_SIG_INFO.Font = myLabelFont;
            this.L_SIG_INFO.Location = new Point(6, 158);
            this.L_SIG_INFO.Name = "L_SIG_INFO";
            this.L_SIG_INFO.Size = new Size(63, 13);
            this.L_SIG_INFO.TabIndex = 21;
            this.L_SIG_INFO.Tag = "";
            this.L_SIG_INFO.Text = "SIG Info:";
            // COL_SIG_INFO
            this.COL_SIG_INFO.Font = myFieldFont;
            this.COL_SIG_INFO.Location = new Point(110, 155);
            this.COL_SIG_INFO.Name = "COL_SIG_INFO";
            this.COL_SIG_INFO.Size = new Size(200, 20);
            this.COL_SIG_INFO.TabIndex = 7;
            this.COL_SIG_INFO.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SIG_INFO, "Contacted Station Special Interest Group Information");
            // L_SIG
            this.L_SIG.AutoSize = true;
            this.L_SIG.Font = myLabelFont;
            this.L_SIG.Location = new Point(6, 137);
            this.L_SIG.Name = "L_SIG";
            this.L_SIG.Size = new Size(31, 13);
            this.L_SIG.TabIndex = 22;
            this.L_SIG.Tag = "";
            this.L_SIG.Text = "SIG:";
            // COL_SIG
            this.COL_SIG.Font = myFieldFont;
            this.COL_SIG.Location = new Point(110, 134);
            this.COL_SIG.Name = "COL_SIG";
            this.COL_SIG.Size = new Size(200, 20);
            this.COL_SIG.TabIndex = 6;
            this.COL_SIG.Tag = "";
            this.toolTip1.SetToolTip(this.COL_SIG, "Contacted Station Special Interest Group");
            // L_SMIRK
            this.L_SMIRK.AutoSize = true;
            this.L_SMIRK.Font = myLabelFont;
            this.L_SMIRK.Location = new Point(6, 116);
            this.L_SMIRK.Name = "L_SMIRK";
            this.L_SMIRK.Size = new Size(56, 13);
            this.L_SMIRK.TabIndex = 23;
            this.L_SMIRK.Tag = "";
            this.L_SMIRK.Text = "SMIRK #:";
            // COL_USER_DEFINED_2
            this.COL_USER_DEFINED_2.Font = myFieldFont;
            this.COL_USER_DEFINED_2.Location = new Point(110, 113);
            this.COL_USER_DEFINED_2.Name = "COL_USER_DEFINED_2";
            this.COL_USER_DEFINED_2.Size = new Size(100, 20);
            this.COL_USER_DEFINED_2.TabIndex = 5;
            this.COL_USER_DEFINED_2.Tag = "";
            this.toolTip1.SetToolTip(this.COL_USER_DEFINED_2, "SMIRK Number");
            // L_TEN_TEN
            this.L_TEN_TEN.AutoSize = true;
            this.L_TEN_TEN.Font = myLabelFont;
            this.L_TEN_TEN.Location = new Point(6, 95);
            this.L_TEN_TEN.Name = "L_TEN_TEN";
            this.L_TEN_TEN.Size = new Size(69, 13);
            this.L_TEN_TEN.TabIndex = 24;
            this.L_TEN_TEN.Tag = "";
            this.L_TEN_TEN.Text = "Ten-Ten #:";
            // COL_TEN_TEN
            this.COL_TEN_TEN.Font = myFieldFont;
            this.COL_TEN_TEN.Location = new Point(110, 92);
            this.COL_TEN_TEN.Name = "COL_TEN_TEN";
            this.COL_TEN_TEN.Size = new Size(100, 20);
            this.COL_TEN_TEN.TabIndex = 4;
            this.COL_TEN_TEN.Tag = "";
            this.toolTip1.SetToolTip(this.COL_TEN_TEN, "Ten-Ten International Number");
            // L_AGE
            this.L_AGE.AutoSize = true;
            this.L_AGE.Font = myLabelFont;
            this.L_AGE.Location = new Point(6, 32);
            this.L_AGE.Name = "L_AGE";
            this.L_AGE.Size = new Size(31, 13);
            this.L_AGE.TabIndex = 25;
            this.L_AGE.Tag = "";
            this.L_AGE.Text = "Age:";
            // COL_AGE
            this.COL_AGE.Font = myFieldFont;
            this.COL_AGE.Location = new Point(110, 29);
            this.COL_AGE.Name = "COL_AGE";
            this.COL_AGE.Size = new Size(60, 20);
            this.COL_AGE.TabIndex = 1;
            this.COL_AGE.Tag = "";
            this.toolTip1.SetToolTip(this.COL_AGE, "Contacted Operator Age");
            // L_BIOGRAPHY
            this.L_BIOGRAPHY.AutoSize = true;
            this.L_BIOGRAPHY.Font = myLabelFont;
            this.L_BIOGRAPHY.Location = new Point(6, 179);
            this.L_BIOGRAPHY.Name = "L_BIOGRAPHY";
            this.L_BIOGRAPHY.Size = new Size(69, 13);
            this.L_BIOGRAPHY.TabIndex = 26;
            this.L_BIOGRAPHY.Tag = "";
            this.L_BIOGRAPHY.Text = "Biography:";
            // COL_BIOGRAPHY
            this.COL_BIOGRAPHY.Font = myFieldFont;
            this.COL_BIOGRAPHY.Location = new Point(110, 176);
            this.COL_BIOGRAPHY.Multiline = true;
            this.COL_BIOGRAPHY.Name = "COL_BIOGRAPHY";
            this.COL_BIOGRAPHY.ScrollBars = ScrollBars.Vertical;
            this.COL_BIOGRAPHY.Size = new Size(600, 120);
            this.COL_BIOGRAPHY.TabIndex = 8;
            this.COL_BIOGRAPHY.Tag = "";
            this.toolTip1.SetToolTip(this.COL_BIOGRAPHY, "Contacted Operator Biography");
            // L_WEB
            this.L_WEB.AutoSize = true;
            this.L_WEB.Font = myLabelFont;
            this.L_WEB.Location = new Point(6, 74);
            this.L_WEB.Name = "L_WEB";
            this.L_WEB.Size = new Size(31, 13);
            this.L_WEB.TabIndex = 27;
            this.L_WEB.Tag = "";
            this.L_WEB.Text = "Web:";
            // COL_WEB
            this.COL_WEB.Font = myFieldFont;
            this.COL_WEB.Location = new Point(110, 71);
            this.COL_WEB.Name = "COL_WEB";
            this.COL_WEB.Size = new Size(400, 20);
            this.COL_WEB.TabIndex = 3;
            this.COL_WEB.Tag = "";
            this.toolTip1.SetToolTip(this.COL_WEB, "Contacted Operator Web Page");
            // L_EMAIL
            this.L_EMAIL.AutoSize = true;
            this.L_EMAIL.Font = myLabelFont;
            this.L_EMAIL.Location = new Point(6, 53);
            this.L_EMAIL.Name = "L_EMAIL";
            this.L_EMAIL.Size = new Size(44, 13);
            this.L_EMAIL.TabIndex = 28;
            this.L_EMAIL.Tag = "";
            this.L_EMAIL.Text = "Email:";
            // COL_EMAIL
            this.COL_EMAIL.Font = myFieldFont;
            this.COL_EMAIL.Location = new Point(110, 50);
            this.COL_EMAIL.Name = "COL_EMAIL";
            this.COL_EMAIL.Size = new Size(400, 20);
            this.COL_EMAIL.TabIndex = 2;
            this.COL_EMAIL.Tag = "";
            this.toolTip1.SetToolTip(this.COL_EMAIL, "Contacted Operator Email Address");
        }
    }
}
