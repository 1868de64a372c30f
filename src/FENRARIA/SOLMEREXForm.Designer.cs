namespace FENRARIA
{
    partial class SOLMEREXForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOLMEREXForm));
            this.button_opencom = new System.Windows.Forms.Button();
            this.comboBox_com = new System.Windows.Forms.ComboBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label_C1 = new System.Windows.Forms.Label();
            this.label_C2 = new System.Windows.Forms.Label();
            this.label_LD = new System.Windows.Forms.Label();
            this.label_temp_actually = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numericUpDown_C1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_C2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_temp = new System.Windows.Forms.GroupBox();
            this.label_title_LD2 = new System.Windows.Forms.Label();
            this.label_title_C2 = new System.Windows.Forms.Label();
            this.label_title_C1 = new System.Windows.Forms.Label();
            this.label_title_LD = new System.Windows.Forms.Label();
            this.checkBox_LD = new System.Windows.Forms.CheckBox();
            this.label_LD2 = new System.Windows.Forms.Label();
            this.checkBox_C2 = new System.Windows.Forms.CheckBox();
            this.checkBox_C1 = new System.Windows.Forms.CheckBox();
            this.checkBox_LD2 = new System.Windows.Forms.CheckBox();
            this.label_Humi = new System.Windows.Forms.Label();
            this.label_Humi_Value = new System.Windows.Forms.Label();
            this.groupBox_source = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Max_Current = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.button_power = new System.Windows.Forms.Button();
            this.button_emergencystop = new System.Windows.Forms.Button();
            this.label_actually_current = new System.Windows.Forms.Label();
            this.numericUpDown_Set_Current = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label_para_current = new System.Windows.Forms.Label();
            this.numericUpDown_para_current = new System.Windows.Forms.NumericUpDown();
            this.label_Max_Current = new System.Windows.Forms.Label();
            this.groupBox_pluse = new System.Windows.Forms.GroupBox();
            this.button_Alignment_Mode = new System.Windows.Forms.Button();
            this.label_Alignment_Mode = new System.Windows.Forms.Label();
            this.button_Light_Leak = new System.Windows.Forms.Button();
            this.label_Light_Leak = new System.Windows.Forms.Label();
            this.button_Gate = new System.Windows.Forms.Button();
            this.button_PluseTrack = new System.Windows.Forms.Button();
            this.label_title_PluseTrack = new System.Windows.Forms.Label();
            this.button_PluseKill_FPK = new System.Windows.Forms.Button();
            this.label_PluseKill_FPK = new System.Windows.Forms.Label();
            this.button_AutoStart = new System.Windows.Forms.Button();
            this.label_title_Gate = new System.Windows.Forms.Label();
            this.label_AutoStart = new System.Windows.Forms.Label();
            this.numericUpDown_PRF = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_time_02 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_time_01 = new System.Windows.Forms.NumericUpDown();
            this.label_time_02 = new System.Windows.Forms.Label();
            this.label_time_01 = new System.Windows.Forms.Label();
            this.numericUpDown_PRF_Max = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_PRF_Min = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_power_cal = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_power_zero = new System.Windows.Forms.NumericUpDown();
            this.label_PRF_Max = new System.Windows.Forms.Label();
            this.label_power_cal = new System.Windows.Forms.Label();
            this.label_power_zero = new System.Windows.Forms.Label();
            this.label_PRF_Min = new System.Windows.Forms.Label();
            this.label_power_switch = new System.Windows.Forms.Label();
            this.button_power_switch = new System.Windows.Forms.Button();
            this.label_Power = new System.Windows.Forms.Label();
            this.label_Power_Value = new System.Windows.Forms.Label();
            this.button_restart = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.richTextBox_state = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.密钥ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.输入密钥ToolStripMenuItem = new System.Windows.Forms.ToolStripTextBox();
            this.解锁ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label_date = new System.Windows.Forms.Label();
            this.label_sn = new System.Windows.Forms.Label();
            this.label_model = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.richTextBox_warnning = new System.Windows.Forms.RichTextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox_motor = new System.Windows.Forms.GroupBox();
            this.button_motor_control = new System.Windows.Forms.Button();
            this.numericUpDown_Y_Motor = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_X_Motor = new System.Windows.Forms.NumericUpDown();
            this.button_Y_Right = new System.Windows.Forms.Button();
            this.button_X_Right = new System.Windows.Forms.Button();
            this.button_Y_Left = new System.Windows.Forms.Button();
            this.button_X_Left = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox_wave = new System.Windows.Forms.GroupBox();
            this.button_set_wave = new System.Windows.Forms.Button();
            this.comboBox_Wave_Freq = new System.Windows.Forms.ComboBox();
            this.numericUpDown_Wave_Value = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_Wave_Set = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.groupBox_qswitch = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.button_Q_Switch_Keep = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.button_Q_Switch_Button = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.button_Q_Switch = new System.Windows.Forms.Button();
            this.groupBox_other = new System.Windows.Forms.GroupBox();
            this.numericUpDown_para_radio = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_para_C2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_para_C1 = new System.Windows.Forms.NumericUpDown();
            this.label_para_radio = new System.Windows.Forms.Label();
            this.label_para_C2 = new System.Windows.Forms.Label();
            this.label_para_C1 = new System.Windows.Forms.Label();
            this.groupBox_power = new System.Windows.Forms.GroupBox();
            this.radioButton_ch = new System.Windows.Forms.RadioButton();
            this.radioButton_en = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_C1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_C2)).BeginInit();
            this.groupBox_temp.SuspendLayout();
            this.groupBox_source.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Max_Current)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Set_Current)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_current)).BeginInit();
            this.groupBox_pluse.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_power_cal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_power_zero)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_motor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Y_Motor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_X_Motor)).BeginInit();
            this.groupBox_wave.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wave_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wave_Set)).BeginInit();
            this.groupBox_qswitch.SuspendLayout();
            this.groupBox_other.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_radio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_C2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_C1)).BeginInit();
            this.groupBox_power.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_opencom
            // 
            resources.ApplyResources(this.button_opencom, "button_opencom");
            this.button_opencom.Name = "button_opencom";
            this.button_opencom.UseVisualStyleBackColor = true;
            this.button_opencom.Click += new System.EventHandler(this.button_opencom_Click);
            // 
            // comboBox_com
            // 
            resources.ApplyResources(this.comboBox_com, "comboBox_com");
            this.comboBox_com.FormattingEnabled = true;
            this.comboBox_com.Name = "comboBox_com";
            this.comboBox_com.DropDown += new System.EventHandler(this.comboBox_com_DropDown);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.ReadTimeout = 200;
            // 
            // timer1
            // 
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label_C1
            // 
            resources.ApplyResources(this.label_C1, "label_C1");
            this.label_C1.Name = "label_C1";
            // 
            // label_C2
            // 
            resources.ApplyResources(this.label_C2, "label_C2");
            this.label_C2.Name = "label_C2";
            // 
            // label_LD
            // 
            resources.ApplyResources(this.label_LD, "label_LD");
            this.label_LD.Name = "label_LD";
            // 
            // label_temp_actually
            // 
            resources.ApplyResources(this.label_temp_actually, "label_temp_actually");
            this.label_temp_actually.Name = "label_temp_actually";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // numericUpDown_C1
            // 
            this.numericUpDown_C1.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_C1, "numericUpDown_C1");
            this.numericUpDown_C1.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_C1.Maximum = new decimal(new int[] { 160, 0, 0, 0 });
            this.numericUpDown_C1.Name = "numericUpDown_C1";
            this.numericUpDown_C1.ValueChanged += new System.EventHandler(this.numericUpDown_C1_ValueChanged);
            // 
            // numericUpDown_C2
            // 
            this.numericUpDown_C2.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_C2, "numericUpDown_C2");
            this.numericUpDown_C2.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_C2.Maximum = new decimal(new int[] { 160, 0, 0, 0 });
            this.numericUpDown_C2.Name = "numericUpDown_C2";
            this.numericUpDown_C2.ValueChanged += new System.EventHandler(this.numericUpDown_C2_ValueChanged);
            // 
            // groupBox_temp
            // 
            this.groupBox_temp.Controls.Add(this.label_title_LD2);
            this.groupBox_temp.Controls.Add(this.label_title_C2);
            this.groupBox_temp.Controls.Add(this.label_title_C1);
            this.groupBox_temp.Controls.Add(this.label_title_LD);
            this.groupBox_temp.Controls.Add(this.checkBox_LD);
            this.groupBox_temp.Controls.Add(this.label_LD2);
            this.groupBox_temp.Controls.Add(this.checkBox_C2);
            this.groupBox_temp.Controls.Add(this.label_temp_actually);
            this.groupBox_temp.Controls.Add(this.checkBox_C1);
            this.groupBox_temp.Controls.Add(this.label_LD);
            this.groupBox_temp.Controls.Add(this.label_C1);
            this.groupBox_temp.Controls.Add(this.checkBox_LD2);
            this.groupBox_temp.Controls.Add(this.numericUpDown_C2);
            this.groupBox_temp.Controls.Add(this.label1);
            this.groupBox_temp.Controls.Add(this.numericUpDown_C1);
            this.groupBox_temp.Controls.Add(this.label_C2);
            resources.ApplyResources(this.groupBox_temp, "groupBox_temp");
            this.groupBox_temp.Name = "groupBox_temp";
            this.groupBox_temp.TabStop = false;
            // 
            // label_title_LD2
            // 
            resources.ApplyResources(this.label_title_LD2, "label_title_LD2");
            this.label_title_LD2.Name = "label_title_LD2";
            // 
            // label_title_C2
            // 
            resources.ApplyResources(this.label_title_C2, "label_title_C2");
            this.label_title_C2.Name = "label_title_C2";
            // 
            // label_title_C1
            // 
            resources.ApplyResources(this.label_title_C1, "label_title_C1");
            this.label_title_C1.Name = "label_title_C1";
            // 
            // label_title_LD
            // 
            resources.ApplyResources(this.label_title_LD, "label_title_LD");
            this.label_title_LD.Name = "label_title_LD";
            // 
            // checkBox_LD
            // 
            resources.ApplyResources(this.checkBox_LD, "checkBox_LD");
            this.checkBox_LD.Checked = true;
            this.checkBox_LD.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_LD.Name = "checkBox_LD";
            this.checkBox_LD.UseVisualStyleBackColor = true;
            this.checkBox_LD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox_LD_MouseClick);
            // 
            // label_LD2
            // 
            resources.ApplyResources(this.label_LD2, "label_LD2");
            this.label_LD2.Name = "label_LD2";
            // 
            // checkBox_C2
            // 
            resources.ApplyResources(this.checkBox_C2, "checkBox_C2");
            this.checkBox_C2.Checked = true;
            this.checkBox_C2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_C2.Name = "checkBox_C2";
            this.checkBox_C2.UseVisualStyleBackColor = true;
            this.checkBox_C2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox_C2_MouseClick);
            // 
            // checkBox_C1
            // 
            resources.ApplyResources(this.checkBox_C1, "checkBox_C1");
            this.checkBox_C1.Checked = true;
            this.checkBox_C1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_C1.Name = "checkBox_C1";
            this.checkBox_C1.UseVisualStyleBackColor = true;
            this.checkBox_C1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox_C1_MouseClick);
            // 
            // checkBox_LD2
            // 
            resources.ApplyResources(this.checkBox_LD2, "checkBox_LD2");
            this.checkBox_LD2.Checked = true;
            this.checkBox_LD2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_LD2.Name = "checkBox_LD2";
            this.checkBox_LD2.UseVisualStyleBackColor = true;
            this.checkBox_LD2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.checkBox_LD2_MouseClick);
            // 
            // label_Humi
            // 
            resources.ApplyResources(this.label_Humi, "label_Humi");
            this.label_Humi.Name = "label_Humi";
            // 
            // label_Humi_Value
            // 
            resources.ApplyResources(this.label_Humi_Value, "label_Humi_Value");
            this.label_Humi_Value.Name = "label_Humi_Value";
            // 
            // groupBox_source
            // 
            this.groupBox_source.Controls.Add(this.numericUpDown_Max_Current);
            this.groupBox_source.Controls.Add(this.label16);
            this.groupBox_source.Controls.Add(this.button_power);
            this.groupBox_source.Controls.Add(this.button_emergencystop);
            this.groupBox_source.Controls.Add(this.label_actually_current);
            this.groupBox_source.Controls.Add(this.numericUpDown_Set_Current);
            this.groupBox_source.Controls.Add(this.label2);
            this.groupBox_source.Controls.Add(this.label_para_current);
            this.groupBox_source.Controls.Add(this.numericUpDown_para_current);
            this.groupBox_source.Controls.Add(this.label_Max_Current);
            resources.ApplyResources(this.groupBox_source, "groupBox_source");
            this.groupBox_source.Name = "groupBox_source";
            this.groupBox_source.TabStop = false;
            // 
            // numericUpDown_Max_Current
            // 
            this.numericUpDown_Max_Current.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Max_Current, "numericUpDown_Max_Current");
            this.numericUpDown_Max_Current.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_Max_Current.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_Max_Current.Name = "numericUpDown_Max_Current";
            this.numericUpDown_Max_Current.ValueChanged += new System.EventHandler(this.numericUpDown_max_current_ValueChanged);
            this.numericUpDown_Max_Current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_max_current_KeyDown);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // button_power
            // 
            this.button_power.BackColor = System.Drawing.Color.LightGreen;
            resources.ApplyResources(this.button_power, "button_power");
            this.button_power.ForeColor = System.Drawing.Color.Black;
            this.button_power.Name = "button_power";
            this.button_power.UseVisualStyleBackColor = false;
            this.button_power.Click += new System.EventHandler(this.button_power_Click);
            this.button_power.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button_power_KeyDown);
            // 
            // button_emergencystop
            // 
            this.button_emergencystop.BackColor = System.Drawing.Color.Salmon;
            resources.ApplyResources(this.button_emergencystop, "button_emergencystop");
            this.button_emergencystop.ForeColor = System.Drawing.Color.Black;
            this.button_emergencystop.Name = "button_emergencystop";
            this.button_emergencystop.UseVisualStyleBackColor = false;
            this.button_emergencystop.Click += new System.EventHandler(this.button_emergencystop_Click);
            // 
            // label_actually_current
            // 
            resources.ApplyResources(this.label_actually_current, "label_actually_current");
            this.label_actually_current.Name = "label_actually_current";
            // 
            // numericUpDown_Set_Current
            // 
            this.numericUpDown_Set_Current.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_Set_Current, "numericUpDown_Set_Current");
            this.numericUpDown_Set_Current.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.numericUpDown_Set_Current.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            this.numericUpDown_Set_Current.Name = "numericUpDown_Set_Current";
            this.numericUpDown_Set_Current.ValueChanged += new System.EventHandler(this.numericUpDown_set_current_ValueChanged);
            this.numericUpDown_Set_Current.Enter += new System.EventHandler(this.numericUpDown_set_current_Enter);
            this.numericUpDown_Set_Current.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_set_current_KeyDown);
            this.numericUpDown_Set_Current.Leave += new System.EventHandler(this.numericUpDown_set_current_Leave);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label_para_current
            // 
            resources.ApplyResources(this.label_para_current, "label_para_current");
            this.label_para_current.Name = "label_para_current";
            // 
            // numericUpDown_para_current
            // 
            resources.ApplyResources(this.numericUpDown_para_current, "numericUpDown_para_current");
            this.numericUpDown_para_current.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_para_current.Name = "numericUpDown_para_current";
            this.numericUpDown_para_current.ValueChanged += new System.EventHandler(this.numericUpDown_para_current_ValueChanged);
            // 
            // label_Max_Current
            // 
            resources.ApplyResources(this.label_Max_Current, "label_Max_Current");
            this.label_Max_Current.Name = "label_Max_Current";
            // 
            // groupBox_pluse
            // 
            this.groupBox_pluse.Controls.Add(this.button_Alignment_Mode);
            this.groupBox_pluse.Controls.Add(this.label_Alignment_Mode);
            this.groupBox_pluse.Controls.Add(this.button_Light_Leak);
            this.groupBox_pluse.Controls.Add(this.label_Light_Leak);
            this.groupBox_pluse.Controls.Add(this.button_Gate);
            this.groupBox_pluse.Controls.Add(this.button_PluseTrack);
            this.groupBox_pluse.Controls.Add(this.label_title_PluseTrack);
            this.groupBox_pluse.Controls.Add(this.button_PluseKill_FPK);
            this.groupBox_pluse.Controls.Add(this.label_PluseKill_FPK);
            this.groupBox_pluse.Controls.Add(this.button_AutoStart);
            this.groupBox_pluse.Controls.Add(this.label_title_Gate);
            this.groupBox_pluse.Controls.Add(this.label_AutoStart);
            this.groupBox_pluse.Controls.Add(this.numericUpDown_PRF);
            this.groupBox_pluse.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox_pluse, "groupBox_pluse");
            this.groupBox_pluse.Name = "groupBox_pluse";
            this.groupBox_pluse.TabStop = false;
            // 
            // button_Alignment_Mode
            // 
            this.button_Alignment_Mode.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.button_Alignment_Mode, "button_Alignment_Mode");
            this.button_Alignment_Mode.ForeColor = System.Drawing.Color.Black;
            this.button_Alignment_Mode.Name = "button_Alignment_Mode";
            this.button_Alignment_Mode.UseVisualStyleBackColor = false;
            this.button_Alignment_Mode.Click += new System.EventHandler(this.button_Alignment_Mode_Click);
            // 
            // label_Alignment_Mode
            // 
            resources.ApplyResources(this.label_Alignment_Mode, "label_Alignment_Mode");
            this.label_Alignment_Mode.Name = "label_Alignment_Mode";
            // 
            // button_Light_Leak
            // 
            this.button_Light_Leak.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.button_Light_Leak, "button_Light_Leak");
            this.button_Light_Leak.ForeColor = System.Drawing.Color.Black;
            this.button_Light_Leak.Name = "button_Light_Leak";
            this.button_Light_Leak.UseVisualStyleBackColor = false;
            this.button_Light_Leak.Click += new System.EventHandler(this.button_light_leak_Click);
            // 
            // label_Light_Leak
            // 
            resources.ApplyResources(this.label_Light_Leak, "label_Light_Leak");
            this.label_Light_Leak.Name = "label_Light_Leak";
            // 
            // button_Gate
            // 
            this.button_Gate.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_Gate, "button_Gate");
            this.button_Gate.ForeColor = System.Drawing.Color.Black;
            this.button_Gate.Name = "button_Gate";
            this.button_Gate.UseVisualStyleBackColor = false;
            this.button_Gate.Click += new System.EventHandler(this.button_Gate_Click);
            // 
            // button_PluseTrack
            // 
            this.button_PluseTrack.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_PluseTrack, "button_PluseTrack");
            this.button_PluseTrack.ForeColor = System.Drawing.Color.Black;
            this.button_PluseTrack.Name = "button_PluseTrack";
            this.button_PluseTrack.UseVisualStyleBackColor = false;
            this.button_PluseTrack.Click += new System.EventHandler(this.button_PluseTrack_Click);
            // 
            // label_title_PluseTrack
            // 
            resources.ApplyResources(this.label_title_PluseTrack, "label_title_PluseTrack");
            this.label_title_PluseTrack.Name = "label_title_PluseTrack";
            // 
            // button_PluseKill_FPK
            // 
            this.button_PluseKill_FPK.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_PluseKill_FPK, "button_PluseKill_FPK");
            this.button_PluseKill_FPK.ForeColor = System.Drawing.Color.Black;
            this.button_PluseKill_FPK.Name = "button_PluseKill_FPK";
            this.button_PluseKill_FPK.UseVisualStyleBackColor = false;
            this.button_PluseKill_FPK.Click += new System.EventHandler(this.button_PluseKill_FPK_Click);
            // 
            // label_PluseKill_FPK
            // 
            resources.ApplyResources(this.label_PluseKill_FPK, "label_PluseKill_FPK");
            this.label_PluseKill_FPK.Name = "label_PluseKill_FPK";
            // 
            // button_AutoStart
            // 
            this.button_AutoStart.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.button_AutoStart, "button_AutoStart");
            this.button_AutoStart.ForeColor = System.Drawing.Color.Black;
            this.button_AutoStart.Name = "button_AutoStart";
            this.button_AutoStart.UseVisualStyleBackColor = false;
            this.button_AutoStart.Click += new System.EventHandler(this.button_AutoStart_Click);
            // 
            // label_title_Gate
            // 
            resources.ApplyResources(this.label_title_Gate, "label_title_Gate");
            this.label_title_Gate.Name = "label_title_Gate";
            // 
            // label_AutoStart
            // 
            resources.ApplyResources(this.label_AutoStart, "label_AutoStart");
            this.label_AutoStart.Name = "label_AutoStart";
            // 
            // numericUpDown_PRF
            // 
            resources.ApplyResources(this.numericUpDown_PRF, "numericUpDown_PRF");
            this.numericUpDown_PRF.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown_PRF.Name = "numericUpDown_PRF";
            this.numericUpDown_PRF.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.numericUpDown_PRF.ValueChanged += new System.EventHandler(this.numericUpDown_PRF_ValueChanged);
            this.numericUpDown_PRF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown_PRF_KeyDown);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numericUpDown_time_02
            // 
            resources.ApplyResources(this.numericUpDown_time_02, "numericUpDown_time_02");
            this.numericUpDown_time_02.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            this.numericUpDown_time_02.Name = "numericUpDown_time_02";
            this.numericUpDown_time_02.ValueChanged += new System.EventHandler(this.numericUpDown_time_02_ValueChanged);
            // 
            // numericUpDown_time_01
            // 
            resources.ApplyResources(this.numericUpDown_time_01, "numericUpDown_time_01");
            this.numericUpDown_time_01.Maximum = new decimal(new int[] { 16777215, 0, 0, 0 });
            this.numericUpDown_time_01.Name = "numericUpDown_time_01";
            this.numericUpDown_time_01.ValueChanged += new System.EventHandler(this.numericUpDown_time_01_ValueChanged);
            // 
            // label_time_02
            // 
            resources.ApplyResources(this.label_time_02, "label_time_02");
            this.label_time_02.Name = "label_time_02";
            // 
            // label_time_01
            // 
            resources.ApplyResources(this.label_time_01, "label_time_01");
            this.label_time_01.Name = "label_time_01";
            // 
            // numericUpDown_PRF_Max
            // 
            resources.ApplyResources(this.numericUpDown_PRF_Max, "numericUpDown_PRF_Max");
            this.numericUpDown_PRF_Max.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown_PRF_Max.Name = "numericUpDown_PRF_Max";
            this.numericUpDown_PRF_Max.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.numericUpDown_PRF_Max.ValueChanged += new System.EventHandler(this.numericUpDown_PRF_Max_ValueChanged);
            // 
            // numericUpDown_PRF_Min
            // 
            resources.ApplyResources(this.numericUpDown_PRF_Min, "numericUpDown_PRF_Min");
            this.numericUpDown_PRF_Min.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown_PRF_Min.Name = "numericUpDown_PRF_Min";
            this.numericUpDown_PRF_Min.ValueChanged += new System.EventHandler(this.numericUpDown_PRF_Min_ValueChanged);
            // 
            // numericUpDown_power_cal
            // 
            this.numericUpDown_power_cal.DecimalPlaces = 2;
            resources.ApplyResources(this.numericUpDown_power_cal, "numericUpDown_power_cal");
            this.numericUpDown_power_cal.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_power_cal.Name = "numericUpDown_power_cal";
            this.numericUpDown_power_cal.ValueChanged += new System.EventHandler(this.numericUpDown_power_cal_ValueChanged);
            // 
            // numericUpDown_power_zero
            // 
            resources.ApplyResources(this.numericUpDown_power_zero, "numericUpDown_power_zero");
            this.numericUpDown_power_zero.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_power_zero.Name = "numericUpDown_power_zero";
            this.numericUpDown_power_zero.ValueChanged += new System.EventHandler(this.numericUpDown_power_zero_ValueChanged);
            // 
            // label_PRF_Max
            // 
            resources.ApplyResources(this.label_PRF_Max, "label_PRF_Max");
            this.label_PRF_Max.Name = "label_PRF_Max";
            // 
            // label_power_cal
            // 
            resources.ApplyResources(this.label_power_cal, "label_power_cal");
            this.label_power_cal.Name = "label_power_cal";
            // 
            // label_power_zero
            // 
            resources.ApplyResources(this.label_power_zero, "label_power_zero");
            this.label_power_zero.Name = "label_power_zero";
            // 
            // label_PRF_Min
            // 
            resources.ApplyResources(this.label_PRF_Min, "label_PRF_Min");
            this.label_PRF_Min.Name = "label_PRF_Min";
            // 
            // label_power_switch
            // 
            resources.ApplyResources(this.label_power_switch, "label_power_switch");
            this.label_power_switch.Name = "label_power_switch";
            // 
            // button_power_switch
            // 
            this.button_power_switch.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_power_switch, "button_power_switch");
            this.button_power_switch.ForeColor = System.Drawing.Color.Black;
            this.button_power_switch.Name = "button_power_switch";
            this.button_power_switch.UseVisualStyleBackColor = false;
            this.button_power_switch.Click += new System.EventHandler(this.button_power_switch_Click);
            // 
            // label_Power
            // 
            resources.ApplyResources(this.label_Power, "label_Power");
            this.label_Power.Name = "label_Power";
            // 
            // label_Power_Value
            // 
            resources.ApplyResources(this.label_Power_Value, "label_Power_Value");
            this.label_Power_Value.Name = "label_Power_Value";
            // 
            // button_restart
            // 
            this.button_restart.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_restart, "button_restart");
            this.button_restart.ForeColor = System.Drawing.Color.Red;
            this.button_restart.Name = "button_restart";
            this.button_restart.UseVisualStyleBackColor = false;
            this.button_restart.Click += new System.EventHandler(this.button_restart_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // richTextBox_state
            // 
            resources.ApplyResources(this.richTextBox_state, "richTextBox_state");
            this.richTextBox_state.Name = "richTextBox_state";
            this.richTextBox_state.ReadOnly = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.密钥ToolStripMenuItem,
            this.输入密钥ToolStripMenuItem,
            this.解锁ToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // 密钥ToolStripMenuItem
            // 
            this.密钥ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.密钥ToolStripMenuItem.Name = "密钥ToolStripMenuItem";
            resources.ApplyResources(this.密钥ToolStripMenuItem, "密钥ToolStripMenuItem");
            // 
            // 输入密钥ToolStripMenuItem
            // 
            this.输入密钥ToolStripMenuItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.输入密钥ToolStripMenuItem, "输入密钥ToolStripMenuItem");
            this.输入密钥ToolStripMenuItem.Name = "输入密钥ToolStripMenuItem";
            this.输入密钥ToolStripMenuItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.输入密钥ToolStripMenuItem_KeyDown);
            // 
            // 解锁ToolStripMenuItem
            // 
            resources.ApplyResources(this.解锁ToolStripMenuItem, "解锁ToolStripMenuItem");
            this.解锁ToolStripMenuItem.Name = "解锁ToolStripMenuItem";
            this.解锁ToolStripMenuItem.Click += new System.EventHandler(this.解锁ToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBox_com);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.button_opencom);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label_date);
            this.groupBox2.Controls.Add(this.label_sn);
            this.groupBox2.Controls.Add(this.label_model);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label20);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label_date
            // 
            resources.ApplyResources(this.label_date, "label_date");
            this.label_date.Name = "label_date";
            // 
            // label_sn
            // 
            resources.ApplyResources(this.label_sn, "label_sn");
            this.label_sn.Name = "label_sn";
            // 
            // label_model
            // 
            resources.ApplyResources(this.label_model, "label_model");
            this.label_model.Name = "label_model";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // richTextBox_warnning
            // 
            resources.ApplyResources(this.richTextBox_warnning, "richTextBox_warnning");
            this.richTextBox_warnning.ForeColor = System.Drawing.Color.Red;
            this.richTextBox_warnning.Name = "richTextBox_warnning";
            this.richTextBox_warnning.ReadOnly = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // groupBox_motor
            // 
            this.groupBox_motor.Controls.Add(this.button_motor_control);
            this.groupBox_motor.Controls.Add(this.numericUpDown_Y_Motor);
            this.groupBox_motor.Controls.Add(this.numericUpDown_X_Motor);
            this.groupBox_motor.Controls.Add(this.button_Y_Right);
            this.groupBox_motor.Controls.Add(this.button_X_Right);
            this.groupBox_motor.Controls.Add(this.button_Y_Left);
            this.groupBox_motor.Controls.Add(this.button_X_Left);
            this.groupBox_motor.Controls.Add(this.label6);
            this.groupBox_motor.Controls.Add(this.label3);
            resources.ApplyResources(this.groupBox_motor, "groupBox_motor");
            this.groupBox_motor.Name = "groupBox_motor";
            this.groupBox_motor.TabStop = false;
            // 
            // button_motor_control
            // 
            this.button_motor_control.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.button_motor_control, "button_motor_control");
            this.button_motor_control.ForeColor = System.Drawing.Color.Black;
            this.button_motor_control.Name = "button_motor_control";
            this.button_motor_control.UseVisualStyleBackColor = false;
            this.button_motor_control.Click += new System.EventHandler(this.button_motor_control_Click);
            // 
            // numericUpDown_Y_Motor
            // 
            resources.ApplyResources(this.numericUpDown_Y_Motor, "numericUpDown_Y_Motor");
            this.numericUpDown_Y_Motor.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_Y_Motor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Y_Motor.Name = "numericUpDown_Y_Motor";
            this.numericUpDown_Y_Motor.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // numericUpDown_X_Motor
            // 
            resources.ApplyResources(this.numericUpDown_X_Motor, "numericUpDown_X_Motor");
            this.numericUpDown_X_Motor.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_X_Motor.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_X_Motor.Name = "numericUpDown_X_Motor";
            this.numericUpDown_X_Motor.Value = new decimal(new int[] { 50, 0, 0, 0 });
            // 
            // button_Y_Right
            // 
            this.button_Y_Right.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_Y_Right, "button_Y_Right");
            this.button_Y_Right.ForeColor = System.Drawing.Color.Black;
            this.button_Y_Right.Name = "button_Y_Right";
            this.button_Y_Right.UseVisualStyleBackColor = false;
            this.button_Y_Right.Click += new System.EventHandler(this.button_Y_Right_Click);
            // 
            // button_X_Right
            // 
            this.button_X_Right.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_X_Right, "button_X_Right");
            this.button_X_Right.ForeColor = System.Drawing.Color.Black;
            this.button_X_Right.Name = "button_X_Right";
            this.button_X_Right.UseVisualStyleBackColor = false;
            this.button_X_Right.Click += new System.EventHandler(this.button_X_Right_Click);
            // 
            // button_Y_Left
            // 
            this.button_Y_Left.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_Y_Left, "button_Y_Left");
            this.button_Y_Left.ForeColor = System.Drawing.Color.Black;
            this.button_Y_Left.Name = "button_Y_Left";
            this.button_Y_Left.UseVisualStyleBackColor = false;
            this.button_Y_Left.Click += new System.EventHandler(this.button_Y_Left_Click);
            // 
            // button_X_Left
            // 
            this.button_X_Left.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_X_Left, "button_X_Left");
            this.button_X_Left.ForeColor = System.Drawing.Color.Black;
            this.button_X_Left.Name = "button_X_Left";
            this.button_X_Left.UseVisualStyleBackColor = false;
            this.button_X_Left.Click += new System.EventHandler(this.button_X_Left_Click);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // groupBox_wave
            // 
            this.groupBox_wave.Controls.Add(this.button_set_wave);
            this.groupBox_wave.Controls.Add(this.comboBox_Wave_Freq);
            this.groupBox_wave.Controls.Add(this.numericUpDown_Wave_Value);
            this.groupBox_wave.Controls.Add(this.numericUpDown_Wave_Set);
            this.groupBox_wave.Controls.Add(this.label15);
            this.groupBox_wave.Controls.Add(this.label24);
            resources.ApplyResources(this.groupBox_wave, "groupBox_wave");
            this.groupBox_wave.Name = "groupBox_wave";
            this.groupBox_wave.TabStop = false;
            // 
            // button_set_wave
            // 
            this.button_set_wave.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_set_wave, "button_set_wave");
            this.button_set_wave.ForeColor = System.Drawing.Color.Black;
            this.button_set_wave.Name = "button_set_wave";
            this.button_set_wave.UseVisualStyleBackColor = false;
            this.button_set_wave.Click += new System.EventHandler(this.button_set_wave_Click);
            // 
            // comboBox_Wave_Freq
            // 
            this.comboBox_Wave_Freq.FormattingEnabled = true;
            this.comboBox_Wave_Freq.Items.AddRange(new object[] {
            resources.GetString("comboBox_Wave_Freq.Items"),
            resources.GetString("comboBox_Wave_Freq.Items1"),
            resources.GetString("comboBox_Wave_Freq.Items2"),
            resources.GetString("comboBox_Wave_Freq.Items3"),
            resources.GetString("comboBox_Wave_Freq.Items4"),
            resources.GetString("comboBox_Wave_Freq.Items5"),
            resources.GetString("comboBox_Wave_Freq.Items6"),
            resources.GetString("comboBox_Wave_Freq.Items7"),
            resources.GetString("comboBox_Wave_Freq.Items8"),
            resources.GetString("comboBox_Wave_Freq.Items9"),
            resources.GetString("comboBox_Wave_Freq.Items10")});
            resources.ApplyResources(this.comboBox_Wave_Freq, "comboBox_Wave_Freq");
            this.comboBox_Wave_Freq.Name = "comboBox_Wave_Freq";
            this.comboBox_Wave_Freq.SelectedIndexChanged += new System.EventHandler(this.comboBox_wavefreq_SelectedIndexChanged);
            // 
            // numericUpDown_Wave_Value
            // 
            resources.ApplyResources(this.numericUpDown_Wave_Value, "numericUpDown_Wave_Value");
            this.numericUpDown_Wave_Value.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_Wave_Value.Name = "numericUpDown_Wave_Value";
            this.numericUpDown_Wave_Value.ValueChanged += new System.EventHandler(this.numericUpDown_wave_value_ValueChanged);
            // 
            // numericUpDown_Wave_Set
            // 
            resources.ApplyResources(this.numericUpDown_Wave_Set, "numericUpDown_Wave_Set");
            this.numericUpDown_Wave_Set.Maximum = new decimal(new int[] { 4095, 0, 0, 0 });
            this.numericUpDown_Wave_Set.Name = "numericUpDown_Wave_Set";
            this.numericUpDown_Wave_Set.ValueChanged += new System.EventHandler(this.numericUpDown_wave_set_ValueChanged);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // groupBox_qswitch
            // 
            this.groupBox_qswitch.Controls.Add(this.label26);
            this.groupBox_qswitch.Controls.Add(this.button_Q_Switch_Keep);
            this.groupBox_qswitch.Controls.Add(this.label13);
            this.groupBox_qswitch.Controls.Add(this.button_Q_Switch_Button);
            this.groupBox_qswitch.Controls.Add(this.label12);
            this.groupBox_qswitch.Controls.Add(this.button_Q_Switch);
            resources.ApplyResources(this.groupBox_qswitch, "groupBox_qswitch");
            this.groupBox_qswitch.Name = "groupBox_qswitch";
            this.groupBox_qswitch.TabStop = false;
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // button_Q_Switch_Keep
            // 
            this.button_Q_Switch_Keep.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_Q_Switch_Keep, "button_Q_Switch_Keep");
            this.button_Q_Switch_Keep.ForeColor = System.Drawing.Color.Black;
            this.button_Q_Switch_Keep.Name = "button_Q_Switch_Keep";
            this.button_Q_Switch_Keep.UseVisualStyleBackColor = false;
            this.button_Q_Switch_Keep.Click += new System.EventHandler(this.button_Q_Switch_Keep_Click);
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // button_Q_Switch_Button
            // 
            this.button_Q_Switch_Button.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_Q_Switch_Button, "button_Q_Switch_Button");
            this.button_Q_Switch_Button.ForeColor = System.Drawing.Color.Black;
            this.button_Q_Switch_Button.Name = "button_Q_Switch_Button";
            this.button_Q_Switch_Button.UseVisualStyleBackColor = false;
            this.button_Q_Switch_Button.Click += new System.EventHandler(this.button_Q_Switch_Button_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // button_Q_Switch
            // 
            this.button_Q_Switch.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.button_Q_Switch, "button_Q_Switch");
            this.button_Q_Switch.ForeColor = System.Drawing.Color.Black;
            this.button_Q_Switch.Name = "button_Q_Switch";
            this.button_Q_Switch.UseVisualStyleBackColor = false;
            this.button_Q_Switch.Click += new System.EventHandler(this.button_Q_Switch_Click);
            // 
            // groupBox_other
            // 
            this.groupBox_other.Controls.Add(this.numericUpDown_para_radio);
            this.groupBox_other.Controls.Add(this.numericUpDown_para_C2);
            this.groupBox_other.Controls.Add(this.numericUpDown_para_C1);
            this.groupBox_other.Controls.Add(this.numericUpDown_PRF_Max);
            this.groupBox_other.Controls.Add(this.numericUpDown_time_01);
            this.groupBox_other.Controls.Add(this.label_para_radio);
            this.groupBox_other.Controls.Add(this.numericUpDown_PRF_Min);
            this.groupBox_other.Controls.Add(this.label_time_01);
            this.groupBox_other.Controls.Add(this.label_Humi);
            this.groupBox_other.Controls.Add(this.label_Humi_Value);
            this.groupBox_other.Controls.Add(this.label_PRF_Max);
            this.groupBox_other.Controls.Add(this.label_para_C2);
            this.groupBox_other.Controls.Add(this.label_para_C1);
            this.groupBox_other.Controls.Add(this.label_PRF_Min);
            resources.ApplyResources(this.groupBox_other, "groupBox_other");
            this.groupBox_other.Name = "groupBox_other";
            this.groupBox_other.TabStop = false;
            // 
            // numericUpDown_para_radio
            // 
            resources.ApplyResources(this.numericUpDown_para_radio, "numericUpDown_para_radio");
            this.numericUpDown_para_radio.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_para_radio.Name = "numericUpDown_para_radio";
            this.numericUpDown_para_radio.ValueChanged += new System.EventHandler(this.numericUpDown_para_radio_ValueChanged);
            // 
            // numericUpDown_para_C2
            // 
            resources.ApplyResources(this.numericUpDown_para_C2, "numericUpDown_para_C2");
            this.numericUpDown_para_C2.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_para_C2.Name = "numericUpDown_para_C2";
            this.numericUpDown_para_C2.ValueChanged += new System.EventHandler(this.numericUpDown_para_C2_ValueChanged);
            // 
            // numericUpDown_para_C1
            // 
            resources.ApplyResources(this.numericUpDown_para_C1, "numericUpDown_para_C1");
            this.numericUpDown_para_C1.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_para_C1.Name = "numericUpDown_para_C1";
            this.numericUpDown_para_C1.ValueChanged += new System.EventHandler(this.numericUpDown_para_C1_ValueChanged);
            // 
            // label_para_radio
            // 
            resources.ApplyResources(this.label_para_radio, "label_para_radio");
            this.label_para_radio.Name = "label_para_radio";
            // 
            // label_para_C2
            // 
            resources.ApplyResources(this.label_para_C2, "label_para_C2");
            this.label_para_C2.Name = "label_para_C2";
            // 
            // label_para_C1
            // 
            resources.ApplyResources(this.label_para_C1, "label_para_C1");
            this.label_para_C1.Name = "label_para_C1";
            // 
            // groupBox_power
            // 
            this.groupBox_power.Controls.Add(this.label_power_switch);
            this.groupBox_power.Controls.Add(this.label_Power_Value);
            this.groupBox_power.Controls.Add(this.label_Power);
            this.groupBox_power.Controls.Add(this.button_power_switch);
            this.groupBox_power.Controls.Add(this.numericUpDown_power_cal);
            this.groupBox_power.Controls.Add(this.label_power_zero);
            this.groupBox_power.Controls.Add(this.numericUpDown_power_zero);
            this.groupBox_power.Controls.Add(this.label_power_cal);
            resources.ApplyResources(this.groupBox_power, "groupBox_power");
            this.groupBox_power.Name = "groupBox_power";
            this.groupBox_power.TabStop = false;
            // 
            // radioButton_ch
            // 
            resources.ApplyResources(this.radioButton_ch, "radioButton_ch");
            this.radioButton_ch.Checked = true;
            this.radioButton_ch.Name = "radioButton_ch";
            this.radioButton_ch.TabStop = true;
            this.radioButton_ch.UseVisualStyleBackColor = true;
            this.radioButton_ch.Click += new System.EventHandler(this.radioButton_ch_Click);
            // 
            // radioButton_en
            // 
            resources.ApplyResources(this.radioButton_en, "radioButton_en");
            this.radioButton_en.Name = "radioButton_en";
            this.radioButton_en.UseVisualStyleBackColor = true;
            this.radioButton_en.Click += new System.EventHandler(this.radioButton_en_Click);
            // 
            // SOLMEREXForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.radioButton_en);
            this.Controls.Add(this.radioButton_ch);
            this.Controls.Add(this.groupBox_power);
            this.Controls.Add(this.groupBox_other);
            this.Controls.Add(this.numericUpDown_time_02);
            this.Controls.Add(this.groupBox_qswitch);
            this.Controls.Add(this.groupBox_wave);
            this.Controls.Add(this.groupBox_motor);
            this.Controls.Add(this.label_time_02);
            this.Controls.Add(this.richTextBox_warnning);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.richTextBox_state);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox_pluse);
            this.Controls.Add(this.groupBox_source);
            this.Controls.Add(this.button_restart);
            this.Controls.Add(this.groupBox_temp);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "SOLMEREXForm";
            this.Load += new System.EventHandler(this.SOLMEREXForm_Load);
            this.Resize += new System.EventHandler(this.SOLMEREXForm_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_C1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_C2)).EndInit();
            this.groupBox_temp.ResumeLayout(false);
            this.groupBox_temp.PerformLayout();
            this.groupBox_source.ResumeLayout(false);
            this.groupBox_source.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Max_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Set_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_current)).EndInit();
            this.groupBox_pluse.ResumeLayout(false);
            this.groupBox_pluse.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_time_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PRF_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_power_cal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_power_zero)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox_motor.ResumeLayout(false);
            this.groupBox_motor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Y_Motor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_X_Motor)).EndInit();
            this.groupBox_wave.ResumeLayout(false);
            this.groupBox_wave.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wave_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Wave_Set)).EndInit();
            this.groupBox_qswitch.ResumeLayout(false);
            this.groupBox_qswitch.PerformLayout();
            this.groupBox_other.ResumeLayout(false);
            this.groupBox_other.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_radio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_C2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_para_C1)).EndInit();
            this.groupBox_power.ResumeLayout(false);
            this.groupBox_power.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_opencom;
        private System.Windows.Forms.ComboBox comboBox_com;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label_C1;
        private System.Windows.Forms.Label label_C2;
        private System.Windows.Forms.Label label_LD;
        private System.Windows.Forms.Label label_temp_actually;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numericUpDown_C1;
        private System.Windows.Forms.NumericUpDown numericUpDown_C2;
        private System.Windows.Forms.GroupBox groupBox_temp;
        private System.Windows.Forms.GroupBox groupBox_source;
        private System.Windows.Forms.Label label_actually_current;
        private System.Windows.Forms.NumericUpDown numericUpDown_Set_Current;
        private System.Windows.Forms.Button button_emergencystop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox_pluse;
        private System.Windows.Forms.Button button_PluseTrack;
        private System.Windows.Forms.Label label_title_PluseTrack;
        private System.Windows.Forms.Button button_PluseKill_FPK;
        private System.Windows.Forms.Label label_PluseKill_FPK;
        private System.Windows.Forms.Label label_title_Gate;
        private System.Windows.Forms.NumericUpDown numericUpDown_PRF;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_power;
        private System.Windows.Forms.Button button_Gate;
        private System.Windows.Forms.Button button_restart;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RichTextBox richTextBox_state;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.Label label_Power_Value;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripTextBox 输入密钥ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 解锁ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 密钥ToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.Label label_sn;
        private System.Windows.Forms.Label label_model;
        private System.Windows.Forms.RichTextBox richTextBox_warnning;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label_Humi;
        private System.Windows.Forms.Label label_Humi_Value;
        private System.Windows.Forms.Button button_AutoStart;
        private System.Windows.Forms.Label label_AutoStart;
        private System.Windows.Forms.Button button_Light_Leak;
        private System.Windows.Forms.Label label_Light_Leak;
        private System.Windows.Forms.GroupBox groupBox_motor;
        private System.Windows.Forms.NumericUpDown numericUpDown_Y_Motor;
        private System.Windows.Forms.NumericUpDown numericUpDown_X_Motor;
        private System.Windows.Forms.Button button_Y_Right;
        private System.Windows.Forms.Button button_X_Right;
        private System.Windows.Forms.Button button_Y_Left;
        private System.Windows.Forms.Button button_X_Left;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox_wave;
        private System.Windows.Forms.ComboBox comboBox_Wave_Freq;
        private System.Windows.Forms.NumericUpDown numericUpDown_Wave_Value;
        private System.Windows.Forms.NumericUpDown numericUpDown_Wave_Set;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button button_set_wave;
        private System.Windows.Forms.NumericUpDown numericUpDown_Max_Current;
        private System.Windows.Forms.Label label_Max_Current;
        private System.Windows.Forms.Label label_LD2;
        private System.Windows.Forms.CheckBox checkBox_C2;
        private System.Windows.Forms.CheckBox checkBox_C1;
        private System.Windows.Forms.CheckBox checkBox_LD2;
        private System.Windows.Forms.NumericUpDown numericUpDown_PRF_Max;
        private System.Windows.Forms.Label label_PRF_Max;
        private System.Windows.Forms.NumericUpDown numericUpDown_PRF_Min;
        private System.Windows.Forms.Label label_PRF_Min;
        private System.Windows.Forms.Button button_motor_control;
        private System.Windows.Forms.GroupBox groupBox_qswitch;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button button_Q_Switch_Keep;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button button_Q_Switch_Button;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button_Q_Switch;
        private System.Windows.Forms.Label label_power_cal;
        private System.Windows.Forms.Label label_power_zero;
        private System.Windows.Forms.Label label_power_switch;
        private System.Windows.Forms.Button button_power_switch;
        private System.Windows.Forms.NumericUpDown numericUpDown_power_cal;
        private System.Windows.Forms.NumericUpDown numericUpDown_power_zero;
        private System.Windows.Forms.CheckBox checkBox_LD;
        private System.Windows.Forms.GroupBox groupBox_other;
        private System.Windows.Forms.NumericUpDown numericUpDown_para_radio;
        private System.Windows.Forms.NumericUpDown numericUpDown_para_C2;
        private System.Windows.Forms.NumericUpDown numericUpDown_para_C1;
        private System.Windows.Forms.Label label_para_radio;
        private System.Windows.Forms.Label label_para_C2;
        private System.Windows.Forms.Label label_para_C1;
        private System.Windows.Forms.NumericUpDown numericUpDown_para_current;
        private System.Windows.Forms.Label label_para_current;
        private System.Windows.Forms.NumericUpDown numericUpDown_time_02;
        private System.Windows.Forms.NumericUpDown numericUpDown_time_01;
        private System.Windows.Forms.Label label_time_02;
        private System.Windows.Forms.Label label_time_01;
        private System.Windows.Forms.GroupBox groupBox_power;
        private System.Windows.Forms.Label label_title_LD;
        private System.Windows.Forms.Label label_title_LD2;
        private System.Windows.Forms.Label label_title_C2;
        private System.Windows.Forms.Label label_title_C1;
        private System.Windows.Forms.Button button_Alignment_Mode;
        private System.Windows.Forms.Label label_Alignment_Mode;
        private System.Windows.Forms.RadioButton radioButton_ch;
        private System.Windows.Forms.RadioButton radioButton_en;
    }
}
