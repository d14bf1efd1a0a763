namespace Comm
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.CommSetGroupBox = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.Btn_Refresh = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CommState = new System.Windows.Forms.Label();
            this.CloseComm = new System.Windows.Forms.Button();
            this.OpenComm = new System.Windows.Forms.Button();
            this.CommBaud = new System.Windows.Forms.Label();
            this.CommBaudBox = new System.Windows.Forms.ComboBox();
            this.CommName = new System.Windows.Forms.Label();
            this.CommNameBox = new System.Windows.Forms.ComboBox();
            this.CommOprGroupBox = new System.Windows.Forms.GroupBox();
            this.ReceiveText = new System.Windows.Forms.RichTextBox();
            this.ClrReceiveBox = new System.Windows.Forms.Button();
            this.SaveReceivedButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_RcTimeout = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox_ErrState = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_ErrQuery = new System.Windows.Forms.Button();
            this.button_DcSet = new System.Windows.Forms.Button();
            this.button_FlashStateQuery = new System.Windows.Forms.Button();
            this.button_RamStateQuery = new System.Windows.Forms.Button();
            this.button_TimeAdj = new System.Windows.Forms.Button();
            this.button_StateQuery = new System.Windows.Forms.Button();
            this.button_LastQuery = new System.Windows.Forms.Button();
            this.button_Reset = new System.Windows.Forms.Button();
            this.button_FlashQuery = new System.Windows.Forms.Button();
            this.button_RamQuery = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.checkBox_SetAnswer = new System.Windows.Forms.CheckBox();
            this.ComBox_DcID = new System.Windows.Forms.ComboBox();
            this.ComBox_DeviceID = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_DisTimeNow = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_DisTotalNum = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox_disDcID = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox_DisRamNum = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.textBox_DisFlashNum = new System.Windows.Forms.TextBox();
            this.textBox_DisRcNum = new System.Windows.Forms.TextBox();
            this.Ticktimer = new System.Windows.Forms.Timer(this.components);
            this.Clocktimer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.AutoSendTimer1 = new System.Windows.Forms.Timer(this.components);
            this.textBox_FirmwareVersion = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox_RC1 = new System.Windows.Forms.CheckBox();
            this.checkBox_RC2 = new System.Windows.Forms.CheckBox();
            this.checkBox_RC3 = new System.Windows.Forms.CheckBox();
            this.checkBox_RC4 = new System.Windows.Forms.CheckBox();
            this.checkBox_RC5 = new System.Windows.Forms.CheckBox();
            this.checkBox_RC6 = new System.Windows.Forms.CheckBox();
            this.checkBox_RC7 = new System.Windows.Forms.CheckBox();
            this.checkBox_RC8 = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.LBL_Step1 = new System.Windows.Forms.Label();
            this.LBL_2minute = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.AutoSendTimer = new System.Windows.Forms.Timer(this.components);
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox_SN = new System.Windows.Forms.TextBox();
            this.button_SNSendStart = new System.Windows.Forms.Button();
            this.button_SNSendStop = new System.Windows.Forms.Button();
            this.button_SNQuery = new System.Windows.Forms.Button();
            this.button_SNSet = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtlen = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.CommSetGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.CommOprGroupBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // CommSetGroupBox
            // 
            this.CommSetGroupBox.Controls.Add(this.label8);
            this.CommSetGroupBox.Controls.Add(this.Btn_Refresh);
            this.CommSetGroupBox.Controls.Add(this.groupBox1);
            this.CommSetGroupBox.Controls.Add(this.CloseComm);
            this.CommSetGroupBox.Controls.Add(this.OpenComm);
            this.CommSetGroupBox.Controls.Add(this.CommBaud);
            this.CommSetGroupBox.Controls.Add(this.CommBaudBox);
            this.CommSetGroupBox.Controls.Add(this.CommName);
            this.CommSetGroupBox.Controls.Add(this.CommNameBox);
            this.CommSetGroupBox.Location = new System.Drawing.Point(11, 28);
            this.CommSetGroupBox.Name = "CommSetGroupBox";
            this.CommSetGroupBox.Size = new System.Drawing.Size(380, 91);
            this.CommSetGroupBox.TabIndex = 0;
            this.CommSetGroupBox.TabStop = false;
            this.CommSetGroupBox.Text = "串口设置";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(287, 67);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(26, 16);
            this.label8.TabIndex = 12;
            this.label8.Text = "10";
            // 
            // Btn_Refresh
            // 
            this.Btn_Refresh.Location = new System.Drawing.Point(64, 50);
            this.Btn_Refresh.Name = "Btn_Refresh";
            this.Btn_Refresh.Size = new System.Drawing.Size(65, 22);
            this.Btn_Refresh.TabIndex = 11;
            this.Btn_Refresh.Text = "刷新串口";
            this.Btn_Refresh.UseVisualStyleBackColor = true;
            this.Btn_Refresh.Click += new System.EventHandler(this.Btn_Refresh_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CommState);
            this.groupBox1.Location = new System.Drawing.Point(280, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(79, 42);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "串口状态";
            // 
            // CommState
            // 
            this.CommState.AutoSize = true;
            this.CommState.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CommState.Location = new System.Drawing.Point(17, 17);
            this.CommState.Name = "CommState";
            this.CommState.Size = new System.Drawing.Size(42, 16);
            this.CommState.TabIndex = 9;
            this.CommState.Text = "打开";
            // 
            // CloseComm
            // 
            this.CloseComm.Location = new System.Drawing.Point(185, 46);
            this.CloseComm.Name = "CloseComm";
            this.CloseComm.Size = new System.Drawing.Size(68, 21);
            this.CloseComm.TabIndex = 7;
            this.CloseComm.Text = "关闭串口\r\n";
            this.CloseComm.UseVisualStyleBackColor = true;
            this.CloseComm.Click += new System.EventHandler(this.CloseComm_Click);
            // 
            // OpenComm
            // 
            this.OpenComm.Location = new System.Drawing.Point(185, 14);
            this.OpenComm.Name = "OpenComm";
            this.OpenComm.Size = new System.Drawing.Size(68, 21);
            this.OpenComm.TabIndex = 5;
            this.OpenComm.Text = "打开串口\r\n";
            this.OpenComm.UseVisualStyleBackColor = true;
            this.OpenComm.Click += new System.EventHandler(this.OpenComm_Click);
            // 
            // CommBaud
            // 
            this.CommBaud.AutoSize = true;
            this.CommBaud.Location = new System.Drawing.Point(32, 51);
            this.CommBaud.Name = "CommBaud";
            this.CommBaud.Size = new System.Drawing.Size(41, 12);
            this.CommBaud.TabIndex = 4;
            this.CommBaud.Text = "波特率";
            this.CommBaud.Visible = false;
            // 
            // CommBaudBox
            // 
            this.CommBaudBox.FormattingEnabled = true;
            this.CommBaudBox.Items.AddRange(new object[] {
            "1200",
            "2400",
            "4800",
            "9600",
            "19200",
            "38400",
            "115200"});
            this.CommBaudBox.Location = new System.Drawing.Point(79, 47);
            this.CommBaudBox.Name = "CommBaudBox";
            this.CommBaudBox.Size = new System.Drawing.Size(70, 20);
            this.CommBaudBox.TabIndex = 3;
            this.CommBaudBox.Visible = false;
            // 
            // CommName
            // 
            this.CommName.AutoSize = true;
            this.CommName.Location = new System.Drawing.Point(32, 23);
            this.CommName.Name = "CommName";
            this.CommName.Size = new System.Drawing.Size(41, 12);
            this.CommName.TabIndex = 2;
            this.CommName.Text = "串口号";
            // 
            // CommNameBox
            // 
            this.CommNameBox.FormattingEnabled = true;
            this.CommNameBox.Location = new System.Drawing.Point(79, 20);
            this.CommNameBox.Name = "CommNameBox";
            this.CommNameBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.CommNameBox.Size = new System.Drawing.Size(70, 20);
            this.CommNameBox.TabIndex = 2;
            this.CommNameBox.Tag = "";
            this.CommNameBox.SelectedIndexChanged += new System.EventHandler(this.CommNameBox_SelectedIndexChanged);
            // 
            // CommOprGroupBox
            // 
            this.CommOprGroupBox.Controls.Add(this.ReceiveText);
            this.CommOprGroupBox.Controls.Add(this.ClrReceiveBox);
            this.CommOprGroupBox.Controls.Add(this.SaveReceivedButton);
            this.CommOprGroupBox.Location = new System.Drawing.Point(433, 266);
            this.CommOprGroupBox.Name = "CommOprGroupBox";
            this.CommOprGroupBox.Size = new System.Drawing.Size(616, 408);
            this.CommOprGroupBox.TabIndex = 1;
            this.CommOprGroupBox.TabStop = false;
            this.CommOprGroupBox.Text = "数据接收区域:";
            this.CommOprGroupBox.Enter += new System.EventHandler(this.CommOprGroupBox_Enter);
            // 
            // ReceiveText
            // 
            this.ReceiveText.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ReceiveText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ReceiveText.Location = new System.Drawing.Point(73, 20);
            this.ReceiveText.Name = "ReceiveText";
            this.ReceiveText.ReadOnly = true;
            this.ReceiveText.Size = new System.Drawing.Size(527, 378);
            this.ReceiveText.TabIndex = 7;
            this.ReceiveText.Text = "";
            this.ReceiveText.TextChanged += new System.EventHandler(this.ReceiveText_TextChanged);
            // 
            // ClrReceiveBox
            // 
            this.ClrReceiveBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ClrReceiveBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.ClrReceiveBox.Location = new System.Drawing.Point(13, 33);
            this.ClrReceiveBox.Name = "ClrReceiveBox";
            this.ClrReceiveBox.Size = new System.Drawing.Size(54, 30);
            this.ClrReceiveBox.TabIndex = 9;
            this.ClrReceiveBox.Text = "清空";
            this.ClrReceiveBox.UseVisualStyleBackColor = true;
            this.ClrReceiveBox.Click += new System.EventHandler(this.ClrReceiveBox_Click);
            // 
            // SaveReceivedButton
            // 
            this.SaveReceivedButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SaveReceivedButton.Location = new System.Drawing.Point(15, 72);
            this.SaveReceivedButton.Name = "SaveReceivedButton";
            this.SaveReceivedButton.Size = new System.Drawing.Size(52, 30);
            this.SaveReceivedButton.TabIndex = 14;
            this.SaveReceivedButton.Text = "保存";
            this.SaveReceivedButton.UseVisualStyleBackColor = true;
            this.SaveReceivedButton.Click += new System.EventHandler(this.SaveReceivedButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(420, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "RcTimeout";
            // 
            // textBox_RcTimeout
            // 
            this.textBox_RcTimeout.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_RcTimeout.Location = new System.Drawing.Point(421, 39);
            this.textBox_RcTimeout.Name = "textBox_RcTimeout";
            this.textBox_RcTimeout.ReadOnly = true;
            this.textBox_RcTimeout.Size = new System.Drawing.Size(53, 21);
            this.textBox_RcTimeout.TabIndex = 20;
            this.textBox_RcTimeout.Text = "0x00";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(350, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 19;
            this.label4.Text = "ErrState";
            // 
            // textBox_ErrState
            // 
            this.textBox_ErrState.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_ErrState.Location = new System.Drawing.Point(351, 39);
            this.textBox_ErrState.Name = "textBox_ErrState";
            this.textBox_ErrState.ReadOnly = true;
            this.textBox_ErrState.Size = new System.Drawing.Size(53, 21);
            this.textBox_ErrState.TabIndex = 18;
            this.textBox_ErrState.Text = "NoErr";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_ErrQuery);
            this.groupBox2.Controls.Add(this.button_DcSet);
            this.groupBox2.Controls.Add(this.button_FlashStateQuery);
            this.groupBox2.Controls.Add(this.button_RamStateQuery);
            this.groupBox2.Controls.Add(this.button_TimeAdj);
            this.groupBox2.Controls.Add(this.button_StateQuery);
            this.groupBox2.Controls.Add(this.button_LastQuery);
            this.groupBox2.Controls.Add(this.button_Reset);
            this.groupBox2.Controls.Add(this.button_FlashQuery);
            this.groupBox2.Controls.Add(this.button_RamQuery);
            this.groupBox2.Location = new System.Drawing.Point(758, 28);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 232);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "指令发送";
            // 
            // button_ErrQuery
            // 
            this.button_ErrQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_ErrQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_ErrQuery.Location = new System.Drawing.Point(16, 187);
            this.button_ErrQuery.Name = "button_ErrQuery";
            this.button_ErrQuery.Size = new System.Drawing.Size(90, 30);
            this.button_ErrQuery.TabIndex = 15;
            this.button_ErrQuery.Text = "出错查询";
            this.button_ErrQuery.UseVisualStyleBackColor = true;
            this.button_ErrQuery.Click += new System.EventHandler(this.button_ErrQuery_Click);
            // 
            // button_DcSet
            // 
            this.button_DcSet.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_DcSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_DcSet.Location = new System.Drawing.Point(126, 187);
            this.button_DcSet.Name = "button_DcSet";
            this.button_DcSet.Size = new System.Drawing.Size(90, 30);
            this.button_DcSet.TabIndex = 14;
            this.button_DcSet.Text = "DC设置";
            this.button_DcSet.UseVisualStyleBackColor = true;
            this.button_DcSet.Click += new System.EventHandler(this.button_DcSet_Click);
            // 
            // button_FlashStateQuery
            // 
            this.button_FlashStateQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_FlashStateQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_FlashStateQuery.Location = new System.Drawing.Point(126, 146);
            this.button_FlashStateQuery.Name = "button_FlashStateQuery";
            this.button_FlashStateQuery.Size = new System.Drawing.Size(90, 30);
            this.button_FlashStateQuery.TabIndex = 13;
            this.button_FlashStateQuery.Text = "Flash状态";
            this.button_FlashStateQuery.UseVisualStyleBackColor = true;
            this.button_FlashStateQuery.Click += new System.EventHandler(this.button_FlashStateQuery_Click);
            // 
            // button_RamStateQuery
            // 
            this.button_RamStateQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_RamStateQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_RamStateQuery.Location = new System.Drawing.Point(16, 146);
            this.button_RamStateQuery.Name = "button_RamStateQuery";
            this.button_RamStateQuery.Size = new System.Drawing.Size(90, 30);
            this.button_RamStateQuery.TabIndex = 12;
            this.button_RamStateQuery.Text = "RAM状态";
            this.button_RamStateQuery.UseVisualStyleBackColor = true;
            this.button_RamStateQuery.Click += new System.EventHandler(this.button_RamStateQuery_Click);
            // 
            // button_TimeAdj
            // 
            this.button_TimeAdj.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_TimeAdj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_TimeAdj.Location = new System.Drawing.Point(126, 64);
            this.button_TimeAdj.Name = "button_TimeAdj";
            this.button_TimeAdj.Size = new System.Drawing.Size(90, 30);
            this.button_TimeAdj.TabIndex = 11;
            this.button_TimeAdj.Text = "时间调整";
            this.button_TimeAdj.UseVisualStyleBackColor = true;
            this.button_TimeAdj.Click += new System.EventHandler(this.button_TimeAdj_Click);
            // 
            // button_StateQuery
            // 
            this.button_StateQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_StateQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_StateQuery.Location = new System.Drawing.Point(126, 105);
            this.button_StateQuery.Name = "button_StateQuery";
            this.button_StateQuery.Size = new System.Drawing.Size(90, 30);
            this.button_StateQuery.TabIndex = 4;
            this.button_StateQuery.Text = "状态查询";
            this.button_StateQuery.UseVisualStyleBackColor = true;
            this.button_StateQuery.Click += new System.EventHandler(this.button_StateQuery_Click);
            // 
            // button_LastQuery
            // 
            this.button_LastQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_LastQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_LastQuery.Location = new System.Drawing.Point(16, 64);
            this.button_LastQuery.Name = "button_LastQuery";
            this.button_LastQuery.Size = new System.Drawing.Size(90, 30);
            this.button_LastQuery.TabIndex = 3;
            this.button_LastQuery.Text = "Last查询";
            this.button_LastQuery.UseVisualStyleBackColor = true;
            this.button_LastQuery.Click += new System.EventHandler(this.button_LastQuery_Click);
            // 
            // button_Reset
            // 
            this.button_Reset.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_Reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_Reset.Location = new System.Drawing.Point(16, 105);
            this.button_Reset.Name = "button_Reset";
            this.button_Reset.Size = new System.Drawing.Size(90, 30);
            this.button_Reset.TabIndex = 2;
            this.button_Reset.Text = "系统复位";
            this.button_Reset.UseVisualStyleBackColor = true;
            this.button_Reset.Click += new System.EventHandler(this.button_Reset_Click);
            // 
            // button_FlashQuery
            // 
            this.button_FlashQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_FlashQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_FlashQuery.Location = new System.Drawing.Point(126, 23);
            this.button_FlashQuery.Name = "button_FlashQuery";
            this.button_FlashQuery.Size = new System.Drawing.Size(90, 30);
            this.button_FlashQuery.TabIndex = 1;
            this.button_FlashQuery.Text = "Flash查询";
            this.button_FlashQuery.UseVisualStyleBackColor = true;
            this.button_FlashQuery.Click += new System.EventHandler(this.button_FlashQuery_Click);
            // 
            // button_RamQuery
            // 
            this.button_RamQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_RamQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_RamQuery.Location = new System.Drawing.Point(16, 23);
            this.button_RamQuery.Name = "button_RamQuery";
            this.button_RamQuery.Size = new System.Drawing.Size(90, 30);
            this.button_RamQuery.TabIndex = 0;
            this.button_RamQuery.Text = "RAM查询";
            this.button_RamQuery.UseVisualStyleBackColor = true;
            this.button_RamQuery.Click += new System.EventHandler(this.button_RamQuery_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.checkBox_SetAnswer);
            this.groupBox3.Controls.Add(this.ComBox_DcID);
            this.groupBox3.Controls.Add(this.ComBox_DeviceID);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.textBox_DisTimeNow);
            this.groupBox3.Location = new System.Drawing.Point(415, 28);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(327, 91);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "系统设置";
            // 
            // checkBox_SetAnswer
            // 
            this.checkBox_SetAnswer.AutoSize = true;
            this.checkBox_SetAnswer.Location = new System.Drawing.Point(202, 58);
            this.checkBox_SetAnswer.Name = "checkBox_SetAnswer";
            this.checkBox_SetAnswer.Size = new System.Drawing.Size(72, 16);
            this.checkBox_SetAnswer.TabIndex = 11;
            this.checkBox_SetAnswer.Text = "启动响应";
            this.checkBox_SetAnswer.UseVisualStyleBackColor = true;
            // 
            // ComBox_DcID
            // 
            this.ComBox_DcID.FormattingEnabled = true;
            this.ComBox_DcID.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.ComBox_DcID.Location = new System.Drawing.Point(241, 27);
            this.ComBox_DcID.Name = "ComBox_DcID";
            this.ComBox_DcID.Size = new System.Drawing.Size(65, 20);
            this.ComBox_DcID.TabIndex = 10;
            // 
            // ComBox_DeviceID
            // 
            this.ComBox_DeviceID.FormattingEnabled = true;
            this.ComBox_DeviceID.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15"});
            this.ComBox_DeviceID.Location = new System.Drawing.Point(107, 27);
            this.ComBox_DeviceID.Name = "ComBox_DeviceID";
            this.ComBox_DeviceID.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.ComBox_DeviceID.Size = new System.Drawing.Size(65, 20);
            this.ComBox_DeviceID.TabIndex = 7;
            this.ComBox_DeviceID.Tag = "";
            this.ComBox_DeviceID.SelectedIndexChanged += new System.EventHandler(this.MasterTypeBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(200, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "DC_ID";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "FrequencyID";
            // 
            // textBox_DisTimeNow
            // 
            this.textBox_DisTimeNow.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_DisTimeNow.Location = new System.Drawing.Point(16, 56);
            this.textBox_DisTimeNow.Name = "textBox_DisTimeNow";
            this.textBox_DisTimeNow.ReadOnly = true;
            this.textBox_DisTimeNow.Size = new System.Drawing.Size(156, 21);
            this.textBox_DisTimeNow.TabIndex = 11;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.textBox_RcTimeout);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.textBox_DisTotalNum);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.textBox_ErrState);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.textBox_disDcID);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.textBox_DisRamNum);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.dateTimePicker1);
            this.groupBox4.Controls.Add(this.textBox_DisFlashNum);
            this.groupBox4.Controls.Add(this.textBox_DisRcNum);
            this.groupBox4.Location = new System.Drawing.Point(11, 131);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(731, 69);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "状态显示";
            this.groupBox4.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(268, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 14;
            this.label1.Text = "接收总数据";
            // 
            // textBox_DisTotalNum
            // 
            this.textBox_DisTotalNum.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_DisTotalNum.Location = new System.Drawing.Point(271, 39);
            this.textBox_DisTotalNum.Name = "textBox_DisTotalNum";
            this.textBox_DisTotalNum.ReadOnly = true;
            this.textBox_DisTotalNum.Size = new System.Drawing.Size(63, 21);
            this.textBox_DisTotalNum.TabIndex = 13;
            this.textBox_DisTotalNum.Text = "0";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 24);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 12);
            this.label17.TabIndex = 10;
            this.label17.Text = "DC_ID";
            // 
            // textBox_disDcID
            // 
            this.textBox_disDcID.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_disDcID.Location = new System.Drawing.Point(20, 39);
            this.textBox_disDcID.Name = "textBox_disDcID";
            this.textBox_disDcID.Size = new System.Drawing.Size(43, 21);
            this.textBox_disDcID.TabIndex = 9;
            this.textBox_disDcID.Text = "1";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(572, 24);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(53, 12);
            this.label15.TabIndex = 10;
            this.label15.Text = "本机时间";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(198, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 7;
            this.label14.Text = "Flash数据";
            // 
            // textBox_DisRamNum
            // 
            this.textBox_DisRamNum.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_DisRamNum.Location = new System.Drawing.Point(133, 39);
            this.textBox_DisRamNum.Name = "textBox_DisRamNum";
            this.textBox_DisRamNum.ReadOnly = true;
            this.textBox_DisRamNum.Size = new System.Drawing.Size(45, 21);
            this.textBox_DisRamNum.TabIndex = 3;
            this.textBox_DisRamNum.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(131, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(47, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "RAM数据";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(76, 24);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "RC_Num";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(492, 39);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(211, 21);
            this.dateTimePicker1.TabIndex = 5;
            // 
            // textBox_DisFlashNum
            // 
            this.textBox_DisFlashNum.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_DisFlashNum.Location = new System.Drawing.Point(194, 39);
            this.textBox_DisFlashNum.Name = "textBox_DisFlashNum";
            this.textBox_DisFlashNum.ReadOnly = true;
            this.textBox_DisFlashNum.Size = new System.Drawing.Size(63, 21);
            this.textBox_DisFlashNum.TabIndex = 4;
            this.textBox_DisFlashNum.Text = "0";
            // 
            // textBox_DisRcNum
            // 
            this.textBox_DisRcNum.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_DisRcNum.Location = new System.Drawing.Point(77, 39);
            this.textBox_DisRcNum.Name = "textBox_DisRcNum";
            this.textBox_DisRcNum.Size = new System.Drawing.Size(40, 21);
            this.textBox_DisRcNum.TabIndex = 2;
            this.textBox_DisRcNum.Text = "1";
            // 
            // Ticktimer
            // 
            this.Ticktimer.Tick += new System.EventHandler(this.Ticktimer_Tick);
            // 
            // Clocktimer
            // 
            this.Clocktimer.Interval = 1000;
            this.Clocktimer.Tick += new System.EventHandler(this.Clocktimer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1071, 25);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(96, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(120, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.CreatePrompt = true;
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.FileName = "ReceiveLog";
            this.saveFileDialog1.Filter = "Text文件(*.txt)|*.txt|日志文件(*.log)|*.log|所有文件(*.*)|*.*";
            this.saveFileDialog1.ShowHelp = true;
            this.saveFileDialog1.Title = "保存接收数据";
            // 
            // AutoSendTimer1
            // 
            this.AutoSendTimer1.Interval = 1000;
            this.AutoSendTimer1.Tick += new System.EventHandler(this.AutoSendTimer_Tick);
            // 
            // textBox_FirmwareVersion
            // 
            this.textBox_FirmwareVersion.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_FirmwareVersion.Location = new System.Drawing.Point(351, 206);
            this.textBox_FirmwareVersion.Name = "textBox_FirmwareVersion";
            this.textBox_FirmwareVersion.ReadOnly = true;
            this.textBox_FirmwareVersion.Size = new System.Drawing.Size(63, 21);
            this.textBox_FirmwareVersion.TabIndex = 18;
            this.textBox_FirmwareVersion.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(297, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 19;
            this.label6.Text = "版本号";
            // 
            // checkBox_RC1
            // 
            this.checkBox_RC1.AutoSize = true;
            this.checkBox_RC1.Location = new System.Drawing.Point(1007, 41);
            this.checkBox_RC1.Name = "checkBox_RC1";
            this.checkBox_RC1.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC1.TabIndex = 20;
            this.checkBox_RC1.Text = "RC1";
            this.checkBox_RC1.UseVisualStyleBackColor = true;
            this.checkBox_RC1.CheckedChanged += new System.EventHandler(this.checkBox_RC1_CheckedChanged);
            // 
            // checkBox_RC2
            // 
            this.checkBox_RC2.AutoSize = true;
            this.checkBox_RC2.Location = new System.Drawing.Point(1007, 67);
            this.checkBox_RC2.Name = "checkBox_RC2";
            this.checkBox_RC2.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC2.TabIndex = 21;
            this.checkBox_RC2.Text = "RC2";
            this.checkBox_RC2.UseVisualStyleBackColor = true;
            // 
            // checkBox_RC3
            // 
            this.checkBox_RC3.AutoSize = true;
            this.checkBox_RC3.Location = new System.Drawing.Point(1007, 93);
            this.checkBox_RC3.Name = "checkBox_RC3";
            this.checkBox_RC3.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC3.TabIndex = 22;
            this.checkBox_RC3.Text = "RC3";
            this.checkBox_RC3.UseVisualStyleBackColor = true;
            // 
            // checkBox_RC4
            // 
            this.checkBox_RC4.AutoSize = true;
            this.checkBox_RC4.Location = new System.Drawing.Point(1007, 119);
            this.checkBox_RC4.Name = "checkBox_RC4";
            this.checkBox_RC4.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC4.TabIndex = 23;
            this.checkBox_RC4.Text = "RC4";
            this.checkBox_RC4.UseVisualStyleBackColor = true;
            // 
            // checkBox_RC5
            // 
            this.checkBox_RC5.AutoSize = true;
            this.checkBox_RC5.Location = new System.Drawing.Point(1007, 145);
            this.checkBox_RC5.Name = "checkBox_RC5";
            this.checkBox_RC5.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC5.TabIndex = 24;
            this.checkBox_RC5.Text = "RC5";
            this.checkBox_RC5.UseVisualStyleBackColor = true;
            // 
            // checkBox_RC6
            // 
            this.checkBox_RC6.AutoSize = true;
            this.checkBox_RC6.Location = new System.Drawing.Point(1007, 171);
            this.checkBox_RC6.Name = "checkBox_RC6";
            this.checkBox_RC6.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC6.TabIndex = 25;
            this.checkBox_RC6.Text = "RC6";
            this.checkBox_RC6.UseVisualStyleBackColor = true;
            // 
            // checkBox_RC7
            // 
            this.checkBox_RC7.AutoSize = true;
            this.checkBox_RC7.Location = new System.Drawing.Point(1007, 197);
            this.checkBox_RC7.Name = "checkBox_RC7";
            this.checkBox_RC7.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC7.TabIndex = 26;
            this.checkBox_RC7.Text = "RC7";
            this.checkBox_RC7.UseVisualStyleBackColor = true;
            // 
            // checkBox_RC8
            // 
            this.checkBox_RC8.AutoSize = true;
            this.checkBox_RC8.Location = new System.Drawing.Point(1007, 223);
            this.checkBox_RC8.Name = "checkBox_RC8";
            this.checkBox_RC8.Size = new System.Drawing.Size(42, 16);
            this.checkBox_RC8.TabIndex = 27;
            this.checkBox_RC8.Text = "RC8";
            this.checkBox_RC8.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox1);
            this.groupBox5.Controls.Add(this.button5);
            this.groupBox5.Controls.Add(this.button6);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.button4);
            this.groupBox5.Controls.Add(this.button3);
            this.groupBox5.Controls.Add(this.button2);
            this.groupBox5.Controls.Add(this.LBL_Step1);
            this.groupBox5.Controls.Add(this.LBL_2minute);
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Location = new System.Drawing.Point(23, 227);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(392, 328);
            this.groupBox5.TabIndex = 28;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "测试流程";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(251, 271);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(84, 16);
            this.checkBox1.TabIndex = 35;
            this.checkBox1.Text = "RX持续测试";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(251, 166);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(96, 44);
            this.button5.TabIndex = 10;
            this.button5.Text = "批量离线个数";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(251, 216);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(96, 44);
            this.button6.TabIndex = 9;
            this.button6.Text = "批量状态查询";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(119, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "时间到后断电";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(69, 266);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(176, 44);
            this.button4.TabIndex = 7;
            this.button4.Text = "批量初始化";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(69, 166);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(176, 44);
            this.button3.TabIndex = 6;
            this.button3.Text = "第二步：批量Flash查询";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(69, 216);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(176, 44);
            this.button2.TabIndex = 3;
            this.button2.Text = "第三步：批量Ram查询";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // LBL_Step1
            // 
            this.LBL_Step1.AutoSize = true;
            this.LBL_Step1.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBL_Step1.Location = new System.Drawing.Point(65, 31);
            this.LBL_Step1.Name = "LBL_Step1";
            this.LBL_Step1.Size = new System.Drawing.Size(214, 24);
            this.LBL_Step1.TabIndex = 2;
            this.LBL_Step1.Text = "点击第一步开始...";
            this.LBL_Step1.Click += new System.EventHandler(this.LBL_Step1_Click);
            // 
            // LBL_2minute
            // 
            this.LBL_2minute.AutoSize = true;
            this.LBL_2minute.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LBL_2minute.Location = new System.Drawing.Point(264, 101);
            this.LBL_2minute.Name = "LBL_2minute";
            this.LBL_2minute.Size = new System.Drawing.Size(43, 21);
            this.LBL_2minute.TabIndex = 1;
            this.LBL_2minute.Text = "120";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(66, 93);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(176, 44);
            this.button1.TabIndex = 0;
            this.button1.Text = "第一步：批量校准时间";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // AutoSendTimer
            // 
            this.AutoSendTimer.Interval = 1000;
            this.AutoSendTimer.Tick += new System.EventHandler(this.AutoSendTimer_Tick_1);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.label7);
            this.groupBox6.Controls.Add(this.textBox_SN);
            this.groupBox6.Controls.Add(this.button_SNSendStart);
            this.groupBox6.Controls.Add(this.button_SNSendStop);
            this.groupBox6.Controls.Add(this.button_SNQuery);
            this.groupBox6.Controls.Add(this.button_SNSet);
            this.groupBox6.Location = new System.Drawing.Point(23, 561);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(392, 93);
            this.groupBox6.TabIndex = 32;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "对码操作：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(14, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 16);
            this.label7.TabIndex = 33;
            this.label7.Text = "SN对码:";
            // 
            // textBox_SN
            // 
            this.textBox_SN.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBox_SN.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox_SN.Location = new System.Drawing.Point(89, 22);
            this.textBox_SN.MaxLength = 10;
            this.textBox_SN.Name = "textBox_SN";
            this.textBox_SN.Size = new System.Drawing.Size(127, 26);
            this.textBox_SN.TabIndex = 32;
            this.textBox_SN.Text = "8888888888";
            this.textBox_SN.TextChanged += new System.EventHandler(this.textBox_SN_TextChanged);
            this.textBox_SN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_SN_KeyPress);
            // 
            // button_SNSendStart
            // 
            this.button_SNSendStart.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SNSendStart.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SNSendStart.Location = new System.Drawing.Point(202, 59);
            this.button_SNSendStart.Name = "button_SNSendStart";
            this.button_SNSendStart.Size = new System.Drawing.Size(90, 30);
            this.button_SNSendStart.TabIndex = 27;
            this.button_SNSendStart.Text = "对码启动";
            this.button_SNSendStart.UseVisualStyleBackColor = true;
            this.button_SNSendStart.Click += new System.EventHandler(this.button_SNSendStart_Click_1);
            // 
            // button_SNSendStop
            // 
            this.button_SNSendStop.Enabled = false;
            this.button_SNSendStop.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SNSendStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SNSendStop.Location = new System.Drawing.Point(294, 59);
            this.button_SNSendStop.Name = "button_SNSendStop";
            this.button_SNSendStop.Size = new System.Drawing.Size(90, 30);
            this.button_SNSendStop.TabIndex = 26;
            this.button_SNSendStop.Text = "对码停止";
            this.button_SNSendStop.UseVisualStyleBackColor = true;
            this.button_SNSendStop.Click += new System.EventHandler(this.button_SNSendStop_Click);
            // 
            // button_SNQuery
            // 
            this.button_SNQuery.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SNQuery.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SNQuery.Location = new System.Drawing.Point(9, 59);
            this.button_SNQuery.Name = "button_SNQuery";
            this.button_SNQuery.Size = new System.Drawing.Size(90, 30);
            this.button_SNQuery.TabIndex = 25;
            this.button_SNQuery.Text = "SN查询";
            this.button_SNQuery.UseVisualStyleBackColor = true;
            this.button_SNQuery.Click += new System.EventHandler(this.button_SNQuery_Click_1);
            // 
            // button_SNSet
            // 
            this.button_SNSet.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button_SNSet.ForeColor = System.Drawing.SystemColors.ControlText;
            this.button_SNSet.Location = new System.Drawing.Point(105, 59);
            this.button_SNSet.Name = "button_SNSet";
            this.button_SNSet.Size = new System.Drawing.Size(90, 30);
            this.button_SNSet.TabIndex = 24;
            this.button_SNSet.Text = "SN设置";
            this.button_SNSet.UseVisualStyleBackColor = true;
            this.button_SNSet.Click += new System.EventHandler(this.button_SNSet_Click_1);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(438, 222);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 12);
            this.label10.TabIndex = 33;
            this.label10.Text = "文本长度:";
            // 
            // txtlen
            // 
            this.txtlen.AutoSize = true;
            this.txtlen.Font = new System.Drawing.Font("黑体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtlen.Location = new System.Drawing.Point(522, 214);
            this.txtlen.Name = "txtlen";
            this.txtlen.Size = new System.Drawing.Size(33, 35);
            this.txtlen.TabIndex = 34;
            this.txtlen.Text = "0";
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1071, 676);
            this.Controls.Add(this.txtlen);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.checkBox_RC8);
            this.Controls.Add(this.checkBox_RC7);
            this.Controls.Add(this.checkBox_RC6);
            this.Controls.Add(this.checkBox_RC5);
            this.Controls.Add(this.checkBox_RC4);
            this.Controls.Add(this.checkBox_RC3);
            this.Controls.Add(this.checkBox_RC2);
            this.Controls.Add(this.checkBox_RC1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox_FirmwareVersion);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.CommOprGroupBox);
            this.Controls.Add(this.CommSetGroupBox);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "iCounter客流量计数器设置工具";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.CommSetGroupBox.ResumeLayout(false);
            this.CommSetGroupBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.CommOprGroupBox.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.GroupBox CommSetGroupBox;
        private System.Windows.Forms.GroupBox CommOprGroupBox;
        private System.Windows.Forms.Label CommBaud;
        private System.Windows.Forms.ComboBox CommBaudBox;
        private System.Windows.Forms.Label CommName;
        private System.Windows.Forms.ComboBox CommNameBox;
        private System.Windows.Forms.Button CloseComm;
        private System.Windows.Forms.Button OpenComm;
        private System.Windows.Forms.Label CommState;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button ClrReceiveBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button_RamQuery;
        private System.Windows.Forms.Button button_StateQuery;
        private System.Windows.Forms.Button button_LastQuery;
        private System.Windows.Forms.Button button_Reset;
        private System.Windows.Forms.Button button_FlashQuery;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.TextBox textBox_DisFlashNum;
        private System.Windows.Forms.TextBox textBox_DisRamNum;
        private System.Windows.Forms.ComboBox ComBox_DeviceID;
        public System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Timer Ticktimer;
        private System.Windows.Forms.Timer Clocktimer;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button SaveReceivedButton;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.RichTextBox ReceiveText;
        private System.Windows.Forms.ComboBox ComBox_DcID;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox_DisTimeNow;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox_disDcID;
        private System.Windows.Forms.Button button_TimeAdj;
        private System.Windows.Forms.Timer AutoSendTimer1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox_DisRcNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox_DisTotalNum;
        private System.Windows.Forms.CheckBox checkBox_SetAnswer;
        private System.Windows.Forms.Button button_DcSet;
        private System.Windows.Forms.Button button_FlashStateQuery;
        private System.Windows.Forms.Button button_RamStateQuery;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox_ErrState;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_RcTimeout;
        private System.Windows.Forms.Button button_ErrQuery;
        private System.Windows.Forms.TextBox textBox_FirmwareVersion;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox checkBox_RC1;
        private System.Windows.Forms.CheckBox checkBox_RC2;
        private System.Windows.Forms.CheckBox checkBox_RC3;
        private System.Windows.Forms.CheckBox checkBox_RC4;
        private System.Windows.Forms.CheckBox checkBox_RC5;
        private System.Windows.Forms.CheckBox checkBox_RC6;
        private System.Windows.Forms.CheckBox checkBox_RC7;
        private System.Windows.Forms.CheckBox checkBox_RC8;
        private System.Windows.Forms.Button Btn_Refresh;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label LBL_Step1;
        private System.Windows.Forms.Label LBL_2minute;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Timer AutoSendTimer;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox_SN;
        private System.Windows.Forms.Button button_SNSendStart;
        private System.Windows.Forms.Button button_SNSendStop;
        private System.Windows.Forms.Button button_SNQuery;
        private System.Windows.Forms.Button button_SNSet;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label txtlen;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
