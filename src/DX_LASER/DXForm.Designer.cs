namespace DX_LASER
{
    partial class DXForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_opencom = new System.Windows.Forms.Button();
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label_SHG = new System.Windows.Forms.Label();
            this.label_THG = new System.Windows.Forms.Label();
            this.label_CB = new System.Windows.Forms.Label();
            this.label_temp_actually = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_SHG = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_THG = new System.Windows.Forms.NumericUpDown();
            this.groupBox_temp = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox_power = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.button_power = new System.Windows.Forms.Button();
            this.button_emergencystop = new System.Windows.Forms.Button();
            this.label_max_current = new System.Windows.Forms.Label();
            this.label_actually_current = new System.Windows.Forms.Label();
            this.numericUpDown_set_current = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox_pluse = new System.Windows.Forms.GroupBox();
            this.button_Gate = new System.Windows.Forms.Button();
            this.button_PEC = new System.Windows.Forms.Button();
            this.button_PRF = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button_PluseTrack = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.button_PluseKill_FPK = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_PEC = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDown_PRF = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.button_restart = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_board_D1 = new System.Windows.Forms.Label();
            this.label_board_D2 = new System.Windows.Forms.Label();
            this.label_board_D3 = new System.Windows.Forms.Label();
            this.label_board_D4 = new System.Windows.Forms.Label();
            this.label_board_D5 = new System.Windows.Forms.Label();
            this.label_Shutter_Gate = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SHG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_THG)).BeginInit();
            this.groupBox_temp.SuspendLayout();
            this.groupBox_power.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_set_current)).BeginInit();
            this.groupBox_pluse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PEC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF)).BeginInit();
            this.SuspendLayout();
            // 
            // button_opencom
            // 
            this.button_opencom.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.button_opencom.Location = new System.Drawing.Point(18, 92);
            this.button_opencom.Name = "button_opencom";
            this.button_opencom.Size = new System.Drawing.Size(99, 38);
            this.button_opencom.TabIndex = 33;
            this.button_opencom.Text = "打开串口";
            this.button_opencom.UseVisualStyleBackColor = true;
            this.button_opencom.Click += new System.EventHandler(this.button_opencom_Click);
            // 
            // comboBox_com
            // 
            this.comboBox_com.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.comboBox_com.FormattingEnabled = true;
            this.comboBox_com.Location = new System.Drawing.Point(18, 45);
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.Size = new System.Drawing.Size(99, 28);
            this.comboBox_com.TabIndex = 32;
            this.comboBox_com.DropDown += new System.EventHandler(this.comboBox_com_DropDown);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.ReadTimeout = 200;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label_SHG
            // 
            this.label_SHG.AutoSize = true;
            this.label_SHG.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_SHG.Location = new System.Drawing.Point(93, 59);
            this.label_SHG.Name = "label_SHG";
            this.label_SHG.Size = new System.Drawing.Size(41, 20);
            this.label_SHG.TabIndex = 34;
            this.label_SHG.Text = "——";
            // 
            // label_THG
            // 
            this.label_THG.AutoSize = true;
            this.label_THG.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_THG.Location = new System.Drawing.Point(93, 96);
            this.label_THG.Name = "label_THG";
            this.label_THG.Size = new System.Drawing.Size(41, 20);
            this.label_THG.TabIndex = 35;
            this.label_THG.Text = "——";
            // 
            // label_CB
            // 
            this.label_CB.AutoSize = true;
            this.label_CB.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_CB.Location = new System.Drawing.Point(93, 133);
            this.label_CB.Name = "label_CB";
            this.label_CB.Size = new System.Drawing.Size(41, 20);
            this.label_CB.TabIndex = 36;
            this.label_CB.Text = "——";
            // 
            // label_temp_actually
            // 
            this.label_temp_actually.AutoSize = true;
            this.label_temp_actually.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label_temp_actually.Location = new System.Drawing.Point(79, 25);
            this.label_temp_actually.Name = "label_temp_actually";
            this.label_temp_actually.Size = new System.Drawing.Size(75, 20);
            this.label_temp_actually.TabIndex = 37;
            this.label_temp_actually.Text = "实际值(℃)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label1.Location = new System.Drawing.Point(162, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 20);
            this.label1.TabIndex = 38;
            this.label1.Text = "设置值(℃)";
            // 
            // numericUpDown_SHG
            // 
            this.numericUpDown_SHG.DecimalPlaces = 2;
            this.numericUpDown_SHG.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_SHG.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_SHG.Location = new System.Drawing.Point(163, 55);
            this.numericUpDown_SHG.Maximum = new decimal(new int[] { 160, 0, 0, 0 });
            this.numericUpDown_SHG.Name = "numericUpDown_SHG";
            this.numericUpDown_SHG.Size = new System.Drawing.Size(74, 29);
            this.numericUpDown_SHG.TabIndex = 39;
            this.numericUpDown_SHG.ValueChanged += new System.EventHandler(this.numericUpDown_SHG_ValueChanged);
            // 
            // numericUpDown_THG
            // 
            this.numericUpDown_THG.DecimalPlaces = 2;
            this.numericUpDown_THG.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_THG.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_THG.Location = new System.Drawing.Point(163, 93);
            this.numericUpDown_THG.Maximum = new decimal(new int[] { 160, 0, 0, 0 });
            this.numericUpDown_THG.Name = "numericUpDown_THG";
            this.numericUpDown_THG.Size = new System.Drawing.Size(74, 29);
            this.numericUpDown_THG.TabIndex = 40;
            this.numericUpDown_THG.ValueChanged += new System.EventHandler(this.numericUpDown_THG_ValueChanged);
            // 
            // groupBox_temp
            // 
            this.groupBox_temp.Controls.Add(this.label12);
            this.groupBox_temp.Controls.Add(this.label_temp_actually);
            this.groupBox_temp.Controls.Add(this.label13);
            this.groupBox_temp.Controls.Add(this.label_SHG);
            this.groupBox_temp.Controls.Add(this.label14);
            this.groupBox_temp.Controls.Add(this.label_THG);
            this.groupBox_temp.Controls.Add(this.label_CB);
            this.groupBox_temp.Controls.Add(this.numericUpDown_THG);
            this.groupBox_temp.Controls.Add(this.label1);
            this.groupBox_temp.Controls.Add(this.numericUpDown_SHG);
            this.groupBox_temp.Enabled = false;
            this.groupBox_temp.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.groupBox_temp.Location = new System.Drawing.Point(384, 11);
            this.groupBox_temp.Name = "groupBox_temp";
            this.groupBox_temp.Size = new System.Drawing.Size(256, 176);
            this.groupBox_temp.TabIndex = 42;
            this.groupBox_temp.TabStop = false;
            this.groupBox_temp.Text = "温度控制";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label12.Location = new System.Drawing.Point(10, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(73, 20);
            this.label12.TabIndex = 41;
            this.label12.Text = "C1温度：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label13.Location = new System.Drawing.Point(10, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 20);
            this.label13.TabIndex = 42;
            this.label13.Text = "C2温度：";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label14.Location = new System.Drawing.Point(10, 133);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(73, 20);
            this.label14.TabIndex = 43;
            this.label14.Text = "CB温度：";
            // 
            // groupBox_power
            // 
            this.groupBox_power.Controls.Add(this.label15);
            this.groupBox_power.Controls.Add(this.label16);
            this.groupBox_power.Controls.Add(this.button_power);
            this.groupBox_power.Controls.Add(this.button_emergencystop);
            this.groupBox_power.Controls.Add(this.label_max_current);
            this.groupBox_power.Controls.Add(this.label_actually_current);
            this.groupBox_power.Controls.Add(this.numericUpDown_set_current);
            this.groupBox_power.Controls.Add(this.label2);
            this.groupBox_power.Enabled = false;
            this.groupBox_power.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.groupBox_power.Location = new System.Drawing.Point(141, 11);
            this.groupBox_power.Name = "groupBox_power";
            this.groupBox_power.Size = new System.Drawing.Size(222, 176);
            this.groupBox_power.TabIndex = 43;
            this.groupBox_power.TabStop = false;
            this.groupBox_power.Text = "电源控制";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label15.Location = new System.Drawing.Point(20, 140);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(109, 20);
            this.label15.TabIndex = 63;
            this.label15.Text = "最大电流(A)： ";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label16.Location = new System.Drawing.Point(20, 106);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 20);
            this.label16.TabIndex = 62;
            this.label16.Text = "实际电流(A)：";
            // 
            // button_power
            // 
            this.button_power.BackColor = System.Drawing.Color.LightGreen;
            this.button_power.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_power.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_power.ForeColor = System.Drawing.Color.Black;
            this.button_power.Location = new System.Drawing.Point(29, 29);
            this.button_power.Name = "button_power";
            this.button_power.Size = new System.Drawing.Size(60, 28);
            this.button_power.TabIndex = 60;
            this.button_power.Text = "开机";
            this.button_power.UseVisualStyleBackColor = false;
            this.button_power.Click += new System.EventHandler(this.button_power_Click);
            // 
            // button_emergencystop
            // 
            this.button_emergencystop.BackColor = System.Drawing.Color.Orange;
            this.button_emergencystop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_emergencystop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_emergencystop.ForeColor = System.Drawing.Color.Black;
            this.button_emergencystop.Location = new System.Drawing.Point(119, 28);
            this.button_emergencystop.Name = "button_emergencystop";
            this.button_emergencystop.Size = new System.Drawing.Size(75, 28);
            this.button_emergencystop.TabIndex = 59;
            this.button_emergencystop.Text = "紧急停止";
            this.button_emergencystop.UseVisualStyleBackColor = false;
            this.button_emergencystop.Click += new System.EventHandler(this.button_emergencystop_Click);
            // 
            // label_max_current
            // 
            this.label_max_current.AutoSize = true;
            this.label_max_current.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_max_current.Location = new System.Drawing.Point(131, 140);
            this.label_max_current.Name = "label_max_current";
            this.label_max_current.Size = new System.Drawing.Size(41, 20);
            this.label_max_current.TabIndex = 56;
            this.label_max_current.Text = "——";
            // 
            // label_actually_current
            // 
            this.label_actually_current.AutoSize = true;
            this.label_actually_current.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label_actually_current.Location = new System.Drawing.Point(131, 106);
            this.label_actually_current.Name = "label_actually_current";
            this.label_actually_current.Size = new System.Drawing.Size(41, 20);
            this.label_actually_current.TabIndex = 55;
            this.label_actually_current.Text = "——";
            // 
            // numericUpDown_set_current
            // 
            this.numericUpDown_set_current.DecimalPlaces = 2;
            this.numericUpDown_set_current.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_set_current.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_set_current.Location = new System.Drawing.Point(123, 67);
            this.numericUpDown_set_current.Maximum = new decimal(new int[] { 117, 0, 0, 65536 });
            this.numericUpDown_set_current.Name = "numericUpDown_set_current";
            this.numericUpDown_set_current.Size = new System.Drawing.Size(74, 29);
            this.numericUpDown_set_current.TabIndex = 42;
            this.numericUpDown_set_current.ValueChanged += new System.EventHandler(this.numericUpDown_set_current_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label2.Location = new System.Drawing.Point(20, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(105, 20);
            this.label2.TabIndex = 42;
            this.label2.Text = "设置电流(A)：";
            // 
            // groupBox_pluse
            // 
            this.groupBox_pluse.Controls.Add(this.button_Gate);
            this.groupBox_pluse.Controls.Add(this.button_PEC);
            this.groupBox_pluse.Controls.Add(this.button_PRF);
            this.groupBox_pluse.Controls.Add(this.label4);
            this.groupBox_pluse.Controls.Add(this.label3);
            this.groupBox_pluse.Controls.Add(this.button_PluseTrack);
            this.groupBox_pluse.Controls.Add(this.label11);
            this.groupBox_pluse.Controls.Add(this.button_PluseKill_FPK);
            this.groupBox_pluse.Controls.Add(this.label9);
            this.groupBox_pluse.Controls.Add(this.label7);
            this.groupBox_pluse.Controls.Add(this.numericUpDown_PEC);
            this.groupBox_pluse.Controls.Add(this.label6);
            this.groupBox_pluse.Controls.Add(this.numericUpDown_PRF);
            this.groupBox_pluse.Controls.Add(this.label5);
            this.groupBox_pluse.Enabled = false;
            this.groupBox_pluse.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.groupBox_pluse.Location = new System.Drawing.Point(141, 197);
            this.groupBox_pluse.Name = "groupBox_pluse";
            this.groupBox_pluse.Size = new System.Drawing.Size(499, 208);
            this.groupBox_pluse.TabIndex = 60;
            this.groupBox_pluse.TabStop = false;
            this.groupBox_pluse.Text = "脉冲控制";
            // 
            // button_Gate
            // 
            this.button_Gate.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_Gate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_Gate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_Gate.ForeColor = System.Drawing.Color.Black;
            this.button_Gate.Location = new System.Drawing.Point(151, 97);
            this.button_Gate.Name = "button_Gate";
            this.button_Gate.Size = new System.Drawing.Size(39, 24);
            this.button_Gate.TabIndex = 77;
            this.button_Gate.Text = "EXT";
            this.button_Gate.UseVisualStyleBackColor = false;
            this.button_Gate.Click += new System.EventHandler(this.button_Gate_Click);
            // 
            // button_PEC
            // 
            this.button_PEC.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_PEC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_PEC.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_PEC.ForeColor = System.Drawing.Color.Black;
            this.button_PEC.Location = new System.Drawing.Point(151, 61);
            this.button_PEC.Name = "button_PEC";
            this.button_PEC.Size = new System.Drawing.Size(39, 24);
            this.button_PEC.TabIndex = 76;
            this.button_PEC.Text = "EXT";
            this.button_PEC.UseVisualStyleBackColor = false;
            this.button_PEC.Click += new System.EventHandler(this.button_PEC_Click);
            // 
            // button_PRF
            // 
            this.button_PRF.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_PRF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_PRF.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_PRF.ForeColor = System.Drawing.Color.Black;
            this.button_PRF.Location = new System.Drawing.Point(151, 26);
            this.button_PRF.Name = "button_PRF";
            this.button_PRF.Size = new System.Drawing.Size(39, 24);
            this.button_PRF.TabIndex = 75;
            this.button_PRF.Text = "INT";
            this.button_PRF.UseVisualStyleBackColor = false;
            this.button_PRF.Click += new System.EventHandler(this.button_PRF_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label4.Location = new System.Drawing.Point(315, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 20);
            this.label4.TabIndex = 74;
            this.label4.Text = "Hz";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label3.Location = new System.Drawing.Point(273, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 20);
            this.label3.TabIndex = 73;
            this.label3.Text = "%";
            // 
            // button_PluseTrack
            // 
            this.button_PluseTrack.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_PluseTrack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_PluseTrack.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_PluseTrack.ForeColor = System.Drawing.Color.Black;
            this.button_PluseTrack.Location = new System.Drawing.Point(151, 170);
            this.button_PluseTrack.Name = "button_PluseTrack";
            this.button_PluseTrack.Size = new System.Drawing.Size(39, 24);
            this.button_PluseTrack.TabIndex = 71;
            this.button_PluseTrack.Text = "ON";
            this.button_PluseTrack.UseVisualStyleBackColor = false;
            this.button_PluseTrack.Click += new System.EventHandler(this.button_PluseTrack_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label11.Location = new System.Drawing.Point(18, 170);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(133, 20);
            this.label11.TabIndex = 72;
            this.label11.Text = "外控信号(PWM)：";
            // 
            // button_PluseKill_FPK
            // 
            this.button_PluseKill_FPK.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_PluseKill_FPK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_PluseKill_FPK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_PluseKill_FPK.ForeColor = System.Drawing.Color.Black;
            this.button_PluseKill_FPK.Location = new System.Drawing.Point(151, 134);
            this.button_PluseKill_FPK.Name = "button_PluseKill_FPK";
            this.button_PluseKill_FPK.Size = new System.Drawing.Size(39, 24);
            this.button_PluseKill_FPK.TabIndex = 60;
            this.button_PluseKill_FPK.Text = "ON";
            this.button_PluseKill_FPK.UseVisualStyleBackColor = false;
            this.button_PluseKill_FPK.Click += new System.EventHandler(this.button_PluseKill_FPK_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label9.Location = new System.Drawing.Point(18, 134);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(136, 20);
            this.label9.TabIndex = 68;
            this.label9.Text = "首脉冲抑制(FPK)：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label7.Location = new System.Drawing.Point(19, 98);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 20);
            this.label7.TabIndex = 64;
            this.label7.Text = "门控信号(Gate)：";
            // 
            // numericUpDown_PEC
            // 
            this.numericUpDown_PEC.DecimalPlaces = 1;
            this.numericUpDown_PEC.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_PEC.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_PEC.Location = new System.Drawing.Point(204, 59);
            this.numericUpDown_PEC.Name = "numericUpDown_PEC";
            this.numericUpDown_PEC.Size = new System.Drawing.Size(67, 29);
            this.numericUpDown_PEC.TabIndex = 61;
            this.numericUpDown_PEC.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericUpDown_PEC.ValueChanged += new System.EventHandler(this.numericUpDown_PEC_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label6.Location = new System.Drawing.Point(19, 62);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(121, 20);
            this.label6.TabIndex = 60;
            this.label6.Text = "功率系数(PEC)：";
            // 
            // numericUpDown_PRF
            // 
            this.numericUpDown_PRF.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.numericUpDown_PRF.Location = new System.Drawing.Point(204, 24);
            this.numericUpDown_PRF.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDown_PRF.Name = "numericUpDown_PRF";
            this.numericUpDown_PRF.Size = new System.Drawing.Size(109, 29);
            this.numericUpDown_PRF.TabIndex = 42;
            this.numericUpDown_PRF.ValueChanged += new System.EventHandler(this.numericUpDown_PRF_ValueChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.label5.Location = new System.Drawing.Point(19, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 20);
            this.label5.TabIndex = 42;
            this.label5.Text = "重复频率(PRF)：";
            // 
            // button_restart
            // 
            this.button_restart.BackColor = System.Drawing.SystemColors.ControlLight;
            this.button_restart.Enabled = false;
            this.button_restart.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.button_restart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.button_restart.ForeColor = System.Drawing.Color.Red;
            this.button_restart.Location = new System.Drawing.Point(34, 367);
            this.button_restart.Name = "button_restart";
            this.button_restart.Size = new System.Drawing.Size(75, 28);
            this.button_restart.TabIndex = 62;
            this.button_restart.Text = "重启";
            this.button_restart.UseVisualStyleBackColor = false;
            this.button_restart.Click += new System.EventHandler(this.button_restart_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.label8.Location = new System.Drawing.Point(14, 151);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 17);
            this.label8.TabIndex = 78;
            this.label8.Text = "状态：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label10.Location = new System.Drawing.Point(14, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 86;
            this.label10.Text = "串口号：";
            // 
            // label_board_D1
            // 
            this.label_board_D1.AutoSize = true;
            this.label_board_D1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label_board_D1.Location = new System.Drawing.Point(646, 21);
            this.label_board_D1.Name = "label_board_D1";
            this.label_board_D1.Size = new System.Drawing.Size(27, 19);
            this.label_board_D1.TabIndex = 87;
            this.label_board_D1.Text = "D1";
            this.label_board_D1.Visible = false;
            // 
            // label_board_D2
            // 
            this.label_board_D2.AutoSize = true;
            this.label_board_D2.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label_board_D2.Location = new System.Drawing.Point(646, 55);
            this.label_board_D2.Name = "label_board_D2";
            this.label_board_D2.Size = new System.Drawing.Size(27, 19);
            this.label_board_D2.TabIndex = 88;
            this.label_board_D2.Text = "D2";
            this.label_board_D2.Visible = false;
            // 
            // label_board_D3
            // 
            this.label_board_D3.AutoSize = true;
            this.label_board_D3.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label_board_D3.Location = new System.Drawing.Point(646, 90);
            this.label_board_D3.Name = "label_board_D3";
            this.label_board_D3.Size = new System.Drawing.Size(27, 19);
            this.label_board_D3.TabIndex = 89;
            this.label_board_D3.Text = "D3";
            this.label_board_D3.Visible = false;
            // 
            // label_board_D4
            // 
            this.label_board_D4.AutoSize = true;
            this.label_board_D4.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label_board_D4.Location = new System.Drawing.Point(646, 124);
            this.label_board_D4.Name = "label_board_D4";
            this.label_board_D4.Size = new System.Drawing.Size(27, 19);
            this.label_board_D4.TabIndex = 90;
            this.label_board_D4.Text = "D4";
            this.label_board_D4.Visible = false;
            // 
            // label_board_D5
            // 
            this.label_board_D5.AutoSize = true;
            this.label_board_D5.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label_board_D5.Location = new System.Drawing.Point(646, 155);
            this.label_board_D5.Name = "label_board_D5";
            this.label_board_D5.Size = new System.Drawing.Size(27, 19);
            this.label_board_D5.TabIndex = 91;
            this.label_board_D5.Text = "D5";
            this.label_board_D5.Visible = false;
            // 
            // label_Shutter_Gate
            // 
            this.label_Shutter_Gate.AutoSize = true;
            this.label_Shutter_Gate.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.label_Shutter_Gate.Location = new System.Drawing.Point(74, 133);
            this.label_Shutter_Gate.Name = "label_Shutter_Gate";
            this.label_Shutter_Gate.Size = new System.Drawing.Size(35, 19);
            this.label_Shutter_Gate.TabIndex = 92;
            this.label_Shutter_Gate.Text = "光闸";
            this.label_Shutter_Gate.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Enabled = false;
            this.richTextBox1.Location = new System.Drawing.Point(18, 171);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(99, 184);
            this.richTextBox1.TabIndex = 93;
            this.richTextBox1.Text = "";
            // 
            // DXForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 417);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.label_Shutter_Gate);
            this.Controls.Add(this.label_board_D5);
            this.Controls.Add(this.label_board_D4);
            this.Controls.Add(this.label_board_D3);
            this.Controls.Add(this.label_board_D2);
            this.Controls.Add(this.label_board_D1);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox_pluse);
            this.Controls.Add(this.groupBox_power);
            this.Controls.Add(this.groupBox_temp);
            this.Controls.Add(this.button_opencom);
            this.Controls.Add(this.comboBox_com);
            this.Controls.Add(this.button_restart);
            this.MaximumSize = new System.Drawing.Size(678, 456);
            this.MinimumSize = new System.Drawing.Size(678, 456);
            this.Name = "DXForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENRARIA 20241017更新";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SHG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_THG)).EndInit();
            this.groupBox_temp.ResumeLayout(false);
            this.groupBox_temp.PerformLayout();
            this.groupBox_power.ResumeLayout(false);
            this.groupBox_power.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_set_current)).EndInit();
            this.groupBox_pluse.ResumeLayout(false);
            this.groupBox_pluse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PEC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button_opencom;
        private System.Windows.Forms.ComboBox comboBox_com;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_SHG;
        private System.Windows.Forms.Label label_THG;
        private System.Windows.Forms.Label label_CB;
        private System.Windows.Forms.Label label_temp_actually;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_SHG;
        private System.Windows.Forms.NumericUpDown numericUpDown_THG;
        private System.Windows.Forms.GroupBox groupBox_temp;
        private System.Windows.Forms.GroupBox groupBox_power;
        private System.Windows.Forms.Label label_actually_current;
        private System.Windows.Forms.NumericUpDown numericUpDown_set_current;
        private System.Windows.Forms.Label label_max_current;
        private System.Windows.Forms.Button button_emergencystop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_pluse;
        private System.Windows.Forms.Button button_PluseTrack;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button button_PluseKill_FPK;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_PEC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDown_PRF;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_power;
        private System.Windows.Forms.Button button_Gate;
        private System.Windows.Forms.Button button_PEC;
        private System.Windows.Forms.Button button_PRF;
        private System.Windows.Forms.Button button_restart;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_board_D1;
        private System.Windows.Forms.Label label_board_D2;
        private System.Windows.Forms.Label label_board_D3;
        private System.Windows.Forms.Label label_board_D4;
        private System.Windows.Forms.Label label_board_D5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label_Shutter_Gate;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
