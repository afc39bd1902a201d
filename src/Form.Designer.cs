using System;

namespace Mini_RC
{
    partial class Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // serialPort and timer are created inside this container, so disposing it releases the
            // port and the timer together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The stick images start at (162, 171) and (341, 214), the same points timer_Tick offsets
        /// from. Change both places together, or the sticks will sit off centre at rest. The timer
        /// starts enabled with a 1 ms interval, but each tick does nothing until the port is open.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form));
            this.connect = new System.Windows.Forms.Button();
            this.comboBox_COM = new System.Windows.Forms.ComboBox();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.pictureBoxRR = new System.Windows.Forms.PictureBox();
            this.pictureBoxRL = new System.Windows.Forms.PictureBox();
            this.pictureBoxD = new System.Windows.Forms.PictureBox();
            this.pictureBoxB = new System.Windows.Forms.PictureBox();
            this.pictureBoxA = new System.Windows.Forms.PictureBox();
            this.pictureBoxC = new System.Windows.Forms.PictureBox();
            this.pictureBoxH = new System.Windows.Forms.PictureBox();
            this.pictureBoxK = new System.Windows.Forms.PictureBox();
            this.pictureBoxM = new System.Windows.Forms.PictureBox();
            this.pictureBoxJ = new System.Windows.Forms.PictureBox();
            this.pictureBoxI = new System.Windows.Forms.PictureBox();
            this.pictureBoxL = new System.Windows.Forms.PictureBox();
            this.pictureBoxN = new System.Windows.Forms.PictureBox();
            this.pictureBoxQ = new System.Windows.Forms.PictureBox();
            this.pictureBoxO = new System.Windows.Forms.PictureBox();
            this.pictureBoxP = new System.Windows.Forms.PictureBox();
            this.pictureBoxE = new System.Windows.Forms.PictureBox();
            this.pictureBoxG = new System.Windows.Forms.PictureBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.label = new System.Windows.Forms.Label();
            this.comboBoxSet = new System.Windows.Forms.ComboBox();
            this.buttonSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxG)).BeginInit();
            this.SuspendLayout();
            // 
            // connect
            // 
            this.connect.Location = new System.Drawing.Point(210, 33);
            this.connect.Name = "connect";
            this.connect.Size = new System.Drawing.Size(75, 23);
            this.connect.TabIndex = 21;
            this.connect.Text = "连接设备";
            this.connect.UseVisualStyleBackColor = true;
            this.connect.Click += new System.EventHandler(this.connect_Click);
            // 
            // comboBox_COM
            // 
            this.comboBox_COM.FormattingEnabled = true;
            this.comboBox_COM.Location = new System.Drawing.Point(63, 35);
            this.comboBox_COM.Name = "comboBox_COM";
            this.comboBox_COM.Size = new System.Drawing.Size(121, 20);
            this.comboBox_COM.TabIndex = 20;
            this.comboBox_COM.DropDown += new System.EventHandler(this.comboBox_COM_DropDown);
            // 
            // serialPort
            // 
            this.serialPort.BaudRate = 115200;
            // 
            // pictureBoxRR
            // 
            this.pictureBoxRR.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRR.Image = global::Mini_RC.Properties.Resources.RK;
            this.pictureBoxRR.Location = new System.Drawing.Point(341, 214);
            this.pictureBoxRR.Name = "pictureBoxRR";
            this.pictureBoxRR.Size = new System.Drawing.Size(45, 45);
            this.pictureBoxRR.TabIndex = 26;
            this.pictureBoxRR.TabStop = false;
            // 
            // pictureBoxRL
            // 
            this.pictureBoxRL.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRL.Image = global::Mini_RC.Properties.Resources.RK;
            this.pictureBoxRL.Location = new System.Drawing.Point(162, 171);
            this.pictureBoxRL.Name = "pictureBoxRL";
            this.pictureBoxRL.Size = new System.Drawing.Size(45, 45);
            this.pictureBoxRL.TabIndex = 27;
            this.pictureBoxRL.TabStop = false;
            // 
            // pictureBoxD
            // 
            this.pictureBoxD.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxD.Image = global::Mini_RC.Properties.Resources.Y;
            this.pictureBoxD.Location = new System.Drawing.Point(409, 112);
            this.pictureBoxD.Name = "pictureBoxD";
            this.pictureBoxD.Size = new System.Drawing.Size(83, 36);
            this.pictureBoxD.TabIndex = 30;
            this.pictureBoxD.TabStop = false;
            this.pictureBoxD.Visible = false;
            // 
            // pictureBoxB
            // 
            this.pictureBoxB.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxB.Image = global::Mini_RC.Properties.Resources.KEY_R;
            this.pictureBoxB.Location = new System.Drawing.Point(409, 68);
            this.pictureBoxB.Name = "pictureBoxB";
            this.pictureBoxB.Size = new System.Drawing.Size(60, 45);
            this.pictureBoxB.TabIndex = 28;
            this.pictureBoxB.TabStop = false;
            this.pictureBoxB.Visible = false;
            // 
            // pictureBoxA
            // 
            this.pictureBoxA.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxA.Image = global::Mini_RC.Properties.Resources.KEY_L;
            this.pictureBoxA.Location = new System.Drawing.Point(162, 68);
            this.pictureBoxA.Name = "pictureBoxA";
            this.pictureBoxA.Size = new System.Drawing.Size(60, 45);
            this.pictureBoxA.TabIndex = 29;
            this.pictureBoxA.TabStop = false;
            this.pictureBoxA.Visible = false;
            // 
            // pictureBoxC
            // 
            this.pictureBoxC.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxC.Image = global::Mini_RC.Properties.Resources.Z;
            this.pictureBoxC.Location = new System.Drawing.Point(134, 112);
            this.pictureBoxC.Name = "pictureBoxC";
            this.pictureBoxC.Size = new System.Drawing.Size(83, 36);
            this.pictureBoxC.TabIndex = 31;
            this.pictureBoxC.TabStop = false;
            this.pictureBoxC.Visible = false;
            // 
            // pictureBoxH
            // 
            this.pictureBoxH.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxH.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxH.Location = new System.Drawing.Point(429, 159);
            this.pictureBoxH.Name = "pictureBoxH";
            this.pictureBoxH.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxH.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxH.TabIndex = 34;
            this.pictureBoxH.TabStop = false;
            this.pictureBoxH.Visible = false;
            // 
            // pictureBoxK
            // 
            this.pictureBoxK.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxK.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxK.Location = new System.Drawing.Point(293, 199);
            this.pictureBoxK.Name = "pictureBoxK";
            this.pictureBoxK.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxK.TabIndex = 35;
            this.pictureBoxK.TabStop = false;
            this.pictureBoxK.Visible = false;
            // 
            // pictureBoxM
            // 
            this.pictureBoxM.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxM.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxM.Location = new System.Drawing.Point(429, 207);
            this.pictureBoxM.Name = "pictureBoxM";
            this.pictureBoxM.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxM.TabIndex = 36;
            this.pictureBoxM.TabStop = false;
            this.pictureBoxM.Visible = false;
            // 
            // pictureBoxJ
            // 
            this.pictureBoxJ.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxJ.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxJ.Location = new System.Drawing.Point(453, 183);
            this.pictureBoxJ.Name = "pictureBoxJ";
            this.pictureBoxJ.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxJ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxJ.TabIndex = 37;
            this.pictureBoxJ.TabStop = false;
            this.pictureBoxJ.Visible = false;
            // 
            // pictureBoxI
            // 
            this.pictureBoxI.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxI.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxI.Location = new System.Drawing.Point(405, 183);
            this.pictureBoxI.Name = "pictureBoxI";
            this.pictureBoxI.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxI.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxI.TabIndex = 38;
            this.pictureBoxI.TabStop = false;
            this.pictureBoxI.Visible = false;
            // 
            // pictureBoxL
            // 
            this.pictureBoxL.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxL.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxL.Location = new System.Drawing.Point(318, 199);
            this.pictureBoxL.Name = "pictureBoxL";
            this.pictureBoxL.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxL.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxL.TabIndex = 39;
            this.pictureBoxL.TabStop = false;
            this.pictureBoxL.Visible = false;
            // 
            // pictureBoxN
            // 
            this.pictureBoxN.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxN.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxN.Location = new System.Drawing.Point(255, 212);
            this.pictureBoxN.Name = "pictureBoxN";
            this.pictureBoxN.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxN.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxN.TabIndex = 40;
            this.pictureBoxN.TabStop = false;
            this.pictureBoxN.Visible = false;
            // 
            // pictureBoxQ
            // 
            this.pictureBoxQ.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxQ.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxQ.Location = new System.Drawing.Point(255, 250);
            this.pictureBoxQ.Name = "pictureBoxQ";
            this.pictureBoxQ.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxQ.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxQ.TabIndex = 41;
            this.pictureBoxQ.TabStop = false;
            this.pictureBoxQ.Visible = false;
            // 
            // pictureBoxO
            // 
            this.pictureBoxO.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxO.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxO.Location = new System.Drawing.Point(235, 231);
            this.pictureBoxO.Name = "pictureBoxO";
            this.pictureBoxO.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxO.TabIndex = 42;
            this.pictureBoxO.TabStop = false;
            this.pictureBoxO.Visible = false;
            // 
            // pictureBoxP
            // 
            this.pictureBoxP.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxP.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxP.Location = new System.Drawing.Point(273, 231);
            this.pictureBoxP.Name = "pictureBoxP";
            this.pictureBoxP.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxP.TabIndex = 43;
            this.pictureBoxP.TabStop = false;
            this.pictureBoxP.Visible = false;
            // 
            // pictureBoxE
            // 
            this.pictureBoxE.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxE.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxE.Location = new System.Drawing.Point(273, 165);
            this.pictureBoxE.Name = "pictureBoxE";
            this.pictureBoxE.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxE.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxE.TabIndex = 44;
            this.pictureBoxE.TabStop = false;
            this.pictureBoxE.Visible = false;
            // 
            // pictureBoxG
            // 
            this.pictureBoxG.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxG.Image = global::Mini_RC.Properties.Resources.x;
            this.pictureBoxG.Location = new System.Drawing.Point(339, 165);
            this.pictureBoxG.Name = "pictureBoxG";
            this.pictureBoxG.Size = new System.Drawing.Size(10, 10);
            this.pictureBoxG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxG.TabIndex = 45;
            this.pictureBoxG.TabStop = false;
            this.pictureBoxG.Visible = false;
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // label
            // 
            this.label.AutoSize = true;
            this.label.Location = new System.Drawing.Point(308, 9);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(41, 12);
            this.label.TabIndex = 46;
            this.label.Text = "未连接";
            // 
            // comboBoxSet
            // 
            this.comboBoxSet.FormattingEnabled = true;
            this.comboBoxSet.Items.AddRange(new object[] {
            "IC Blocks",
            "IC RobotMega",
            "Scratch",
            "Transportation"});
            this.comboBoxSet.Location = new System.Drawing.Point(370, 35);
            this.comboBoxSet.Name = "comboBoxSet";
            this.comboBoxSet.Size = new System.Drawing.Size(121, 20);
            this.comboBoxSet.TabIndex = 47;
            // 
            // buttonSet
            // 
            this.buttonSet.Location = new System.Drawing.Point(515, 32);
            this.buttonSet.Name = "buttonSet";
            this.buttonSet.Size = new System.Drawing.Size(75, 23);
            this.buttonSet.TabIndex = 48;
            this.buttonSet.Text = "设置类型";
            this.buttonSet.UseVisualStyleBackColor = true;
            this.buttonSet.Click += new System.EventHandler(this.buttonSet_Click);
            // 
            // Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(639, 389);
            this.Controls.Add(this.buttonSet);
            this.Controls.Add(this.comboBoxSet);
            this.Controls.Add(this.label);
            this.Controls.Add(this.pictureBoxG);
            this.Controls.Add(this.pictureBoxE);
            this.Controls.Add(this.pictureBoxP);
            this.Controls.Add(this.pictureBoxO);
            this.Controls.Add(this.pictureBoxQ);
            this.Controls.Add(this.pictureBoxN);
            this.Controls.Add(this.pictureBoxL);
            this.Controls.Add(this.pictureBoxI);
            this.Controls.Add(this.pictureBoxJ);
            this.Controls.Add(this.pictureBoxM);
            this.Controls.Add(this.pictureBoxK);
            this.Controls.Add(this.pictureBoxH);
            this.Controls.Add(this.pictureBoxA);
            this.Controls.Add(this.pictureBoxC);
            this.Controls.Add(this.pictureBoxD);
            this.Controls.Add(this.pictureBoxB);
            this.Controls.Add(this.pictureBoxRL);
            this.Controls.Add(this.pictureBoxRR);
            this.Controls.Add(this.connect);
            this.Controls.Add(this.comboBox_COM);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(655, 428);
            this.MinimumSize = new System.Drawing.Size(655, 428);
            this.Name = "Form";
            this.Text = "Mini RC调试器1.1";
            this.Load += new System.EventHandler(this.Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxJ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxG)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        System.Windows.Forms.Button connect;
        System.Windows.Forms.ComboBox comboBox_COM;

        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.PictureBox pictureBoxRR;
        private System.Windows.Forms.PictureBox pictureBoxRL;
        private System.Windows.Forms.PictureBox pictureBoxD;
        private System.Windows.Forms.PictureBox pictureBoxB;
        private System.Windows.Forms.PictureBox pictureBoxA;
        private System.Windows.Forms.PictureBox pictureBoxC;
        private System.Windows.Forms.PictureBox pictureBoxH;
        private System.Windows.Forms.PictureBox pictureBoxK;
        private System.Windows.Forms.PictureBox pictureBoxM;
        private System.Windows.Forms.PictureBox pictureBoxJ;
        private System.Windows.Forms.PictureBox pictureBoxI;
        private System.Windows.Forms.PictureBox pictureBoxL;
        private System.Windows.Forms.PictureBox pictureBoxN;
        private System.Windows.Forms.PictureBox pictureBoxQ;
        private System.Windows.Forms.PictureBox pictureBoxO;
        private System.Windows.Forms.PictureBox pictureBoxP;
        private System.Windows.Forms.PictureBox pictureBoxE;
        private System.Windows.Forms.PictureBox pictureBoxG;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Label label;
        private System.Windows.Forms.ComboBox comboBoxSet;
        private System.Windows.Forms.Button buttonSet;
    }
}
