/*
 * Runs a laser controller over a serial port from a WinForms window. Button and number-box
 * handlers build short binary frames through the SOLMEREX_Set overloads, and the SOLMEREX_Read
 * family sends query frames and decodes the fixed-offset replies back into the same controls and
 * flags. The binary frames share one shape: '@', a letter, a digit, a length byte, the payload,
 * the high and low nibble of the XOR of bytes 1 onward as two separate bytes, then '#'. Opening
 * the port reads every parameter group once, then timer1 polls status on each tick. The shared
 * isRead flag stays true while a read fills controls, so ValueChanged handlers do not echo those
 * values back, and Show_Change picks visible controls from nVer and the lock and account flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Resources;
using System.IO.Ports;
using System.Globalization;

namespace FENRARIA
{
    public partial class SOLMEREXForm : Form
    {
        public SOLMEREXForm()
        {
            // Creates the designer controls. Every later line of the constructor reads or writes
            // them, so this call has to come first.
            InitializeComponent();


            //允许跨线程访问
            Control.CheckForIllegalCrossThreadCalls = false;


            // The resource manager must exist before UpdateUI, which fetches every caption through
            // it. Each lookup passes the thread's current UI culture, so ChangeLanguage only has
            // to swap that culture and call UpdateUI again.
            rm = new ResourceManager(typeof(SOLMEREXForm));

            // ilanguage is static, so the radio pair reflects the language last chosen by any
            // instance of the form in this process; 0 checks the Chinese button and 1 the English
            // one.
            radioButton_ch.Checked = ilanguage == 0;
            radioButton_en.Checked = ilanguage == 1;

            // Fills all captions before the port list is read, so the String64 message below
            // already comes from the chosen language.
            UpdateUI();

            try
            {
                // GetPortNames lists the port names known to the system at this moment; the list
                // is read again each time the drop-down opens.
                string[] ports = SerialPort.GetPortNames();
                comboBox_com.Items.AddRange(ports);
                // With no ports the list is empty and Items[0] throws, which lands in the catch
                // and reports String64 both in a box and in the status area.
                comboBox_com.SelectedItem = comboBox_com.Items[0];
            }
            catch (Exception)
            {
                MessageBox.Show(rm.GetString("String64", System.Threading.Thread.CurrentThread.CurrentUICulture));
                richTextBox_state.Text = rm.GetString("String64", System.Threading.Thread.CurrentThread.CurrentUICulture);
            }

            // Applies the default flags at start: nVer 1 and isLock true with no account, so the
            // extended groups stay hidden and the window is 1066 by 612.
            Show_Change();
        }

        /// <summary>
        /// Rewrites every translatable caption from rm with the current UI culture; it runs once
        /// from the constructor and again from ChangeLanguage. Several toggle handlers compare
        /// their button text with String33, String31 or String16 to decide which command to send,
        /// so the caption written here also fixes the first command each of those buttons sends
        /// until a read or a successful click changes it.
        /// </summary>
        private void UpdateUI()
        {
            密钥ToolStripMenuItem.Text = rm.GetString("String1", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Port group. button_opencom gets String5, the caption that button_opencom_Click, both
            // language handlers and the Resize handler test to mean the port is closed.
            groupBox1.Text = rm.GetString("String2", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label10.Text = rm.GetString("String3", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_opencom.Text = rm.GetString("String5", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Device information group; the value labels beside these captions are filled by
            // SOLMEREX_ReadInfo.
            groupBox2.Text = rm.GetString("String6", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label20.Text = rm.GetString("String7", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label21.Text = rm.GetString("String8", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label22.Text = rm.GetString("String9", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label8.Text = rm.GetString("String10", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label18.Text = rm.GetString("String11", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // The restart button sends the reset command through the one-argument SOLMEREX_Set.
            button_restart.Text = rm.GetString("String12", System.Threading.Thread.CurrentThread.CurrentUICulture);


            // Captions of the language radios themselves, so they too follow the chosen language.
            radioButton_ch.Text = rm.GetString("String13", System.Threading.Thread.CurrentThread.CurrentUICulture);
            radioButton_en.Text = rm.GetString("String14", System.Threading.Thread.CurrentThread.CurrentUICulture);



            // Laser source group: power, emergency stop, set and limit currents and the current
            // parameter.
            groupBox_source.Text = rm.GetString("String15", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // String16 is the caption that button_power_Click reads as the laser being off, so a
            // click on it runs the switch-on sequence.
            button_power.Text = rm.GetString("String16", System.Threading.Thread.CurrentThread.CurrentUICulture);


            // Emergency stop closes the shutter and turns the diode driver off without waiting for
            // the current to fall.
            button_emergencystop.Text = rm.GetString("String18", System.Threading.Thread.CurrentThread.CurrentUICulture);

            label2.Text = rm.GetString("String19", System.Threading.Thread.CurrentThread.CurrentUICulture);

            label16.Text = rm.GetString("String20", System.Threading.Thread.CurrentThread.CurrentUICulture);
            // The limit current row is shown only when Show_Change computes extended, meaning
            // version 2 and an unlocked account.
            label_Max_Current.Text = rm.GetString("String21", System.Threading.Thread.CurrentThread.CurrentUICulture);

            label_para_current.Text = rm.GetString("String22", System.Threading.Thread.CurrentThread.CurrentUICulture);



            // Pulse group: repetition frequency, gate source, pulse track, FPK, light leak,
            // alignment and auto start.
            groupBox_pluse.Text = rm.GetString("String23", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label5.Text = rm.GetString("String24", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Row titles for the gate, pulse track and FPK buttons that sit in the same group.
            label_title_Gate.Text = rm.GetString("String25", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_title_PluseTrack.Text = rm.GetString("String26", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_PluseKill_FPK.Text = rm.GetString("String27", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Light leak and alignment rows; Show_Change shows the light leak pair only on version
            // 2 and the alignment pair only on version 1.
            label_Light_Leak.Text = rm.GetString("String28", System.Threading.Thread.CurrentThread.CurrentUICulture);

            label_Alignment_Mode.Text = rm.GetString("String29", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_AutoStart.Text = rm.GetString("String30", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // String34 is the caption the toggle handlers treat as off, so a click on a button
            // showing it sends ON. The same string is reused for every on/off button in the
            // window.
            button_AutoStart.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
            // The gate button uses its own pair: String32 means the internal source and String31
            // the external one, and a click on String32 sends EXT.
            button_Gate.Text = rm.GetString("String32", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_PluseTrack.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_PluseKill_FPK.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_Alignment_Mode.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_Light_Leak.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);


            // Temperature group: set points for C1 and C2 plus read-only actual values for C1, C2,
            // LD and LD2.
            groupBox_temp.Text = rm.GetString("String35", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_title_C1.Text = rm.GetString("String36", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_title_C2.Text = rm.GetString("String37", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_title_LD.Text = rm.GetString("String38", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_title_LD2.Text = rm.GetString("String39", System.Threading.Thread.CurrentThread.CurrentUICulture);
            // Column captions for the actual and set values in the temperature group.
            label_temp_actually.Text = rm.GetString("String40", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label1.Text = rm.GetString("String41", System.Threading.Thread.CurrentThread.CurrentUICulture);




            // Group for humidity, decoupling parameters, PRF limits and the first time counter.
            groupBox_other.Text = rm.GetString("String42", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_Humi.Text = rm.GetString("String43", System.Threading.Thread.CurrentThread.CurrentUICulture);

            label_para_C1.Text = rm.GetString("String63", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_para_C2.Text = rm.GetString("String44", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_para_radio.Text = rm.GetString("String45", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Captions for the PRF limits, which numericUpDown_PRF_KeyDown uses on version 2 to
            // bound the entered frequency.
            label_PRF_Min.Text = rm.GetString("String46", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_PRF_Max.Text = rm.GetString("String47", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Only the first time label gets a caption here; both time labels are overwritten with
            // the counter values each time the 0x4D group is read.
            label_time_01.Text = rm.GetString("String48", System.Threading.Thread.CurrentThread.CurrentUICulture);





            // Motor group; the on/off button starts with the off caption String34.
            groupBox_motor.Text = rm.GetString("String49", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_motor_control.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Axis captions for the X and Y step boxes.
            label3.Text = rm.GetString("String50", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label6.Text = rm.GetString("String51", System.Threading.Thread.CurrentThread.CurrentUICulture);


            // Power monitor group: output switch, power reading, zero and calibration values.
            groupBox_power.Text = rm.GetString("String52", System.Threading.Thread.CurrentThread.CurrentUICulture);

            label_power_switch.Text = rm.GetString("String53", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_power_switch.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);

            label_Power.Text = rm.GetString("String54", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_power_zero.Text = rm.GetString("String55", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label_power_cal.Text = rm.GetString("String56", System.Threading.Thread.CurrentThread.CurrentUICulture);


            // Wave output group: frequency index, set value and the value read back for the
            // selected index.
            groupBox_wave.Text = rm.GetString("String57", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label24.Text = rm.GetString("String58", System.Threading.Thread.CurrentThread.CurrentUICulture);
            label15.Text = rm.GetString("String59", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_set_wave.Text = rm.GetString("String60", System.Threading.Thread.CurrentThread.CurrentUICulture);

            // Both status boxes are cleared, so a language change also wipes the last status and
            // fault text until the next read writes them again.
            richTextBox_state.Text = "";
            richTextBox_warnning.Text = "";
        }
        /// <summary>
        /// Switches language for this thread and refreshes captions. UI culture picks the resource
        /// strings; culture decides how numbers such as ToString("f2") are formatted and parsed, so
        /// both are set to the same name. The radio handlers call this only while the port is
        /// closed.
        /// </summary>
        private void ChangeLanguage(string cultureName)
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(cultureName);
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultureName);

            UpdateUI();
        }

        /// <summary>
        /// Adds the first len minus 3 bytes of data as plain integers, leaving out the last three
        /// bytes a len-byte frame would have. For len 7 with 0x40, 0x41, 0x31, 0x00 at the start,
        /// the loop covers bytes 0 to 3 and returns 0xB2, which is 178. No byte wraps, and a len of
        /// 3 or less gives an empty loop and 0.
        /// </summary>
        public static int CheckSum(int len, byte[] data)
        {
            int i = 0;
            int sum = 0;
            len = len - 3;
            for (i = 0; i < len; i++)
            {
                sum = sum + data[i];
            }
            return sum;
        }

        /// <summary>
        /// Parses a hex string after removing spaces, so "0 4D2" gives 1234. Empty or malformed
        /// input throws, so the caller's catch reports a failed read instead of a zero.
        /// </summary>
        private static int To16Convert10(string str)
        {
            str = str.Trim().Replace(" ", "");
            // AllowHexSpecifier accepts hex digits only, so a "0x" prefix or a sign makes Parse
            // throw. Eight digits with the top bit set come out negative, for example "FFFFFFFF"
            // gives -1, and more than eight digits throw an overflow.
            return int.Parse(str, NumberStyles.AllowHexSpecifier);
        }

        /// <summary>
        /// Recomputes visibility, enable state and window size from nVer, isLock, isLicense and
        /// isAccess; it runs at start, after the first status read sets nVer, and after the lock
        /// menu changes a flag. unlocked means either account flag, and extended additionally needs
        /// version 2. A version 2 device with no account gives extended false, so the extra groups
        /// stay hidden and the window stays narrow.
        /// </summary>
        public void Show_Change()
        {
            // The non-short-circuit | on two bools gives the same result as ||; both operands are
            // plain fields.
            bool unlocked = isLicense | isAccess;
            bool extended = nVer == 2 & unlocked;

            // The device version picks one of two pulse-group rows: alignment mode for version 1,
            // light leak detection for version 2, never both.
            label_Alignment_Mode.Visible = nVer == 1;
            button_Alignment_Mode.Visible = nVer == 1;
            label_Light_Leak.Visible = nVer == 2;
            button_Light_Leak.Visible = nVer == 2;

            // extended gates the limit current, the current parameter and the motor, wave and
            // power groups, which only the version 2 decoders fill.
            label_Max_Current.Visible = extended;
            numericUpDown_Max_Current.Visible = extended;
            label_para_current.Visible = extended;
            numericUpDown_para_current.Visible = extended;
            groupBox_motor.Visible = extended;
            groupBox_wave.Visible = extended;
            groupBox_power.Visible = extended;

            // The temperature enable boxes appear for any unlocked account, also on version 1,
            // where their MouseClick handlers return without sending anything.
            checkBox_LD.Visible = unlocked;
            checkBox_C1.Visible = unlocked;
            checkBox_C2.Visible = unlocked;
            // The LD2 row exists only in the version 2 temperature reply, so it follows extended
            // rather than unlocked.
            checkBox_LD2.Visible = extended;
            label_title_LD2.Visible = extended;
            label_LD2.Visible = extended;

            // Auto start and the first time counter are version 2 settings and need an account as
            // well.
            label_AutoStart.Visible = extended;
            button_AutoStart.Visible = extended;
            label_time_01.Visible = extended;
            numericUpDown_time_01.Visible = extended;

            // isLock is cleared only by the super password path, and either that or an account
            // shows humidity and the other group. With isLock true and neither account flag set,
            // the expression is false and the whole group is hidden.
            label_Humi.Visible = !isLock | unlocked;
            label_Humi_Value.Visible = !isLock | unlocked;
            groupBox_other.Visible = !isLock | unlocked;

            // The decoupling parameters and PRF limits are version 2 settings that need an
            // account.
            label_para_C1.Visible = extended;
            label_para_C2.Visible = extended;
            label_para_radio.Visible = extended;
            label_PRF_Min.Visible = extended;
            label_PRF_Max.Visible = extended;
            numericUpDown_para_C1.Visible = extended;
            numericUpDown_para_C2.Visible = extended;
            numericUpDown_para_radio.Visible = extended;
            numericUpDown_PRF_Min.Visible = extended;
            numericUpDown_PRF_Max.Visible = extended;

            // The same lock rule enables the set-point boxes; timer1_Tick later recomputes these
            // with the fault-read result as an extra term.
            numericUpDown_Set_Current.Enabled = !isLock | unlocked;
            numericUpDown_C1.Enabled = !isLock | unlocked;
            numericUpDown_C2.Enabled = !isLock | unlocked;

            // The extended groups sit to the right of the standard layout, so the width grows from
            // 1066 to 1414 only when they are shown.
            this.Size = extended ? new System.Drawing.Size(1414, 612) : new System.Drawing.Size(1066, 612);
        }


        /// <summary>
        /// Internal command numbers, not bytes sent on the wire. Each SOLMEREX_Set overload maps a
        /// number to a letter and digit pair. Some values repeat (Burst_Firing_Mode and Wave_Value
        /// are both 0x67, Flow_Reading and C2_Temperature_Switch are both 0x74), so the switch in
        /// SOLMEREX_Set gives each value one meaning.
        /// </summary>
        public enum Command 
        {
            /// <summary>
            /// In the one-byte frame of the two-value SOLMEREX_Set this goes out as 'A','2'; ON
            /// opens the shutter and OFF closes it.
            /// </summary>
            Enable_Shutter = 0x04,      /*!< Enables or disables shutter operation <B>SERIAL</B> */
            /// <summary>
            /// The only command the one-argument SOLMEREX_Set handles; it goes out as 'A','1' with
            /// no payload and expects a reply starting "_A1".
            /// </summary>
            System_Reset = 0x07,   /*!< Restarts the microprocessor <B>SERIAL</B> */
            Read_Soft_Faults = 0x0C,      /*!< Returns the state of the laser software faults <B>SERIAL</B> */
            Read_Board_Faults = 0x0D,     /*!< Returns the state of the laser board faults <B>SERIAL</B> */
            Read_Status = 0x0F,           /*!< Returns the software status of the laser <B>SERIAL</B> */
            /// <summary>
            /// One-byte frame 'A','3'; the power and emergency handlers send it after or before the
            /// shutter command.
            /// </summary>
            Enable_LDD = 0x10,            /*!< Enables or disables Laser Diode Driver operation <B>SERIAL</B> */
            /// <summary>
            /// Two-byte frame 'A','4' carrying the current in hundredths, so 12.50 goes out as
            /// 1250.
            /// </summary>
            Set_Current = 0x11,           /*!< Changes the laser diode current <B>SERIAL</B> */
            Read_Actual_Current = 0x12,   /*!< Returns the actual laser diode current <B>SERIAL</B> */
            Read_Diode_Voltage = 0x13,    /*!< Returns the voltage across the laser diode <B>SERIAL</B> */
            /// <summary>
            /// Two-byte frame 'A','5' in hundredths; the one-byte list also has a case for this
            /// value, but the two-byte test comes first.
            /// </summary>
            Max_Current = 0x14,           /*!< Returns or sets the maximum configured laser diode current <B>SERIAL</B> */
            LDD_Hours = 0x15,             /*!< Returns the laser diode operating hours <B>SERIAL</B> */
            /// <summary>
            /// Three-byte frame 'B','1' carrying the frequency in kHz times 1000, so 40 goes out as
            /// 40000.
            /// </summary>
            Pulse_Repetition_Frequency = 0x21, /*!< Read or set the pulse-repetition frequency (PRF) of the pulsing system <B>SERIAL</B> */
            PRF_Source = 0x23,            /*!< Changes the source of the laser diode pulse pattern <B>SERIAL</B> */
            /// <summary>
            /// One-byte frame 'B','5'; the gate button sends INT (0) or EXT (1).
            /// </summary>
            Gate_Source = 0x24,           /*!< Changes the on/off source of the laser diode current <B>SERIAL</B> */
            PEC_Source = 0x25,            /*!< Changes the source of the pulse energy control (PEC) <B>SERIAL</B> */
            /// <summary>
            /// One-byte frame 'C','1' driven by the FPK button.
            /// </summary>
            FPK_Enable = 0x27,            /*!< Enables or disables the laser diode fast ramp function <B>SERIAL</B> */
            FPK_Ramp_Time = 0x28,         /*!< Reads or sets the laser diode fast ramp on time <B>SERIAL</B> */
            FPK_Ramp_Rate = 0x29,         /*!< Reads or sets the laser diode fast ramp rate <B>SERIAL</B> */
            LPK_Enable = 0x2B,            /*!< Enables or disables the laser diode lower ramp function <B>SERIAL</B> */
            LPK_Ramp_Time = 0x2C,         /*!< Reads or sets the laser diode lower ramp on time <B>SERIAL</B> */
            LPK_Ramp_Rate = 0x2D,         /*!< Reads or sets the laser diode lower ramp rate <B>SERIAL</B> */
            /// <summary>
            /// One-byte frame 'E','4' driven by the pulse track button.
            /// </summary>
            Pulse_Track = 0x2E,           /*!< Enables or disables pulse track operation <B>SERIAL</B> */
            /// <summary>
            /// Handled only by the three-argument SOLMEREX_Set as 'D','1' with a channel byte,
            /// where C1 is 0 and C2 is 1.
            /// </summary>
            Temperature_Set_Point = 0x31, /*!< Reads or sets the set-point temperature of the pulsed laser <B>SERIAL</B> */
            Actual_Temperature = 0x32,    /*!< Reads the actual laser temperature <B>SERIAL</B> */
            Duty_Control = 0x53,          /*!< Enables or disable duty control operation <B>SERIAL</B> */
            /// <summary>
            /// Three-byte frame 'E','2', sharing its width with the repetition frequency.
            /// </summary>
            Duty_Control_Width = 0x54,    /*!< Reads or sets duty control pulse width (high or low period) <B>SERIAL</B> */
            PEC_Level = 0x55,             /*!< Determines the PEC trim level <B>SERIAL</B> */
            Burst_Status = 0x56,          /*!< Determines the laser burst mode status <B>SERIAL</B> */
            Burst_Count = 0x57,           /*!< Determines the number of pulses in a burst <B>SERIAL</B> */
            Burst_Rate = 0x58,            /*!< Determines the pulse-repetition frequency within a burst <B>SERIAL</B> */
            Burst_Cycles = 0x59,          /*!< Sets the number of times the burst pattern repeats <B>SERIAL</B> */
            Burst_Firing_Mode = 0x67,     /*!< Sets the firing mode of the burst <B>SERIAL</B> */
            Burst_Trigger_Source = 0x68,  /*!< Determines the source of the burst trigger <B>SERIAL</B> */
            Duty_Control_Mode = 0x69,     /*!< Determines operation of duty control, FPK and/or LPK <B>SERIAL</B> */
            Power_Monitor_Reading = 0x71, /*!< Returns the power detected by the optical power monitor <B>SERIAL</B> */
            Flow_Reading = 0x74,          /*!< Returns the flow rate <B>SERIAL</B> */
            Humidity_Reading = 0x76,      /*!< Returns the relative humidity reading <B>SERIAL</B> */
            Network_Address = 0x98,        /*!< Determines the network address of the host and laser board <B>SERIAL</B> */


            //G9扩展指令编码

            Alignment_Mode = 0x4D, /*!< 对准模式 <B>SERIAL</B> */

            /// <summary>
            /// One-byte frame 'A','7'. No read in this form sets the auto start caption.
            /// </summary>
            Auto_Start = 0x61, /*!< 上电自动功能 <B>SERIAL</B> */

            /// <summary>
            /// The four motor moves use the four-byte frame with 'X' or 'Y' and digit '0' or '1';
            /// the value is the step count from the axis box, 1 to 1000.
            /// </summary>
            Motor_X_Left = 0x62,
            Motor_X_Right = 0x63,
            Motor_Y_Left = 0x64,
            Motor_Y_Right = 0x65,

            /// <summary>
            /// Two-byte frame 'J','1' with a value up to 4095 from numericUpDown_Wave_Set.
            /// </summary>
            Wave_Set = 0x66, //频率输出设置
            /// <summary>
            /// With three arguments this value becomes the 'J','2' frame that carries a wave
            /// address and a value.
            /// </summary>
            Wave_Value = 0x67, //频率输出电表值

            /// <summary>
            /// One-byte frame 'A','8'; 0x68 also appears as Burst_Trigger_Source and gets this same
            /// mapping.
            /// </summary>
            Light_Leak = 0x68,  //漏光检测
            /// <summary>
            /// 0x69 is shared with Duty_Control_Mode, and both go out as the one-byte 'A','4'
            /// frame.
            /// </summary>
            Communication_Mode = 0x69,
            /// <summary>
            /// PRF limits use the four-byte frame, 'B','7' for the minimum and 'B','6' for the
            /// maximum, in kHz times 1000.
            /// </summary>
            PRF_Min = 0x6A,  //读写PRF最小值
            PRF_Max = 0x6B,  //读写PRF最大值
            /// <summary>
            /// One-byte frame 'K','1' driven by the power monitor switch button.
            /// </summary>
            Power_Switch = 0x6C,    //读写激光器功率开关
            /// <summary>
            /// Zero and calibration go out as two-byte frames 'K','2' and 'K','3'; calibration is
            /// scaled by 100.
            /// </summary>
            Power_Zero = 0x6D, //读写零点值
            Power_Cal = 0x6E, //读写校准值
            /// <summary>
            /// One-byte frame 'Y','2' driven by the motor on/off button.
            /// </summary>
            Motor_Onoff = 0x6F,

            /// <summary>
            /// One-byte frame 'K','4'.
            /// </summary>
            Q_Switch_Button = 0x70, //Q开关

            /// <summary>
            /// One-byte frame 'K','5'; 0x71 is also Power_Monitor_Reading, and the switch maps it
            /// only to this frame.
            /// </summary>
            Q_Switch = 0x71, //Q开关
            Q_Switch_Keep = 0x72, //Q开关保持

            /// <summary>
            /// The four temperature switches are one-byte frames 'D','2' to 'D','5' carrying 1 for
            /// enabled and 0 for disabled.
            /// </summary>
            C1_Temperature_Switch = 0x73, //C1使能
            C2_Temperature_Switch = 0x74, //C2使能
            LD_Temperature_Switch = 0x75, //LD1使能
            LD2_Temperature_Switch = 0x76, //LD2使能

            /// <summary>
            /// Current, C1 and C2 parameters are two-byte frames 'L','1' to 'L','3'; the ratio
            /// below is the one-byte 'L','4'.
            /// </summary>
            Parameter_Current = 0x77, //电流参数 保持生效
            Parameter_C1 = 0x78,  //C1参数 保持生效
            Parameter_C2 = 0x79, //C2参数 保持生效
            Parameter_Radio = 0x7A, //解耦比例系数 

            /// <summary>
            /// Time values use the four-byte frames 'M','1' and 'M','2', sent as ten times the box
            /// value.
            /// </summary>
            Time_01 = 0x7B,
            Time_02 = 0x7C,
        };

        /// <summary>
        /// Device version, 1 or 2, set from the byte count of the first status reply: 18 bytes give
        /// 1 and 19 give 2. Most decoders and Show_Change branch on it because reply lengths and
        /// field offsets differ.
        /// </summary>
        public int nVer = 1;

        /// <summary>
        /// Language choice, 0 for Chinese and 1 for English. It is static, so every instance of the
        /// form in the process shares it.
        /// </summary>
        public static int ilanguage = 0;

        public static int mainform_x = 0;
        public static int mainform_y = 0;


        /// <summary>
        /// Factory account flag. Besides unlocking controls in Show_Change, it keeps temperature
        /// rows visible in the version 2 temperature decode even when the device reports that
        /// channel off.
        /// </summary>
        public bool isLicense = false;  //厂家账户
        /// <summary>
        /// Set once the daily code is accepted from the lock menu. It unlocks controls and turns on
        /// the periodic code and clock check in timer1_Tick.
        /// </summary>
        public bool isAccess = false;   //密钥账户
        /// <summary>
        /// True while SOLMEREX_Read writes device values into controls; the ValueChanged handlers
        /// test it so those writes are not sent back to the device.
        /// </summary>
        public bool isRead = false;     //全局读取
        /// <summary>
        /// Daily code accepted by the unlock menu. timer1_Tick recomputes the code for the current
        /// day and compares it with this value.
        /// </summary>
        public static int check_num = 0;         //密钥

        /// <summary>
        /// Wait in milliseconds between write and read in the channel overload of SOLMEREX_Set and
        /// in SOLMEREX_ReadLDD; the two-value overload uses a fixed 70 ms instead.
        /// </summary>
        public int globalDelay = 200;

        /// <summary>
        /// Channel numbers sent as the channel byte of the temperature set-point frame; the
        /// handlers use C1 and C2.
        /// </summary>
        public int C1 = 0;
        public int C2 = 1;
        public int LD = 2;
        public int CB = 3;

        /// <summary>
        /// Payload byte values. INT and EXT reuse 0 and 1, so the gate source frame differs from an
        /// on/off frame only in its letter and digit.
        /// </summary>
        public int OFF = 0;
        public int ON = 1;
        public int INT = 0;
        public int EXT = 1;

        /// <summary>
        /// Status bits 0 to 6 of reply byte 8 of the fault read; key switch and both interlocks are
        /// tested there and block the laser when clear.
        /// </summary>
        public bool bPower = false;
        public bool bShutter = false;
        public bool bKeySwitch = false;
        public bool bLDD = false;
        public bool bQSW = false;
        public bool bShutterInterlock = false;
        public bool bLDDInterlock = false;



        /// <summary>
        /// Tolerance used both for the set against actual current check and for the temperature
        /// check. A set current of 12.50 with 12.10 measured differs by 0.40, inside 0.5, so
        /// isCurrent_OK becomes true; 11.90 would differ by 0.60 and make it false.
        /// </summary>
        public double globalTempError = 0.5;


        /// <summary>
        /// Result of the current tolerance check in the last status read; it picks between the two
        /// running messages String69 and String70.
        /// </summary>
        public bool isCurrent_OK = false;
        /// <summary>
        /// Laser state from status reads and from successful power commands. Both true means
        /// running, which sets the power button to String17 and the running status text.
        /// </summary>
        public bool isLDD_On = false;
        public bool isShutter_On = false;

        /// <summary>
        /// True when C1 and C2 are both within tolerance of their set points in the last
        /// temperature decode; while false, the fault read reports String99 and returns false,
        /// which disables the controls.
        /// </summary>
        public bool isTempOK = false;

        /// <summary>
        /// Starts locked; only the super password path clears it, and clicking the menu again sets
        /// it back.
        /// </summary>
        public bool isLock = true;


        /// <summary>
        /// Alignment state from byte 14 of the status reply; while true, the gate, pulse track and
        /// FPK buttons stay disabled.
        /// </summary>
        public bool isAlignment = false;//对准模式


        /// <summary>
        /// Resource set of this form, queried with an explicit culture on every lookup.
        /// </summary>
        private ResourceManager rm;



        /// <summary>
        /// Set when a fault read passes every check but the laser is not running. It starts a
        /// countdown in timer1_Tick that re-reads the 0x4C group once.
        /// </summary>
        public bool isG9Read = false;
        public int g9ReadCount = 0;

        /// <summary>
        /// Tick counter for the access check, running 0 to 43; the check runs on the tick that
        /// finds it at 43.
        /// </summary>
        public int isCheckTime = 0;

        /// <summary>
        /// Builds, without sending, an ASCII command line: '00040', command in decimal, '8', updown
        /// in decimal, '0000', value as four hex digits, then a sum as four hex digits and a
        /// carriage return. For command 1, updown 0 and value 0x0102 the sum is 4+1+8+0+1+2 = 16,
        /// giving "0004018000000102" then "0010" and "\r". The port buffers are cleared even though
        /// nothing is written.
        /// </summary>
        public string DX_Set(int command, int updown, int value)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }

            string hexStr = "";

            try
            {
                // command.ToString() is decimal, so a command of 12 adds two characters and moves
                // every later field one place to the right.
                hexStr = "00040" + command.ToString() + "8" + updown.ToString() + "0000";
                // Only bits 0 to 15 of value are used; 0x12345 would be written as "2345".
                hexStr = hexStr + ((value & 0xff00) >> 8).ToString("X2") + (value & 0x00ff).ToString("X2");

                int dec = 4 + command + 8 + updown + ((value & 0xff00) >> 8) + (value & 0x00ff);

                // The sum is cut to 16 bits the same way before formatting.
                hexStr = hexStr + ((dec & 0xff00) >> 8).ToString("X2") + (dec & 0x00ff).ToString("X2") + "\r";
            }
            catch (Exception)
            {
                return "";
            }

            return hexStr;
        }

        /// <summary>
        /// Writes a frame that carries a channel byte or address along with a 16-bit value. Polling
        /// stops for the exchange so a tick cannot send a read between this write and its reply,
        /// and afterwards it runs again only if it ran before.
        /// </summary>
        public bool SOLMEREX_Set(int command, int channel, int value)
        {
            bool polling = timer1.Enabled;
            timer1.Stop();
            // Drops bytes left over from earlier exchanges, so the six-byte read below sees only
            // this command's reply.
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }

            // data holds the 10-byte temperature frame, data_over the 11-byte wave frame, and
            // rev_data the six reply bytes both cases read.
            byte[] data = new byte[10];
            byte[] data_over = new byte[11];
            byte[] rev_data = new byte[6];

            data[0] = (byte)'@';
            data_over[0] = (byte)'@';

            try
            {
                switch (command)
                {
                    // Temperature set point: 'D','1', length 3, channel, value high, value low,
                    // checksum, '#'. C1 at 25.00 gives 2500 = 0x09C4, so the bytes after '@' are
                    // 0x44 0x31 0x03 0x00 0x09 0xC4, whose XOR is 0xBB.
                    case 0x31:
                        data[1] = (byte)'D';
                        data[2] = 0x31;
                        data[3] = 0x03;
                        data[4] = (byte)channel;
                        data[5] = (byte)((value & 0xff00) >> 8);
                        data[6] = (byte)(value & 0xff);
                        // The XOR of bytes 1 to 6 is split into two bytes of 0 to 15, high nibble
                        // first; for 0xBB both bytes are 0x0B.
                        data[7] = (byte)(((data[1] ^ data[2] ^ data[3] ^ data[4] ^ data[5] ^ data[6]) & 0xF0) >> 4);
                        data[8] = (byte)((data[1] ^ data[2] ^ data[3] ^ data[4] ^ data[5] ^ data[6]) & 0x0F);
                        data[9] = (byte)'#';

                        serialPort1.Write(data, 0, 10);
                        // Waits globalDelay, 200 ms, before one Read. SerialPort.Read returns the
                        // bytes available, up to six, or throws a TimeoutException after the
                        // port's ReadTimeout, which the catch turns into false.
                        Thread.Sleep(globalDelay);

                        serialPort1.Read(rev_data, 0, 6);
                        string rv = System.Text.Encoding.UTF8.GetString(rev_data);
                        // Success means the reply starts "_D1", echoing the letter and digit;
                        // otherwise the first four reply characters are shown after String65.
                        if (rv.Substring(0, 3) != "_D1")
                        {
                            MessageBox.Show(rm.GetString("String65", System.Threading.Thread.CurrentThread.CurrentUICulture) + rv.Substring(0, 4));
                            // Restores the polling state saved at entry before this early return,
                            // as each exit of the method does.
                            timer1.Enabled = polling;
                            return false;
                        }
                        else
                        {
                            richTextBox_state.Text = rm.GetString("String66", System.Threading.Thread.CurrentThread.CurrentUICulture);
                        }
                        break;
                    // Wave value: 'J','2', length 4, two address bytes, two value bytes. Index 0
                    // with value 1000 (0x03E8) gives 0x4A 0x32 0x04 0x04 0x88 0x03 0xE8 after '@',
                    // whose XOR is 0x1B, sent as 0x01 and 0x0B.
                    case 0x67:  //窄波控制
                        {
                            data_over[1] = (byte)'J';
                            data_over[2] = 0x32;
                            data_over[3] = 0x04;
                            // Address of the wave channel as 0x488 + 2 × index. Index 3 gives
                            // 0x48E, sent as 0x04 0x8E. SOLMEREX_ReadWave uses the same address.
                            data_over[4] = (byte)((0x488 + channel * 0x02 & 0xff00) >> 8);
                            // Addition binds tighter than &, so the mask applies to the whole
                            // address sum, not to the product alone.
                            data_over[5] = (byte)((0x488 + channel * 0x02 & 0x00ff));
                            data_over[6] = (byte)((value & 0xff00) >> 8);
                            data_over[7] = (byte)(value & 0x00ff);
                            data_over[8] = (byte)(((data_over[1] ^ data_over[2] ^ data_over[3] ^ data_over[4] ^ data_over[5] ^ data_over[6] ^ data_over[7]) & 0xF0) >> 4);
                            data_over[9] = (byte)((data_over[1] ^ data_over[2] ^ data_over[3] ^ data_over[4] ^ data_over[5] ^ data_over[6] ^ data_over[7]) & 0x0F);
                            data_over[10] = (byte)'#';

                            serialPort1.Write(data_over, 0, 11);
                            Thread.Sleep(globalDelay);

                            serialPort1.Read(rev_data, 0, 6);
                            string rv0 = System.Text.Encoding.UTF8.GetString(rev_data);
                            // Success means the reply starts "_J2".
                            if (rv0.Substring(0, 3) != "_J2")
                            {
                                MessageBox.Show(rm.GetString("String65", System.Threading.Thread.CurrentThread.CurrentUICulture) + rv0.Substring(0, 4));
                                timer1.Enabled = polling;
                                return false;
                            }
                            else
                            {
                                richTextBox_state.Text = rm.GetString("String66", System.Threading.Thread.CurrentThread.CurrentUICulture);
                            }
                            break;
                        }
                    // Any other command number sends nothing and the method still returns true.
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Timeouts and port errors land here; the polling state is restored and false
                // tells the caller the setting did not take.
                timer1.Enabled = polling;
                return false;
            }


            // Normal exit restores polling only if it was running when the method was entered.
            timer1.Enabled = polling;
            return true;
        }

        /// <summary>
        /// Sends a value of one, two, three or four bytes under the letter and digit picked for
        /// command, and returns false only when something throws or the reply starts "_NG". The
        /// width comes from the first list that holds command, tested in order: motor moves, PRF
        /// limits and times take four bytes, PRF and 0x54 take three, currents, ramps, burst
        /// counts, wave set, power zero, calibration and parameters take two, and everything else
        /// one. A command matching no case goes out with zero letter and digit bytes.
        /// </summary>
        public bool SOLMEREX_Set(int command, int value)
        {
            // Stops polling for the whole exchange and remembers whether it ran, so a tick cannot
            // send a read between this write and its reply.
            bool polling = timer1.Enabled;
            timer1.Stop();
            if (serialPort1.IsOpen)
            {
                // Clears leftovers so the six-byte reply read below belongs to this command.
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }

            // Each frame is its payload plus seven bytes: '@', letter, digit, length, two checksum
            // bytes and '#', giving 8, 9, 10 and 11 bytes.
            byte[] data = new byte[8];
            byte[] data1 = new byte[9];
            byte[] data2 = new byte[10];
            byte[] data3 = new byte[11];
            byte[] rev_data = new byte[6];

            string rv;


            // Start and end bytes are placed for all four frames up front, so each branch fills
            // only the middle.
            data[0] =(byte)'@';
            data1[0] = (byte)'@';
            data2[0] = (byte)'@';
            data3[0] = (byte)'@';
            data[7] = (byte)'#';
            data1[8] = (byte)'#';
            data2[9] = (byte)'#';
            data3[10] = (byte)'#';
            

            try
            {
                // The non-short-circuit | over plain comparisons gives the same result as ||.
                if (command == 0x62 | command == 0x63 | command == 0x64 | command == 0x65 | command == 0x6A | command == 0x6B | command == 0x7B | command == 0x7C)
                {
                    switch (command)
                    {
                        // Digit bytes 0x30 and 0x31 are the characters '0' and '1'; '0' moves left
                        // and '1' moves right on the chosen axis.
                        case 0x62:
                            data3[1] = (byte)'X';
                            data3[2] = 0x30;
                            break;
                        case 0x63:
                            data3[1] = (byte)'X';
                            data3[2] = 0x31;
                            break;
                        case 0x64:
                            data3[1] = (byte)'Y';
                            data3[2] = 0x30;
                            break;
                        case 0x65:
                            data3[1] = (byte)'Y';
                            data3[2] = 0x31;
                            break;
                        // The PRF limit letter is 'B' like the PRF itself; the length byte of 4
                        // separates these frames from the three-byte PRF frame.
                        case 0x6A:
                            data3[1] = (byte)'B';
                            data3[2] = 0x37;
                            break;
                        case 0x6B:
                            data3[1] = (byte)'B';
                            data3[2] = 0x36;
                            break;
                        // Time counters go out as 'M','1' and 'M','2'.
                        case 0x7B:
                            data3[1] = (byte)'M';
                            data3[2] = 0x31;
                            break;
                        case 0x7C:
                            data3[1] = (byte)'M';
                            data3[2] = 0x32;
                            break;
                    }


                    // Four-byte payload, most significant byte first; 50 motor steps give 0x00
                    // 0x00 0x00 0x32.
                    data3[3] = 0x04;
                    data3[4] = (byte)((value & 0xff000000) >> 24);
                    data3[5] = (byte)((value & 0x00ff0000) >> 16);
                    data3[6] = (byte)((value & 0x0000ff00) >> 8);
                    data3[7] = (byte)(value & 0x000000ff);
                    // XOR of bytes 1 to 7 split into nibbles. For 'X','0' with 50 steps: 0x58 ^
                    // 0x30 ^ 0x04 ^ 0x32 = 0x5E, sent as 0x05 and 0x0E.
                    data3[8] = (byte)(((data3[1] ^ data3[2] ^ data3[3] ^ data3[4] ^ data3[5] ^ data3[6] ^ data3[7]) & 0xF0) >> 4);
                    data3[9] = (byte)((data3[1] ^ data3[2] ^ data3[3] ^ data3[4] ^ data3[5] ^ data3[6] ^ data3[7]) & 0x0F);
                    serialPort1.Write(data3, 0, 11);
                }
                else if (command == 0x21 | command == 0x54)
                {
                    // 0x21 becomes 'B','1' and 0x54 becomes 'E','2', both written as characters.
                    data2[1] = (command == 0x21 ? (byte)'B' : (byte)'E');
                    data2[2] = (command == 0x21 ? (byte)'1' : (byte)'2');
                    data2[3] = 0x03;
                    // Three bytes cover 0 to 16777215, so the largest PRF box value, 500 kHz sent
                    // as 500000 (0x07A120), fits; 40 kHz goes out as 0x00 0x9C 0x40.
                    data2[4] = (byte)((value & 0xff0000) >> 16);
                    data2[5] = (byte)((value & 0xff00) >> 8);
                    data2[6] = (byte)(value & 0xff);
                    // For 'B','1' with 40000: 0x42 ^ 0x31 ^ 0x03 ^ 0x00 ^ 0x9C ^ 0x40 = 0xAC, sent
                    // as 0x0A and 0x0C.
                    data2[7] = (byte)(((data2[1] ^ data2[2] ^ data2[3] ^ data2[4] ^ data2[5] ^ data2[6]) & 0xF0) >> 4);
                    data2[8] = (byte)((data2[1] ^ data2[2] ^ data2[3] ^ data2[4] ^ data2[5] ^ data2[6]) & 0x0F);
                    data2[9] = (byte)'#';

                    serialPort1.Write(data2, 0, 10);
                }
                else if (command == 0x11 | command == 0x14 | command == 0x29 | command == 0x28 | command == 0x2D | command == 0x2C | command == 0x55 | command == 0x57 | command == 0x58 | command == 0x59 | command == 0x66 | command == 0x6D | command == 0x6E | command == 0x77 | command == 0x78 | command == 0x79)
                {
                    // The two-byte list holds currents in hundredths, ramp times and rates, PEC
                    // level, burst counts, wave set, power zero, calibration and the three
                    // parameters.
                    switch (command)
                    {
                        // 'A','4' also goes out for 0x69 in the one-byte frame, so only the length
                        // byte and payload tell the two apart.
                        case 0x11:
                            data1[1] = (byte)'A';
                            data1[2] = (byte)'4';
                            break;
                        case 0x14:
                            data1[1] = (byte)'A';
                            data1[2] = (byte)'5';
                            break;
                        case 0x29:
                            data1[1] = (byte)'C';
                            data1[2] = (byte)'3';
                            break;
                        case 0x28:
                            data1[1] = (byte)'C';
                            data1[2] = (byte)'2';
                            break;
                        case 0x2D:
                            data1[1] = (byte)'C';
                            data1[2] = (byte)'6';
                            break;
                        case 0x2C:
                            data1[1] = (byte)'C';
                            data1[2] = (byte)'5';
                            break;
                        case 0x55:
                            data1[1] = (byte)'B';
                            data1[2] = (byte)'3';
                            break;
                        case 0x57:
                            data1[1] = (byte)'F';
                            data1[2] = (byte)'2';
                            break;
                        case 0x58:
                            data1[1] = (byte)'F';
                            data1[2] = (byte)'3';
                            break;
                        case 0x59:
                            data1[1] = (byte)'F';
                            data1[2] = (byte)'4';
                            break;

                        // Wave set uses 'J','1'; the three-argument overload uses 'J','2' for a
                        // single wave address.
                        case 0x66:
                            data1[1] = (byte)'J';
                            data1[2] = (byte)'1';
                            break;

                        case 0x6D:
                            data1[1] = (byte)'K';
                            data1[2] = (byte)'2';
                            break;

                        case 0x6E:
                            data1[1] = (byte)'K';
                            data1[2] = (byte)'3';
                            break;

                        case 0x77:
                            data1[1] = (byte)'L';
                            data1[2] = (byte)'1';
                            break;

                        case 0x78:
                            data1[1] = (byte)'L';
                            data1[2] = (byte)'2';
                            break;

                        case 0x79:
                            data1[1] = (byte)'L';
                            data1[2] = (byte)'3';
                            break;
                    }
                    // Two-byte payload, high byte first; bits above 15 are dropped. A set current
                    // of 12.50 goes out as 1250 = 0x04 0xE2, and 'A' ^ '4' ^ 0x02 ^ 0x04 ^ 0xE2 =
                    // 0x91 gives checksum bytes 0x09 and 0x01.
                    data1[3] = 0x02;
                    data1[4] = (byte)((value & 0xff00) >> 8);
                    data1[5] = (byte)(value & 0xff);
                    data1[6] = (byte)(((data1[1] ^ data1[2] ^ data1[3] ^ data1[4] ^ data1[5]) & 0xF0) >> 4);
                    data1[7] = (byte)((data1[1] ^ data1[2] ^ data1[3] ^ data1[4] ^ data1[5]) & 0x0F);
                    data1[8] = (byte)'#';

                    serialPort1.Write(data1, 0, 9);
                }
                else
                {
                    // One-byte commands: switches, sources, modes and the decoupling ratio.
                    switch (command)
                    {
                        case 0x04:
                            data[1] = (byte)'A';
                            data[2] = (byte)'2';
                            break;
                        case 0x10:
                            data[1] = (byte)'A';
                            data[2] = (byte)'3';
                            break;

                        // 0x69 shares 'A','4' with Set_Current, which goes out in the two-byte
                        // frame.
                        case 0x69:
                            data[1] = (byte)'A';
                            data[2] = (byte)'4';
                            break;
                        case 0x14:
                            data[1] = (byte)'A';
                            data[2] = (byte)'5';
                            break;
                        case 0x4D:
                            data[1] = (byte)'A';
                            data[2] = (byte)'6';
                            break;
                        case 0x61:
                            data[1] = (byte)'A';
                            data[2] = (byte)'7';
                            break;
                        case 0x68:
                            data[1] = (byte)'A';
                            data[2] = (byte)'8';
                            break;
                        // These ramp, PEC and burst cases repeat values that the two-byte test
                        // above has already taken, so for those command numbers the two-byte frame
                        // is the one sent.
                        case 0x29:
                            data[1] = (byte)'C';
                            data[2] = (byte)'3';
                            break;
                        case 0x28:
                            data[1] = (byte)'C';
                            data[2] = (byte)'2';
                            break;
                        case 0x2D:
                            data[1] = (byte)'C';
                            data[2] = (byte)'6';
                            break;
                        case 0x2C:
                            data[1] = (byte)'C';
                            data[2] = (byte)'5';
                            break;
                        case 0x55:
                            data[1] = (byte)'B';
                            data[2] = (byte)'3';
                            break;
                        case 0x23:
                            data[1] = (byte)'B';
                            data[2] = (byte)'2';
                            break;
                        case 0x25:
                            data[1] = (byte)'B';
                            data[2] = (byte)'4';
                            break;
                        
                        case 0x24:
                            data[1] = (byte)'B';
                            data[2] = (byte)'5';
                            break;
                        case 0x27:
                            data[1] = (byte)'C';
                            data[2] = (byte)'1';
                            break;
                        case 0x57:
                            data[1] = (byte)'F';
                            data[2] = (byte)'2';
                            break;
                        case 0x58:
                            data[1] = (byte)'F';
                            data[2] = (byte)'3';
                            break;
                        case 0x59:
                            data[1] = (byte)'F';
                            data[2] = (byte)'4';
                            break;

                        case 0x2E:
                            data[1] = (byte)'E';
                            data[2] = (byte)'4';
                            break;
                        case 0x6F:
                            data[1] = (byte)'Y';
                            data[2] = (byte)'2';
                            break;
                        case 0x6C:
                            data[1] = (byte)'K';
                            data[2] = (byte)'1';
                            break;
                        case 0x70:
                            data[1] = (byte)'K';
                            data[2] = (byte)'4';
                            break;
                        case 0x71:
                            data[1] = (byte)'K';
                            data[2] = (byte)'5';
                            break;

                        case 0x72:
                            data[1] = (byte)'K';
                            data[2] = (byte)'6';
                            break;


                        // Temperature enable switches: C1 is 'D','2', C2 'D','3', LD 'D','4' and
                        // LD2 'D','5'.
                        case 0x73:
                            data[1] = (byte)'D';
                            data[2] = (byte)'2';
                            break;
                        case 0x74:
                            data[1] = (byte)'D';
                            data[2] = (byte)'3';
                            break;
                        case 0x75:
                            data[1] = (byte)'D';
                            data[2] = (byte)'4';
                            break;
                        case 0x76:
                            data[1] = (byte)'D';
                            data[2] = (byte)'5';
                            break;

                        case 0x7A:
                            data[1] = (byte)'L';
                            data[2] = (byte)'4';
                            break;
                    }
                    // Only the low byte of value is sent. Shutter ON gives 'A','2',0x01,0x01 after
                    // '@', with XOR 0x73 sent as 0x07 and 0x03.
                    data[3] = 0x01;
                    data[4] = (byte)(value & 0xff);
                    data[5] = (byte)(((data[1] ^ data[2] ^ data[3] ^ data[4]) & 0xF0) >> 4);
                    data[6] = (byte)((data[1] ^ data[2] ^ data[3] ^ data[4]) & 0x0F);

                    serialPort1.Write(data, 0, 8);
                }

                // Every width waits a fixed 70 ms for the reply; PEC level and FPK ramp rate get
                // 30 ms more, 100 ms in all.
                Thread.Sleep(70);
                if(command == 0x55| command == 0x29)
                {
                    Thread.Sleep(30);
                }

                serialPort1.Read(rev_data, 0, 6);
                rv = System.Text.Encoding.UTF8.GetString(rev_data);

                // Only a reply starting "_NG" counts as refused; any other six bytes count as
                // success and the status box shows String66.
                if (rv.Substring(0, 3) == "_NG")
                {
                    MessageBox.Show(rm.GetString("String65", System.Threading.Thread.CurrentThread.CurrentUICulture) + rv.Substring(0, 4));
                    timer1.Enabled = polling;
                    return false;
                }
                else
                {
                    richTextBox_state.Text = rm.GetString("String66", System.Threading.Thread.CurrentThread.CurrentUICulture);
                }
            }
            catch (Exception)
            {
                // A timeout or port error gives false after restoring polling, so the toggle
                // handlers keep their old caption.
                timer1.Enabled = polling;
                return false;
            }


            timer1.Enabled = polling;
            return true;
        }

        /// <summary>
        /// Handles only System_Reset; any other command sends nothing and returns true. The reset
        /// frame is '@','A','1',0x00, then 'A' ^ '1' ^ 0 = 0x70 as 0x07 and 0x00, then '#'.
        /// </summary>
        public bool SOLMEREX_Set(int command)
        {
            bool polling = timer1.Enabled;
            timer1.Stop();
            // Clears stale bytes so the reply read after 70 ms is the reset acknowledgement.
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }

            byte[] data = new byte[7];
            byte[] rev_data = new byte[6];

            string rv;

            data[0] = (byte)'@';

            try
            {
                switch (command)
                {
                    case (int)Command.System_Reset:
                        data[1] = (byte)'A';
                        data[2] = (byte)'1';
                        data[3] = 0x00;
                        data[4] = (byte)(((data[1] ^ data[2] ^ data[3]) & 0xF0) >> 4);
                        data[5] = (byte)((data[1] ^ data[2] ^ data[3]) & 0x0F);
                        data[6] = (byte)'#';

                        serialPort1.Write(data, 0, 7);
                        Thread.Sleep(70);
                        serialPort1.Read(rev_data, 0, 6);
                        rv = System.Text.Encoding.UTF8.GetString(rev_data);
                        // Success needs the "_A1" echo; any other reply shows String67 and returns
                        // false, so button_restart_Click skips its wait.
                        if (rv.Substring(0, 3) != "_A1")
                        {
                            MessageBox.Show(rm.GetString("String67", System.Threading.Thread.CurrentThread.CurrentUICulture));
                            timer1.Enabled = polling;
                            return false;
                        }
                        else
                        {
                            richTextBox_state.Text = rm.GetString("String68", System.Threading.Thread.CurrentThread.CurrentUICulture);
                        }
                        break;
                }
            }
            catch (Exception)
            {
                timer1.Enabled = polling;
                return false;
            }


            timer1.Enabled = polling;
            return true;
        }

        /// <summary>
        /// Sends a seven-byte query ('@', command, digit, length 0, checksum, '#'), waits a fixed
        /// time, then decodes the reply into controls and flags at fixed offsets that differ
        /// between nVer 1 and 2. It returns false on an exception or when the echo bytes or the '#'
        /// position do not match, and true otherwise, including for command and group pairs with no
        /// branch, which send nothing.
        /// </summary>
        public bool SOLMEREX_Read(int command, int group)
        {
            // Raised before any control is written so that the ValueChanged handlers fired by the
            // writes below do not send the values back.
            isRead = true;

            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }



            int bytes = 0;
            byte[] data = new byte[7];
            byte[] rev_data = new byte[33];

            data[0] = (byte)'@';

            try
            {

                // The command byte goes out as is: 0x47 is 'G', 0x48 'H' and 0x49 'I'.
                data[1] = (byte)command;
                // Turns a group letter into a digit: group 'A' (0x41) gives 0x31, '1', and group
                // 'D' gives '4'. Groups 0x4B to 0x4D replace it below.
                data[2] = (byte)(0x31 + group - 'A');
                data[3] = 0x00;
                // For 'G','1' the XOR is 0x47 ^ 0x31 = 0x76, sent as 0x07 and 0x06.
                data[4] = (byte)(((data[1] ^ data[2] ^ data[3]) & 0xF0) >> 4);
                data[5] = (byte)((data[1] ^ data[2] ^ data[3]) & 0x0F);
                data[6] = (byte)'#';

                if (command == 0x47)
                {
                    switch (group)
                    {
                        // General status. 480 ms lets the whole reply arrive before one Read of up
                        // to 19 bytes.
                        case 0x41://1个常规
                            serialPort1.Write(data, 0, 7);
                            Thread.Sleep(480);
                            // The byte count decides the version: 18 bytes mean version 1 and 19
                            // mean version 2. Any other count leaves nVer unchanged.
                            bytes = serialPort1.Read(rev_data, 0, 19);
                            if (bytes == 18) { nVer = 1; }
                            else if (bytes == 19) { nVer = 2; }

                            // Applies the version to the layout at once, before the
                            // version-specific checks.
                            Show_Change();

                            if (nVer == 1)
                            {
                                // A reply is accepted only if byte 1 echoes the command, byte 2
                                // echoes the group digit and the terminator sits at byte 17.
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[17] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }


                                // Bytes 4 and 5 are the shutter and driver states, 1 meaning on.
                                isShutter_On = (rev_data[4] == 1);
                                isLDD_On = (rev_data[5] == 1);


                                // Currents are 16-bit hundredths, high byte first: 0x04 0xE2 is
                                // 1250, or 12.50. A value above the box Maximum of 16 makes the
                                // Value setter throw, which the catch turns into false.
                                double set_cur = 0.01 * ((rev_data[6] << 8) + rev_data[7]);
                                numericUpDown_Set_Current.Value = (decimal)set_cur;
                                double max_cur = 0.01 * ((rev_data[8] << 8) + rev_data[9]);
                                numericUpDown_Max_Current.Value = (decimal)max_cur;
                                double actual_cur = 0.01 * ((rev_data[10] << 8) + rev_data[11]);
                                // The set current counts as reached when it lies within
                                // globalTempError of the measured value on either side.
                                if ((double)numericUpDown_Set_Current.Value <= globalTempError + actual_cur & (double)numericUpDown_Set_Current.Value >= -globalTempError + actual_cur)
                                {
                                    isCurrent_OK = true;
                                }
                                else
                                {
                                    isCurrent_OK = false;
                                }
                                label_actually_current.Text = actual_cur.ToString("f2");

                                // Byte 14 is alignment mode; the button shows String33 on green
                                // when it is 1, otherwise String34 on grey.
                                isAlignment = (rev_data[14] == 1);
                                button_Alignment_Mode.Text = (rev_data[14] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_Alignment_Mode.BackColor = (rev_data[14] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);

                                // The else-if is the exact opposite of the if, so one of the two
                                // messages is always written.
                                if (isLDD_On && isShutter_On)
                                {
                                    richTextBox_state.Text = (isCurrent_OK ? rm.GetString("String69", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String70", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                }
                                else if (!isLDD_On || !isShutter_On)
                                {
                                    richTextBox_state.Text = rm.GetString("String71", System.Threading.Thread.CurrentThread.CurrentUICulture);
                                }
                            }

                            // Version 2 replies are one byte longer, with the terminator at byte
                            // 18 and light leak state at byte 15.
                            if (nVer == 2)
                            {
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[18] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }


                                isShutter_On = (rev_data[4] == 1);
                                isLDD_On = (rev_data[5] == 1);


                                double set_cur = 0.01 * ((rev_data[6] << 8) + rev_data[7]);
                                numericUpDown_Set_Current.Value = (decimal)set_cur;
                                double max_cur = 0.01 * ((rev_data[8] << 8) + rev_data[9]);
                                numericUpDown_Max_Current.Value = (decimal)max_cur;
                                double actual_cur = 0.01 * ((rev_data[10] << 8) + rev_data[11]);
                                if ((double)numericUpDown_Set_Current.Value <= globalTempError + actual_cur & (double)numericUpDown_Set_Current.Value >= -globalTempError + actual_cur)
                                {
                                    isCurrent_OK = true;
                                }
                                else
                                {
                                    isCurrent_OK = false;
                                }
                                label_actually_current.Text = actual_cur.ToString("f2");

                                isAlignment = (rev_data[14] == 1);
                                button_Alignment_Mode.Text = (rev_data[14] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_Alignment_Mode.BackColor = (rev_data[14] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);

                                button_Light_Leak.Text = (rev_data[15] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_Light_Leak.BackColor = (rev_data[15] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);

                                
                                
                                if (isLDD_On && isShutter_On)
                                {
                                    richTextBox_state.Text = (isCurrent_OK ? rm.GetString("String69", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String70", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                }
                                else if (!isLDD_On || !isShutter_On)
                                {
                                    richTextBox_state.Text = rm.GetString("String71", System.Threading.Thread.CurrentThread.CurrentUICulture);
                                }
                            }
                            break;

                        // Pulse settings: 380 ms, then up to 23 bytes.
                        case 0x42://3个常规
                            serialPort1.Write(data, 0, 7);
                            Thread.Sleep(380);
                            serialPort1.Read(rev_data, 0, 23);
                            if (nVer == 1)
                            {
                                // Version 1 has the terminator at byte 14.
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[14] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }
                                // PRF is a 24-bit count divided by 1000 and cut to a whole number:
                                // 40000 gives 40 and 40999 also gives 40. A result above 500 makes
                                // the setter throw.
                                int PRF_value = (rev_data[4] << 16) + (rev_data[5] << 8) + rev_data[6];
                                numericUpDown_PRF.Value = (int)(PRF_value * 0.001);

                                // Byte 11 is the gate source: 1 shows String31 on green, which
                                // button_Gate_Click treats as external, and anything else shows
                                // String32.
                                button_Gate.Text = (rev_data[11] == 1 ? rm.GetString("String31", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String32", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_Gate.BackColor = (rev_data[11] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);
                            }

                            if (nVer == 2)
                            {
                                // Version 2 has the terminator at byte 22 and adds 32-bit PRF
                                // maximum and minimum at bytes 12 to 15 and 16 to 19, in the same
                                // scale as the PRF.
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[22] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }
                                int PRF_value = (rev_data[4] << 16) + (rev_data[5] << 8) + rev_data[6];
                                numericUpDown_PRF.Value = (int)(PRF_value * 0.001);

                                button_Gate.Text = (rev_data[11] == 1 ? rm.GetString("String31", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String32", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_Gate.BackColor = (rev_data[11] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);




                                int pulse_max = (rev_data[12] << 24) + (rev_data[13] << 16) + (rev_data[14] << 8) + rev_data[15];
                                int pulse_min = (rev_data[16] << 24) + (rev_data[17] << 16) + (rev_data[18] << 8) + rev_data[19];
                                numericUpDown_PRF_Max.Value = (int)(pulse_max * 0.001);
                                numericUpDown_PRF_Min.Value = (int)(pulse_min * 0.001);
                            }
                            break;

                        // Fast ramp state: 330 ms, up to 17 bytes, terminator at byte 16 in both
                        // versions; only byte 4 is used.
                        case 0x43://1个常规
                            serialPort1.Write(data, 0, 7);
                            Thread.Sleep(330);
                            serialPort1.Read(rev_data, 0, 17);
                            if (nVer == 1)
                            {
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[16] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }
                            }

                            if (nVer == 2)
                            {
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[16] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }
                            }
                            button_PluseKill_FPK.Text = (rev_data[4] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                            button_PluseKill_FPK.BackColor = (rev_data[4] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);
                            break;

                        // Temperatures: 520 ms, then up to 31 bytes. Version 1 ends at byte 26 and
                        // version 2 at byte 30.
                        case 0x44://3个常规
                            serialPort1.Write(data, 0, 7);
                            Thread.Sleep(520);
                            serialPort1.Read(rev_data, 0, 31);
                            if (nVer == 1)
                            {
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[26] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }

                                double C1 = 0, C2 = 0, LD1 = 0, C1_set = 0, C2_set = 0;

                                // Values are 16-bit hundredths: 0x09 0xC4 is 2500, or 25.00. Set
                                // points are at bytes 4 to 7 and actual C1 and C2 at 12 to 15,
                                // with LD at 18 and 19 in version 1.
                                C1_set = 0.01 * ((rev_data[4] << 8) + rev_data[5]);
                                C2_set = 0.01 * ((rev_data[6] << 8) + rev_data[7]);
                                C1 = 0.01 * ((rev_data[12] << 8) + rev_data[13]);
                                C2 = 0.01 * ((rev_data[14] << 8) + rev_data[15]);
                                LD1 = 0.01 * ((rev_data[18] << 8) + rev_data[19]);
                                label_C1.Text = C1.ToString("f2");
                                label_C2.Text = C2.ToString("f2");
                                label_LD.Text = LD1.ToString("f2");
                                numericUpDown_C1.Value = (decimal)C1_set;
                                numericUpDown_C2.Value = (decimal)C2_set;

                                // Only C1 and C2 take part; LD readings are shown but never
                                // checked against a limit.
                                if (C1 <= globalTempError + C1_set & C1 >= -globalTempError + C1_set & C2 <= globalTempError + C2_set & C2 >= -globalTempError + C2_set)
                                {
                                    isTempOK = true;
                                    isRead = false;
                                }
                                else
                                {
                                    isTempOK = false;
                                    isRead = false;
                                }
                            }

                            if (nVer == 2)
                            {
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[30] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }

                                double C1 = 0, C2 = 0, LD1 = 0, LD2 = 0, C1_set = 0, C2_set = 0, radio = 0;

                                // Version 2 adds a ratio at bytes 8 and 9, moves LD to bytes 16
                                // and 17 and puts LD2 at 18 and 19. The ratio is computed but not
                                // shown; the ratio box is filled from the 0x4C group.
                                C1_set = 0.01 * ((rev_data[4] << 8) + rev_data[5]);
                                C2_set = 0.01 * ((rev_data[6] << 8) + rev_data[7]);
                                radio = 0.01 * ((rev_data[8] << 8) + rev_data[9]);
                                C1 = 0.01 * ((rev_data[12] << 8) + rev_data[13]);
                                C2 = 0.01 * ((rev_data[14] << 8) + rev_data[15]);
                                LD1 = 0.01 * ((rev_data[16] << 8) + rev_data[17]);
                                LD2 = 0.01 * ((rev_data[18] << 8) + rev_data[19]);

                                label_C1.Text = C1.ToString("f2");
                                label_C2.Text = C2.ToString("f2");
                                label_LD.Text = LD1.ToString("f2");
                                label_LD2.Text = LD2.ToString("f2");
                                numericUpDown_C1.Value = (decimal)C1_set;
                                numericUpDown_C2.Value = (decimal)C2_set;

                                if (C1 <= globalTempError + C1_set & C1 >= -globalTempError + C1_set & C2 <= globalTempError + C2_set & C2 >= -globalTempError + C2_set)
                                {
                                    isTempOK = true;
                                    isRead = false;
                                }
                                else
                                {
                                    isTempOK = false;
                                    isRead = false;
                                }



                                // Bytes 24 to 27 are the enable flags of C1, C2, LD and LD2, and
                                // they set the check boxes.
                                checkBox_C1.Checked = rev_data[24] == 1;
                                checkBox_C2.Checked = rev_data[25] == 1;
                                checkBox_LD.Checked = rev_data[26] == 1;
                                checkBox_LD2.Checked = rev_data[27] == 1;

                                // A channel reported off hides its title, value and set box,
                                // unless isLicense keeps them visible.
                                label_title_C1.Visible = rev_data[24] == 1 | isLicense;
                                label_C1.Visible = rev_data[24] == 1 | isLicense;
                                numericUpDown_C1.Visible = rev_data[24] == 1 | isLicense;
                                label_title_C2.Visible = rev_data[25] == 1 | isLicense;
                                label_C2.Visible = rev_data[25] == 1 | isLicense;
                                numericUpDown_C2.Visible = rev_data[25] == 1 | isLicense;
                                label_title_LD.Visible = rev_data[26] == 1 | isLicense;
                                label_LD.Visible = rev_data[26] == 1 | isLicense;
                                label_title_LD2.Visible = rev_data[27] == 1 | isLicense;
                                label_LD2.Visible = rev_data[27] == 1 | isLicense;

                            }

                            break;

                        // Pulse track state: 330 ms, up to 13 bytes, terminator at byte 12; only
                        // byte 9 is used.
                        case 0x45:
                            serialPort1.Write(data, 0, 7);

                            Thread.Sleep(330);
                            serialPort1.Read(rev_data, 0, 13);
                            if (nVer == 1)
                            {
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[12] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }
                            }

                            if (nVer == 2)
                            {
                                if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[12] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }
                            }

                            button_PluseTrack.Text = (rev_data[9] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                            button_PluseTrack.BackColor = (rev_data[9] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);
                            break;

                        // This group sends nothing and falls through to a true return.
                        case 0x46:
                            break;

                        // Power monitor settings use digit '8', not the computed one, so the
                        // checksum must be rebuilt after data[2] changes: 'G' ^ '8' = 0x7F, sent
                        // as 0x07 and 0x0F.
                        case 0x4B:
                            {
                                data[2] = 0x38;
                                data[4] = (byte)(((data[1] ^ data[2] ^ data[3]) & 0xF0) >> 4);
                                data[5] = (byte)((data[1] ^ data[2] ^ data[3]) & 0x0F);

                                serialPort1.Write(data, 0, 7);
                                Thread.Sleep(380);
                                serialPort1.Read(rev_data, 0, 13);
                                // The echo check compares byte 2 with the '8' actually sent.
                                if (rev_data[1] != command | rev_data[2] != 0x38 | rev_data[12] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }

                                // Byte 4 is the power output switch, bytes 5 and 6 the zero value,
                                // bytes 7 and 8 the calibration in hundredths and byte 9 the motor
                                // switch.
                                button_power_switch.Text = (rev_data[4] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_power_switch.BackColor = (rev_data[4] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);

                                numericUpDown_power_zero.Value = ((rev_data[5] << 8) + rev_data[6]);
                                // 0x01 0x2C is 300, shown as 3.00. A zero above 4095 or a
                                // calibration above 255.00 makes the setter throw, ending the read
                                // with false.
                                numericUpDown_power_cal.Value = (((rev_data[7] << 8) + rev_data[8]) / 100.0M);

                                button_motor_control.Text = (rev_data[9] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_motor_control.BackColor = (rev_data[9] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);
                                break;
                            }
                        // Parameters use digit '9', again with the checksum rebuilt after the
                        // overwrite.
                        case 0x4C:
                            {

                                data[2] = 0x39;
                                data[4] = (byte)(((data[1] ^ data[2] ^ data[3]) & 0xF0) >> 4);
                                data[5] = (byte)((data[1] ^ data[2] ^ data[3]) & 0x0F);

                                serialPort1.Write(data, 0, 7);
                                Thread.Sleep(400);
                                serialPort1.Read(rev_data, 0, 16);
                                if (rev_data[1] != command | rev_data[2] != 0x39 | rev_data[15] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }

                                // Bytes 4 to 9 are three 16-bit parameters, byte 10 the ratio, at
                                // most 63 in its box, and byte 12 the Q switch state.
                                numericUpDown_para_current.Value = ((rev_data[4] << 8) + rev_data[5]);

                                numericUpDown_para_C1.Value = ((rev_data[6] << 8) + rev_data[7]);
                                numericUpDown_para_C2.Value = ((rev_data[8] << 8) + rev_data[9]);
                                numericUpDown_para_radio.Value = rev_data[10];



                                button_Q_Switch.Text = (rev_data[12] == 1 ? rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture) : rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture));
                                button_Q_Switch.BackColor = (rev_data[12] == 1 ? System.Drawing.Color.LightGreen : System.Drawing.Color.Gainsboro);


                                break;
                            }
                        // Time counters use digit 'A' (0x41). Only the command echo and the '#' at
                        // byte 14 are checked.
                        case 0x4D:
                            {


                                data[2] = 0x41;
                                data[4] = (byte)(((data[1] ^ data[2] ^ data[3]) & 0xF0) >> 4);
                                data[5] = (byte)((data[1] ^ data[2] ^ data[3]) & 0x0F);

                                serialPort1.Write(data, 0, 7);

                                Thread.Sleep(200);
                                serialPort1.Read(rev_data, 0, 15);
                                if (rev_data[1] != command | rev_data[14] != '#')
                                {
                                    isRead = false;
                                    return false;
                                }


                                // Two 32-bit counters divided by ten with integer division: 0x00
                                // 0x00 0x01 0xF4 is 500, shown as 50. The numeric boxes send ten
                                // times their value, matching this scale.
                                int time_1 = ((rev_data[4] << 24) + (rev_data[5] << 16) + (rev_data[6] << 8) + rev_data[7])/10;
                                int time_2 = ((rev_data[8] << 24) + (rev_data[9] << 16) + (rev_data[10] << 8) + rev_data[11])/10;

                                label_time_01.Text = rm.GetString("String72", System.Threading.Thread.CurrentThread.CurrentUICulture) + time_1.ToString();
                                label_time_02.Text = rm.GetString("String73", System.Threading.Thread.CurrentThread.CurrentUICulture) + time_2.ToString(); 

                                break;


                            }
                    }
                }
                else if (command == 0x48)
                {
                    // Faults and interlocks: 180 ms, up to 16 bytes, terminator at byte 15.
                    if (group == 0x41)
                    {
                        serialPort1.Write(data, 0, 7);
                        Thread.Sleep(180);
                        serialPort1.Read(rev_data, 0, 16);
                        if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[15] != '#')
                        {
                            isRead = false;
                            return false;
                        }

                        // The fault list is rebuilt from scratch on each read, so a cleared fault
                        // disappears on the next poll.
                        richTextBox_warnning.Text = "";

                        // Each set bit i of byte 7 adds resource String(74+i); a byte of 0x03
                        // lists String74 and String75.
                        for (int i = 0; i < 8; i++)
                        {
                            if (((rev_data[7] >> i) & 0x01) == 1)
                            {
                                richTextBox_warnning.Text = richTextBox_warnning.Text + rm.GetString("String" + (74 + i), System.Threading.Thread.CurrentThread.CurrentUICulture) + "\r\n";
                            }
                        }

                        // Byte 9 skips bit 1. The position in the list picks the string, so bit 2
                        // set gives i of 1 and String83.
                        int[] bits9 = { 0, 2, 3, 4, 5, 6, 7 };
                        for (int i = 0; i < bits9.Length; i++)
                        {
                            if (((rev_data[9] >> bits9[i]) & 0x01) == 1)
                            {
                                richTextBox_warnning.Text = richTextBox_warnning.Text + rm.GetString("String" + (82 + i), System.Threading.Thread.CurrentThread.CurrentUICulture) + "\r\n";
                            }
                        }

                        // Byte 10 uses bits 0 to 3, 5 and 7; bit 5 set gives i of 4 and String93.
                        int[] bits10 = { 0, 1, 2, 3, 5, 7 };
                        for (int i = 0; i < bits10.Length; i++)
                        {
                            if (((rev_data[10] >> bits10[i]) & 0x01) == 1)
                            {
                                richTextBox_warnning.Text = richTextBox_warnning.Text + rm.GetString("String" + (89 + i), System.Threading.Thread.CurrentThread.CurrentUICulture) + "\r\n";
                            }
                        }

                        // Only bit 2 of byte 11 is reported.
                        if (((rev_data[11] >> 2) & 0x01) == 1)
                        {
                            richTextBox_warnning.Text = richTextBox_warnning.Text + rm.GetString("String95", System.Threading.Thread.CurrentThread.CurrentUICulture) + "\r\n";
                        }



                        // Byte 8 holds the live status bits: 0 power, 1 shutter, 2 key switch, 3
                        // driver, 4 Q switch, 5 and 6 the two interlocks.
                        bPower = ((rev_data[8] >> 0) & 0x01) == 1;
                        bShutter = ((rev_data[8] >> 1) & 0x01) == 1;
                        bKeySwitch = ((rev_data[8] >> 2) & 0x01) == 1;
                        bLDD = ((rev_data[8] >> 3) & 0x01) == 1;
                        bQSW = ((rev_data[8] >> 4) & 0x01) == 1;
                        bShutterInterlock = ((rev_data[8] >> 5) & 0x01) == 1;
                        bLDDInterlock = ((rev_data[8] >> 6) & 0x01) == 1;


                        // Checked in this order: key switch, shutter interlock, driver interlock,
                        // temperature. The first failing one writes its message and returns false,
                        // which callers use to disable the power button and most controls.
                        if (!bKeySwitch)
                        {
                            richTextBox_state.Text = rm.GetString("String96", System.Threading.Thread.CurrentThread.CurrentUICulture);
                            isRead = false;
                            return false;
                        }

                        if (!bShutterInterlock)
                        {
                            richTextBox_state.Text = rm.GetString("String97", System.Threading.Thread.CurrentThread.CurrentUICulture);
                            isRead = false;
                            return false;
                        }

                        if (!bLDDInterlock)
                        {
                            richTextBox_state.Text = rm.GetString("String98", System.Threading.Thread.CurrentThread.CurrentUICulture);
                            isRead = false;
                            return false;
                        }
                        // isTempOK comes from the last temperature decode, so the opening sequence
                        // reads group D before this group.
                        if (!isTempOK)
                        {
                            richTextBox_state.Text = rm.GetString("String99", System.Threading.Thread.CurrentThread.CurrentUICulture);
                            isRead = false;
                            return false;
                        }

                        //是否成功启动激光器
                        if (isLDD_On && isShutter_On)
                        {
                            // Every check passed and the laser runs.
                            richTextBox_state.Text = rm.GetString("String69", System.Threading.Thread.CurrentThread.CurrentUICulture);
                            isRead = false;
                            return true;
                        }
                        else
                        {
                            // Every check passed but the laser is off. The G9 countdown starts and
                            // the read still returns true, so the controls are enabled.
                            richTextBox_state.Text = rm.GetString("String71", System.Threading.Thread.CurrentThread.CurrentUICulture);
                            isG9Read = true;
                            isRead = false;
                            return true;
                        }
                    }
                }
                else if (command == 0x49)
                {
                    // Combined live values polled on each tick: 550 ms, up to 29 bytes.
                    if (group == 0x42)
                    {
                        serialPort1.Write(data, 0, 7);
                        Thread.Sleep(550);
                        serialPort1.Read(rev_data, 0, 29);

                        if (nVer == 1)
                        {
                            // Version 1 ends at byte 24: currents at bytes 4 to 7, temperatures at
                            // 8 to 17 and power at 18 to 21.
                            if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[24] != '#')
                            {
                                isRead = false;
                                return false;
                            }

                            // Unlike the status group, this reply carries no limit current, so
                            // only the set and actual current boxes change.
                            double set_cur = 0.01 * ((rev_data[4] << 8) + rev_data[5]);
                            numericUpDown_Set_Current.Value = (decimal)set_cur;
                            double actual_cur = 0.01 * ((rev_data[6] << 8) + rev_data[7]);
                            if ((double)numericUpDown_Set_Current.Value <= globalTempError + actual_cur & (double)numericUpDown_Set_Current.Value >= -globalTempError + actual_cur)
                            {
                                isCurrent_OK = true;
                            }
                            else
                            {
                                isCurrent_OK = false;
                            }
                            label_actually_current.Text = actual_cur.ToString("f2");

                            double C1_set = 0.01 * ((rev_data[8] << 8) + rev_data[9]);
                            double C2_set = 0.01 * ((rev_data[10] << 8) + rev_data[11]);
                            double C1 = 0.01 * ((rev_data[12] << 8) + rev_data[13]);
                            double C2 = 0.01 * ((rev_data[14] << 8) + rev_data[15]);
                            double LD1 = 0.01 * ((rev_data[16] << 8) + rev_data[17]);

                            label_C1.Text = C1.ToString("f2");
                            label_C2.Text = C2.ToString("f2");
                            label_LD.Text = LD1.ToString("f2");
                            numericUpDown_C1.Value = (decimal)C1_set;
                            numericUpDown_C2.Value = (decimal)C2_set;

                            // The same C1 and C2 tolerance test as the temperature group refreshes
                            // isTempOK on every poll.
                            if (C1 <= globalTempError + C1_set & C1 >= -globalTempError + C1_set & C2 <= globalTempError + C2_set & C2 >= -globalTempError + C2_set)
                            {
                                isTempOK = true;
                                isRead = false;
                            }
                            else
                            {
                                isTempOK = false;
                                isRead = false;
                            }

                            // Power is a 32-bit count in units of 0.00001: 150000 is shown as
                            // 1.5000W.
                            double power = 0.00001 * ((rev_data[18] << 24) + (rev_data[19] << 16) + (rev_data[20] << 8) + rev_data[21]);
                            label_Power_Value.Text = power.ToString("f4") + "W";
                        }
                        else if (nVer == 2)
                        {
                            // Version 2 ends at byte 28, adds LD2 at bytes 18 and 19, moves power
                            // to 20 to 23 and adds humidity at byte 24.
                            if (rev_data[1] != command | rev_data[2] != 0x31 + group - 'A' | rev_data[28] != '#')
                            {
                                isRead = false;
                                return false;
                            }

                            double set_cur = 0.01 * ((rev_data[4] << 8) + rev_data[5]);
                            numericUpDown_Set_Current.Value = (decimal)set_cur;
                            double actual_cur = 0.01 * ((rev_data[6] << 8) + rev_data[7]);
                            if ((double)numericUpDown_Set_Current.Value <= globalTempError + actual_cur & (double)numericUpDown_Set_Current.Value >= -globalTempError + actual_cur)
                            {
                                isCurrent_OK = true;
                            }
                            else
                            {
                                isCurrent_OK = false;
                            }
                            label_actually_current.Text = actual_cur.ToString("f2");

                            double C1_set = 0.01 * ((rev_data[8] << 8) + rev_data[9]);
                            double C2_set = 0.01 * ((rev_data[10] << 8) + rev_data[11]);
                            double C1 = 0.01 * ((rev_data[12] << 8) + rev_data[13]);
                            double C2 = 0.01 * ((rev_data[14] << 8) + rev_data[15]);
                            double LD1 = 0.01 * ((rev_data[16] << 8) + rev_data[17]);
                            double LD2 = 0.01 * ((rev_data[18] << 8) + rev_data[19]);

                            label_C1.Text = C1.ToString("f2");
                            label_C2.Text = C2.ToString("f2");
                            label_LD.Text = LD1.ToString("f2");
                            label_LD2.Text = LD2.ToString("f2");
                            numericUpDown_C1.Value = (decimal)C1_set;
                            numericUpDown_C2.Value = (decimal)C2_set;

                            if (C1 <= globalTempError + C1_set & C1 >= -globalTempError + C1_set & C2 <= globalTempError + C2_set & C2 >= -globalTempError + C2_set)
                            {
                                isTempOK = true;
                                isRead = false;
                            }
                            else
                            {
                                isTempOK = false;
                                isRead = false;
                            }

                            double power = 0.00001 * ((rev_data[20] << 24) + (rev_data[21] << 16) + (rev_data[22] << 8) + rev_data[23]);
                            // Version 2 shows power with two decimals, so 150000 appears as 1.50W.
                            label_Power_Value.Text = power.ToString("f2") + "W";

                            // Humidity is one whole byte; an empty format string gives the general
                            // format, so 45 shows as "45%".
                            double humidity = rev_data[24];
                            label_Humi_Value.Text = humidity.ToString("") + "%";
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any throw, a timeout or a setter out of range, clears isRead so later user edits
                // are sent again.
                isRead = false;
                return false;
            }

            isRead = false;
            return true;
        }

        /// <summary>
        /// Reads the actual current through an ASCII hex exchange rather than the binary frames. It
        /// sends "01000012" followed by "0013", which is 0x12 + 1, and a carriage return. It
        /// returns the current and writes it into label_actually_current, or returns -1 when the
        /// reply does not start with "03" or parsing fails.
        /// </summary>
        public double SOLMEREX_ReadLDD()
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }

            string hexStr = "";
            string outStr = "";
            byte[] strData = new byte[50];

            double v;

            try
            {
                // (int)Command.Read_Actual_Current is 0x12, formatted as the two characters "12".
                hexStr = "010000" + ((int)Command.Read_Actual_Current).ToString("X2");
                int dec = (int)Command.Read_Actual_Current + 0x01;

                hexStr = hexStr + ((dec & 0xff00) >> 8).ToString("X2") + (dec & 0x00ff).ToString("X2") + "\r";

                serialPort1.Write(hexStr);
                Thread.Sleep(globalDelay);
                // Read may fill fewer than 50 bytes; the rest stay zero and decode as NUL
                // characters, so the string still has 50 characters for Substring.
                serialPort1.Read(strData, 0, 50);
                outStr = System.Text.Encoding.UTF8.GetString(strData);
                if (outStr.Substring(0, 2) != "03")
                {
                    return -1;
                }
                // Characters 8 to 11 hold hundredths in hex: "04E2" is 1250, so v becomes 12.50.
                v = 0.01 * To16Convert10(outStr.Substring(8, 4));


                label_actually_current.Text = v.ToString("f2");
            }
            catch (Exception)
            {
                return -1;
            }
            return v;
        }

        /// <summary>
        /// Reads one stored wave value. It sends 'G','7' with the two-byte address 0x488 + 2 ×
        /// index and returns bytes 4 and 5 of the reply as a 16-bit value, or -1 on failure. Since
        /// valid values are 0 to 65535, -1 cannot be mistaken for one.
        /// </summary>
        public int SOLMEREX_ReadWave(int index)
        {
            byte[] data = new byte[9];
            byte[] rev_data = new byte[9];
            data[0] = (byte)'@';

            int wave_value = 0;
            // Index 0 gives 0x488. The combo box reports -1 when nothing is selected, which gives
            // 0x486.
            int address = 0x488 + index * 0x02;

            try
            {
                data[1] = (byte)'G';
                data[2] = (byte)'7';
                data[3] = 0x02;
                data[4] = (byte)((address & 0xff00) >> 8);
                data[5] = (byte)(address & 0x00ff);
                // For index 0: 'G' ^ '7' ^ 0x02 ^ 0x04 ^ 0x88 = 0xFE, sent as 0x0F and 0x0E.
                data[6] = (byte)(((data[1] ^ data[2] ^ data[3] ^ data[4] ^ data[5]) & 0xF0) >> 4);
                data[7] = (byte)((data[1] ^ data[2] ^ data[3] ^ data[4] ^ data[5]) & 0x0F);
                data[8] = (byte)'#';

                serialPort1.Write(data, 0, 9);
                Thread.Sleep(80);
                serialPort1.Read(rev_data, 0, 9);

                // Only the digit echo at byte 2 and the '#' at byte 8 are checked.
                if (rev_data[2] != 0x37 | rev_data[8] != '#')
                {
                    isRead = false;
                    return -1;
                }
                wave_value = ((rev_data[4] << 8) + rev_data[5]);
            }
            catch (Exception)
            {
                isRead = false;
                return -1;
            }

            isRead = false;
            return wave_value;
        }



        /// <summary>
        /// Fetches model, serial and date text with a 'V','1' query ('V' ^ '1' = 0x67, sent as 0x06
        /// and 0x07) and writes them into the information labels. Replies starting "_NG" and other
        /// replies each show their own message and return false.
        /// </summary>
        public bool SOLMEREX_ReadInfo()
        {
            isRead = true;

            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            byte[] data = new byte[7];
            byte[] rev_data = new byte[150];
            data[0] = (byte)'@';
            data[1] = (byte)'V';
            data[2] = (byte)'1';
            data[3] = 0x00;
            data[4] = (byte)(((data[1] ^ data[2] ^ data[3]) & 0xF0) >> 4);
            data[5] = (byte)((data[1] ^ data[2] ^ data[3]) & 0x0F);
            data[6] = (byte)'#';

            try
            {
                serialPort1.Write(data, 0, 7);
                Thread.Sleep(50);
                // Up to 150 bytes after 50 ms; k is the count actually received, and only those
                // bytes are decoded.
                int k = serialPort1.Read(rev_data, 0, 150);

                string data_str = Encoding.Default.GetString(rev_data, 0, k);

                if (rev_data[0] == '%')
                {
                    // The model is the text between "%B:" and "%C:", and the serial the text
                    // between "%C:" and "%D:". If a marker is missing, IndexOf gives -1, Substring
                    // throws, and the catch shows String101.
                    string modelstr = data_str.Substring(data_str.IndexOf("%B:") + 3, data_str.IndexOf("%C:") - data_str.IndexOf("%B:") - 3);
                    label_model.Text = modelstr;

                    string snstr = data_str.Substring(data_str.IndexOf("%C:") + 3, data_str.IndexOf("%D:") - data_str.IndexOf("%C:") - 3);
                    label_sn.Text = snstr;

                    // Everything after "%D:" is the date field.
                    string datestr = data_str.Substring((data_str.IndexOf("%D:") + 3));
                    // Only a 10-character field is shown, as its first four characters, a dot,
                    // then the next two; any other length shows a single space.
                    if (datestr.Length != 10)
                        label_date.Text = " ";
                    else
                        label_date.Text = datestr.Substring(0, 4) + "." + datestr.Substring(4, 2);

                    return true;
                }
                else if (rev_data[0] == '_' && rev_data[1] == 'N' && rev_data[2] == 'G')
                {
                    MessageBox.Show(rm.GetString("String100", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    return false;
                }
                else
                {
                    MessageBox.Show(rm.GetString("String101", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    return false;
                }
            }
            catch (Exception)
            {
                MessageBox.Show(rm.GetString("String101", System.Threading.Thread.CurrentThread.CurrentUICulture));
                return false;
            }
        }

        /// <summary>
        /// Reads the time stored in the device as 12 ASCII digits at bytes 4 to 15, parsed into a
        /// number in the same yyyyMMddHHmm order as SOLMEREX_WriteTime. It returns -1 on a bad
        /// reply or an error.
        /// </summary>
        public long SOLMEREX_ReadTime()
        {
            byte[] data = new byte[7];
            byte[] rev_data = new byte[19];

            long time = 0;



            try
            {
                data[0] = (byte)'@';
                // 'Q','3' asks for the stored time; 'Q' ^ '3' = 0x62, sent as 0x06 and 0x02.
                data[1] = (byte)'Q';
                data[2] = (byte)'3';
                data[3] = 0x00;
                data[4] = (byte)(((data[1] ^ data[2] ^ data[3]) & 0xF0) >> 4);
                data[5] = (byte)((data[1] ^ data[2] ^ data[3]) & 0x0F);
                data[6] = (byte)'#';

                serialPort1.Write(data, 0, 7);

                Thread.Sleep(80);
                serialPort1.Read(rev_data, 0, 19);
                // Checks the digit echo at byte 2 and the '#' at byte 18 of the 19-byte reply.
                if (rev_data[2] != 0x33 | rev_data[18] != '#')
                {
                    isRead = false;
                    return -1;
                }

                byte[] str = new byte[12];

                // Bytes 4 to 15 are the twelve ASCII digits.
                for (int i = 0; i < 12; i++)
                    str[i] = rev_data[i + 4];
                string nowstr = Encoding.Default.GetString(str);
                // Convert.ToInt64 throws on anything but digits, giving -1 through the catch.
                // All-zero digits give 0, which both callers refuse.
                time = Convert.ToInt64(nowstr);

            }
            catch (Exception)
            {
                return -1;
            }
            return time;
        }
        /// <summary>
        /// Writes the local clock to the device as twelve ASCII digits in a 'Q','2' frame of length
        /// 12 (0x0C), and returns true only when the reply starts "_Q2".
        /// </summary>
        public bool SOLMEREX_WriteTime()
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            byte[] data = new byte[19];
            byte[] rev_data = new byte[6];
            string rv;

            // Same yyyyMMddHHmm order that SOLMEREX_ReadTime parses, so the two numbers compare as
            // points in time.
            string d = DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("dd") + DateTime.Now.ToString("HH") + DateTime.Now.ToString("mm");

            // Digits encode as one byte each here, giving the twelve bytes copied into positions 4
            // to 15.
            byte[] timebyte = Encoding.Default.GetBytes(d);



            try
            {

                data[0] = (byte)'@';
                data[1] = (byte)'Q';
                data[2] = (byte)'2';
                data[3] = 0x0C;
                data[4] = timebyte[0];
                data[5] = timebyte[1];
                data[6] = timebyte[2];
                data[7] = timebyte[3];
                data[8] = timebyte[4];
                data[9] = timebyte[5];
                data[10] = timebyte[6];
                data[11] = timebyte[7];
                data[12] = timebyte[8];
                data[13] = timebyte[9];
                data[14] = timebyte[10];
                data[15] = timebyte[11];

                // XOR of bytes 1 to 15, the letter, digit, length and all twelve digits, split
                // into nibbles.
                data[16] = (byte)(((data[1] ^ data[2] ^ data[3] ^ data[4] ^ data[5] ^ data[6] ^ data[7] ^ data[8] ^ data[9] ^ data[10] ^ data[11] ^ data[12] ^ data[13] ^ data[14] ^ data[15]) & 0xF0) >> 4);
                data[17] = (byte)((data[1] ^ data[2] ^ data[3] ^ data[4] ^ data[5] ^ data[6] ^ data[7] ^ data[8] ^ data[9] ^ data[10] ^ data[11] ^ data[12] ^ data[13] ^ data[14] ^ data[15]) & 0x0F);
                data[18] = (byte)'#';

                serialPort1.Write(data, 0, 19);

                Thread.Sleep(80);
                serialPort1.Read(rev_data, 0, 6);
                rv = System.Text.Encoding.UTF8.GetString(rev_data);
                if (rv.Substring(0, 3) != "_Q2")
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the port list each time the drop-down opens, so ports added since start show
        /// up. With no ports Items[0] throws and the empty catch leaves the list empty and nothing
        /// selected, which button_opencom_Click then reports with String103.
        /// </summary>
        private void comboBox_com_DropDown(object sender, EventArgs e)
        {
            try
            {
                comboBox_com.Items.Clear();
                string[] ports = SerialPort.GetPortNames();
                comboBox_com.Items.AddRange(ports);
                comboBox_com.SelectedItem = comboBox_com.Items[0];
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Opens or closes the port depending on the button caption: String5 means closed. Opening
        /// reads device information, the status group (which must succeed), groups B to E, the
        /// fault group and, on version 2, the extra groups and wave value, then enables the
        /// controls by the fault result and starts polling. Closing stops polling, closes the port
        /// and disables the controls.
        /// </summary>
        private void button_opencom_Click(object sender, EventArgs e)
        {
            if (button_opencom.Text == rm.GetString("String5", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                try
                {
                    // Guards the cast below; a list emptied by the drop-down handler leaves
                    // SelectedItem null.
                    if (comboBox_com.SelectedItem == null)
                    {
                        MessageBox.Show(rm.GetString("String103", System.Threading.Thread.CurrentThread.CurrentUICulture));
                        return;
                    }

                    serialPort1.PortName = (string)comboBox_com.SelectedItem;
                    // Same rate as set in the designer, 115200.
                    serialPort1.BaudRate = 115200;
                    serialPort1.Open();
                    comboBox_com.Enabled = false;
                    button_restart.Enabled = true;

                    button_opencom.Text = rm.GetString("String4", System.Threading.Thread.CurrentThread.CurrentUICulture);
                    // Alpha 100 gives a translucent green over the button's normal color.
                    button_opencom.BackColor = Color.FromArgb(100, 0, 255, 0);
                    // Clears the G9 countdown from any earlier session.
                    g9ReadCount = 0;

                    //第一次通讯发送读取所有参数
                    SOLMEREX_ReadInfo();
                    // The status group goes first because it sets nVer, which every later decoder
                    // uses for lengths and offsets; if it fails the method returns before polling
                    // starts.
                    if (!SOLMEREX_Read(0x47, 0x41))
                    {
                        MessageBox.Show(rm.GetString("String104", System.Threading.Thread.CurrentThread.CurrentUICulture));
                        return;
                    }


                    // A failure in groups B to E shows a message but the sequence continues.
                    if (!SOLMEREX_Read(0x47, 0x42))
                        MessageBox.Show(rm.GetString("String105", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    if (!SOLMEREX_Read(0x47, 0x43))
                        MessageBox.Show(rm.GetString("String106", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    if (!SOLMEREX_Read(0x47, 0x44))
                        MessageBox.Show(rm.GetString("String107", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    if (!SOLMEREX_Read(0x47, 0x45))
                        MessageBox.Show(rm.GetString("String108", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    // The fault read runs after the temperature group, so isTempOK is current. Its
                    // result drives the button enables below.
                    bool x = SOLMEREX_Read(0x48, 0x41);

                    if (nVer == 2)
                    {
                        SOLMEREX_Read(0x47, 0x4B);
                        SOLMEREX_Read(0x47, 0x4C);
                        SOLMEREX_Read(0x47, 0x4D);
                        // Uses the selected frequency index; with nothing selected SelectedIndex
                        // is -1.
                        int k = SOLMEREX_ReadWave(comboBox_Wave_Freq.SelectedIndex);
                        if (k < 0)
                        {
                            MessageBox.Show(rm.GetString("String109", System.Threading.Thread.CurrentThread.CurrentUICulture));
                            // A failed wave read returns before the enables and timer1.Start
                            // below, so polling does not begin.
                            return;
                        }
                        else
                        {
                            numericUpDown_Wave_Value.Value = k;
                        }
                    }



                    button_power.Enabled = x;
                    button_emergencystop.Enabled = x;
                    numericUpDown_PRF.Enabled = x;
                    // Gate, pulse track and FPK also stay disabled while alignment mode is on.
                    button_Gate.Enabled = x & !isAlignment;
                    button_PluseTrack.Enabled = x & !isAlignment;
                    button_PluseKill_FPK.Enabled = x & !isAlignment;
                    button_Light_Leak.Enabled = x;

                    // The caption shows the action the next click takes: String17 while running
                    // and String16 while off.
                    if (isLDD_On && isShutter_On)
                    {
                        button_power.Text = rm.GetString("String17", System.Threading.Thread.CurrentThread.CurrentUICulture);
                        button_power.BackColor = System.Drawing.Color.Gainsboro;

                    }
                    else {
                        button_power.Text = rm.GetString("String16", System.Threading.Thread.CurrentThread.CurrentUICulture);
                        button_power.BackColor = System.Drawing.Color.LightGreen;
                    }

                    // Enabled = true already starts a WinForms timer; Start() does the same again.
                    timer1.Enabled = true;
                    timer1.Start();
                }
                catch (Exception)
                {
                    // Open throws for a busy or missing port; the message names the selected port.
                    MessageBox.Show(comboBox_com.SelectedItem.ToString() + rm.GetString("String110", System.Threading.Thread.CurrentThread.CurrentUICulture), rm.GetString("String111", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    richTextBox_state.Text = rm.GetString("String112", System.Threading.Thread.CurrentThread.CurrentUICulture);
                }

            }
            else
            {
                try
                {
                    // Polling stops before the port closes so no tick reads from a closed port.
                    timer1.Stop();
                    serialPort1.Close();
                }
                catch (Exception)
                {

                }

                // Alpha 0 makes the back color fully transparent.
                button_opencom.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                button_opencom.Text = rm.GetString("String5", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_power.Enabled = false;
                button_emergencystop.Enabled = false;
                numericUpDown_Set_Current.Enabled = false;
                numericUpDown_PRF.Enabled = false;
                button_Gate.Enabled = false;
                button_PluseTrack.Enabled = false;
                button_PluseKill_FPK.Enabled = false;
                button_Light_Leak.Enabled = false;

                comboBox_com.Enabled = true;
                button_restart.Enabled = false;

                // A countdown pending from this session is dropped.
                isG9Read = false;
            }
        }
        /// <summary>
        /// Hashes a string to an int that depends only on its characters, which string.GetHashCode
        /// does not promise across runs. Even and odd characters feed two accumulators that each
        /// multiply by 33 ((h &lt;&lt; 5) + h) and XOR the next character; unchecked lets the
        /// products wrap. A one-character string breaks out before touching hash2, so hash2 keeps
        /// the seed value.
        /// </summary>
        public static int GetDeterministicHashCode(string str)
        {
            unchecked
            {
                int hash1 = 352654597;
                int hash2 = hash1;
                for (int i = 0; i < str.Length; i += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ str[i];
                    if (i == str.Length - 1)
                        break;
                    hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
                }
                // The odd-character accumulator is scaled by a second constant before the sum,
                // which also wraps.
                return hash1 + (hash2 * 1566083941);
            }
        }

        /// <summary>
        /// Runs on the UI thread every 3000 ms while the port is open. It reads the combined live
        /// values, the time counters and the fault group, enables controls by the fault result,
        /// runs the G9 countdown, and with an access account repeats the daily code and clock check
        /// every 44 ticks.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // A failed read only changes the status text; the later reads still run.
            if (!SOLMEREX_Read(0x49, 0x42))
                richTextBox_state.Text = rm.GetString("String113", System.Threading.Thread.CurrentThread.CurrentUICulture);

            if (!SOLMEREX_Read(0x47, 0x4D))
                richTextBox_state.Text = rm.GetString("String113", System.Threading.Thread.CurrentThread.CurrentUICulture);
            // The fault result x gates every control set below.
            bool x = SOLMEREX_Read(0x48, 0x41);
            button_power.Enabled = x;
            button_emergencystop.Enabled = x;
            // & binds tighter than |, so this reads (x and not locked) or isLicense or isAccess;
            // with isAccess true the boxes stay enabled even when x is false.
            numericUpDown_Set_Current.Enabled = x & !isLock | isLicense | isAccess;
            numericUpDown_C1.Enabled = x & !isLock | isLicense | isAccess;
            numericUpDown_C2.Enabled = x & !isLock | isLicense | isAccess;
            numericUpDown_PRF.Enabled = x;
            // The three pulse buttons also stay disabled in alignment mode.
            button_Gate.Enabled = x & !isAlignment;
            button_PluseTrack.Enabled = x & !isAlignment;
            button_PluseKill_FPK.Enabled = x & !isAlignment;
            button_Alignment_Mode.Enabled = x;
            button_Light_Leak.Enabled = x;

            // The countdown runs only while the fault read succeeds on a version 2 device.
            if (nVer == 2 && x)
            {
                if (isG9Read)
                {
                    // Each successful tick adds one; the re-read below happens at the tenth.
                    g9ReadCount++;
                    // Fires only on the tenth poll after the flag was set, which is about 30 s.
                    // The counter is not reset here, so another countdown needs g9ReadCount
                    // cleared, which happens when the port opens and after a restart.
                    if (g9ReadCount == 10)
                    {
                        SOLMEREX_Read(0x47, 0x4C);
                        isG9Read = false;
                        
                    }
                }
            }

            //检测密钥
            if (isAccess)
            {
                // Counts from 0 up to 43; the tick that finds 43 resets it and runs the check, so
                // the check runs about every 44 × 3 s = 132 s.
                if (isCheckTime < 43)
                {
                    isCheckTime++;
                }
                else
                {
                    isCheckTime = 0;

                    // Today's date as yyyyMMdd plus a fixed suffix is hashed into a six-digit
                    // code; the remainder lies between -999999 and 999999, so Math.Abs gives 0 to
                    // 999999.
                    string msgcheckpass = DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("dd");
                    int k1 = Math.Abs(GetDeterministicHashCode(msgcheckpass + "LICENSE_SALT_PLACEHOLDER") % 1000000);
                    // The current time as a yyyyMMddHHmm number, comparable with the stored device
                    // time.
                    string test_str = DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("dd") + DateTime.Now.ToString("HH") + DateTime.Now.ToString("mm");
                    long test = Convert.ToInt64(test_str);
                    long pass_time = SOLMEREX_ReadTime();

                    // Passes only when the local clock is not earlier than the stored time,
                    // today's code equals the accepted one and the stored time is not 0. A pass
                    // writes the current time back to the device; anything else shows String114.
                    if (test >= pass_time && k1 == check_num&& pass_time != 0)
                    {
                        SOLMEREX_WriteTime();
                    }
                    else
                    {
                        MessageBox.Show(rm.GetString("String114", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    }
                }
            }

        }

        /// <summary>
        /// Sends the C1 set point in hundredths on channel C1, so 25.50 goes out as 2550. The box
        /// allows 0 to 160.00, which fits the 16-bit field. Skipped while a read fills the box.
        /// </summary>
        private void numericUpDown_C1_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }
            SOLMEREX_Set((int)Command.Temperature_Set_Point, C1, (int)(100 * numericUpDown_C1.Value));

        }

        /// <summary>
        /// Same as C1 on channel C2.
        /// </summary>
        private void numericUpDown_C2_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }
            SOLMEREX_Set((int)Command.Temperature_Set_Point, C2, (int)(100 * numericUpDown_C2.Value));
        }

        /// <summary>
        /// Sends the set current only when it does not exceed the limit box; otherwise it shows a
        /// message with the limit. Skipped while a read fills the box.
        /// </summary>
        private void numericUpDown_set_current_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }

            if (numericUpDown_Set_Current.Value > numericUpDown_Max_Current.Value)
            {
                MessageBox.Show("设置电流应小于限制电流" + numericUpDown_Max_Current.Value + "A");
            }
            else
            {
                // Adding 0.5 before the int cast rounds the hundredths: 12.50 becomes 1250.5 and
                // is cut to 1250.
                SOLMEREX_Set((int)Command.Set_Current, (int)(0.5M + 100 * numericUpDown_Set_Current.Value));
            }
        }

        /// <summary>
        /// Changing the PRF box sends nothing; the value goes out only on Enter in
        /// numericUpDown_PRF_KeyDown.
        /// </summary>
        private void numericUpDown_PRF_ValueChanged(object sender, EventArgs e)
        {

        }

        private void numericUpDown_PEC_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// String31 on the gate button means the external source, so a click sends INT and shows
        /// String32 on grey; otherwise it sends EXT and shows String31 on green. The caption
        /// changes only after the device accepts.
        /// </summary>
        private void button_Gate_Click(object sender, EventArgs e)
        {
            if (button_Gate.Text == rm.GetString("String31", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Gate_Source, INT))
                    return;
                button_Gate.Text = rm.GetString("String32", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Gate.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Gate_Source, EXT))
                    return;

                button_Gate.Text = rm.GetString("String31", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Gate.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// String33 means on: a click sends OFF and shows String34 on grey, otherwise ON and
        /// String33 on green; a refused command leaves the caption as it was.
        /// </summary>
        private void button_PluseKill_FPK_Click(object sender, EventArgs e)
        {
            if (button_PluseKill_FPK.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.FPK_Enable, OFF))
                    return;

                button_PluseKill_FPK.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_PluseKill_FPK.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.FPK_Enable, ON))
                    return;

                button_PluseKill_FPK.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_PluseKill_FPK.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Same toggle pattern for pulse track; the 0x45 status read also sets this caption.
        /// </summary>
        private void button_PluseTrack_Click(object sender, EventArgs e)
        {
            if (button_PluseTrack.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Pulse_Track, OFF))
                    return;

                button_PluseTrack.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_PluseTrack.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Pulse_Track, ON))
                    return;

                button_PluseTrack.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_PluseTrack.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Closes the shutter first, then turns off the diode driver, also when the shutter command
        /// fails. The power button changes only when both commands succeed.
        /// </summary>
        private void button_emergencystop_Click(object sender, EventArgs e)
        {
            bool shutterOff = SOLMEREX_Set((int)Command.Enable_Shutter, OFF);
            if (shutterOff)
                isShutter_On = false;

            // The driver is switched off whether or not the shutter command succeeded.
            if (!SOLMEREX_Set((int)Command.Enable_LDD, OFF))
                return;

            isLDD_On = false;
            if (!shutterOff)
                return;

            button_power.Text = rm.GetString("String16", System.Threading.Thread.CurrentThread.CurrentUICulture);
            button_power.BackColor = System.Drawing.Color.LightGreen;
        }

        /// <summary>
        /// Repeats the status read every 100 ms or so until the actual current falls below 0.1 A.
        /// A status read that fails ends the wait, so a device that stops answering cannot hold it.
        /// </summary>
        private void LDD_Down_Wait()
        {
            do
            {
                // Runs on a worker thread. Each status read rewrites label_actually_current, which
                // the loop condition parses back.
                if (!SOLMEREX_Read(0x47, 0x41))
                    break;
                Thread.Sleep(100);
            }
            while (0.1 <= Convert.ToDouble(label_actually_current.Text));
        }

        /// <summary>
        /// String16 means off, so the click opens the shutter and then enables the driver; each
        /// step stops at the first failure. Switching off turns the driver off first, waits on a
        /// worker thread until the current falls below 0.1, and only then closes the shutter.
        /// </summary>
        private void button_power_Click(object sender, EventArgs e)
        {
            if (button_power.Text == rm.GetString("String16", System.Threading.Thread.CurrentThread.CurrentUICulture))//开启
            {
                // A refused shutter command leaves everything unchanged.
                if (!SOLMEREX_Set((int)Command.Enable_Shutter, ON))
                    return;


                isShutter_On = true;

                // If the driver is refused after the shutter opened, isShutter_On stays true and
                // the caption stays String16.
                if (!SOLMEREX_Set((int)Command.Enable_LDD, ON))
                    return;


                isLDD_On = true;

                button_power.Text = rm.GetString("String17", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_power.BackColor = System.Drawing.Color.Gainsboro;

                richTextBox_state.Text = rm.GetString("String69", System.Threading.Thread.CurrentThread.CurrentUICulture);
            }
            else//关闭
            {

                // The driver goes off before the shutter closes; a refusal shows String115 and
                // changes nothing else.
                if (!SOLMEREX_Set((int)Command.Enable_LDD, OFF))
                {
                    MessageBox.Show(rm.GetString("String115", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    return;
                }
                isLDD_On = false;
                richTextBox_state.Text = rm.GetString("String116", System.Threading.Thread.CurrentThread.CurrentUICulture) + "...";
                // The button stays disabled through the wait, so a second click cannot start
                // another sequence.
                button_power.Enabled = false;


                // A separate window is shown while the current falls.
                LDDFormDown lddFormDown = new LDDFormDown();
                lddFormDown.Show();

                // The worker copies the UI culture, so resource strings it writes come out in the
                // chosen language.
                var uiCulture = Thread.CurrentThread.CurrentUICulture;
                ThreadStart childref = new ThreadStart(() =>
                {
                    Thread.CurrentThread.CurrentUICulture = uiCulture;
                    LDD_Down_Wait();
                }
                );

                Thread childThread = new Thread(childref);
                // A background thread does not keep the process alive if the window closes.
                childThread.IsBackground = true;
                childThread.Start();
                // Join blocks the UI thread until the current drops, so lddFormDown is shown but
                // not repainted during the wait.
                childThread.Join();


                lddFormDown.Close();

                // The shutter closes only after the wait ends, when the current is below 0.1 or a
                // read has failed.
                if (!SOLMEREX_Set((int)Command.Enable_Shutter, OFF))
                    return;

                isShutter_On = false;

                button_power.Text = rm.GetString("String16", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_power.BackColor = System.Drawing.Color.LightGreen;
                // The button stays disabled here; the next tick re-enables it from the fault read.
                button_power.Enabled = false;
                richTextBox_state.Text = rm.GetString("String62", System.Threading.Thread.CurrentThread.CurrentUICulture);
            }
        }

        /// <summary>
        /// Fixed ten-second pause that button_restart_Click runs on a worker thread and joins.
        /// </summary>
        private void RestartWait()
        {
            Thread.Sleep(10000);
        }

        /// <summary>
        /// Sends the reset command. On success it stops polling, shows FormRestart, blocks for ten
        /// seconds, then resets the power caption and laser flags, clears the G9 countdown,
        /// re-reads the power monitor group and starts polling again. On failure String67 appears
        /// in a box and in the status area.
        /// </summary>
        private void button_restart_Click(object sender, EventArgs e)
        {
            if (!SOLMEREX_Set((int)Command.System_Reset))
            {
                MessageBox.Show(rm.GetString("String67", System.Threading.Thread.CurrentThread.CurrentUICulture));
                richTextBox_state.Text = rm.GetString("String67", System.Threading.Thread.CurrentThread.CurrentUICulture);
            }
            else
            {
                // SOLMEREX_Set restored polling when it returned, so it is stopped again for the
                // wait.
                timer1.Stop();
                FormRestart formRestart = new FormRestart();
                formRestart.Show();

                ThreadStart childref = new ThreadStart(RestartWait);
                Thread childThread = new Thread(childref);
                childThread.IsBackground = true;
                childThread.Start();
                // Join blocks the UI thread for the full ten seconds, so no tick runs during the
                // wait.
                childThread.Join();

                formRestart.Visible = false;

                button_power.Text = rm.GetString("String16", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_power.BackColor = System.Drawing.Color.LightGreen;

                // The device restarts with the laser off, so the flags and caption are reset
                // without asking.
                isLDD_On = false;
                isShutter_On = false;
                g9ReadCount = 0;
                // Re-reads the power switch, zero, calibration and motor state after the restart.
                SOLMEREX_Read(0x47, 0x4B);

                timer1.Start();
            }


        }

        private void SOLMEREXForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles the lock. When unlocked it locks again and re-enables the key box. When locked,
        /// a number is compared with today's code: a match also needs the stored device time check,
        /// then sets isAccess, stores the code and disables both menu items. Text that is not a
        /// number is compared with the super password, and equality clears isLock. Show_Change runs
        /// after any successful change.
        /// </summary>
        private void 解锁ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Text that clears isLock when entered exactly.
            String super_mode = "SUPER_PASSWORD_PLACEHOLDER";

            string mode = (输入密钥ToolStripMenuItem.Text.Trim());

            string msgcheckpass0 = DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("dd");
            // Same daily code formula as timer1_Tick, between 0 and 999999.
            int k0 = Math.Abs(GetDeterministicHashCode(msgcheckpass0 + "LICENSE_SALT_PLACEHOLDER") % 1000000);

            // Locking again leaves isAccess as it was.
            if (isLock == false)//已经开状态，要上锁
            {
                isLock = true;
                输入密钥ToolStripMenuItem.Enabled = true;
                解锁ToolStripMenuItem.Image = global::FENRARIA.Properties.Resources.上锁;
            }
            else//要解锁
            {
                try
                {
                    // Throws for text that is not a whole number; the empty catch then falls
                    // through to the password comparison.
                    int k = Convert.ToInt32(mode);
                    if (k == k0)
                    {
                        string test_str = DateTime.Now.ToString("yyyy") + DateTime.Now.ToString("MM") + DateTime.Now.ToString("dd") + DateTime.Now.ToString("HH") + DateTime.Now.ToString("mm");
                        long test = Convert.ToInt64(test_str);
                        // The stored device time must not be later than the local clock and must
                        // not be 0.
                        long pass_time = SOLMEREX_ReadTime();

                        if (test >= pass_time && k0 == k && pass_time != 0)
                        {
                            SOLMEREX_WriteTime();
                        }
                        else
                        {
                            MessageBox.Show(rm.GetString("String114", System.Threading.Thread.CurrentThread.CurrentUICulture));
                            return;
                        }

                        isAccess = true;
                        // Stored so timer1_Tick can repeat the comparison later.
                        check_num = k0;
                        输入密钥ToolStripMenuItem.Enabled = false;
                        // Both menu items are disabled, so the lock state cannot be changed again
                        // from the menu.
                        解锁ToolStripMenuItem.Enabled = false;
                        Show_Change();
                        return;
                    }
                    else
                    {
                        // A number that is not today's code returns here and never reaches the
                        // password comparison.
                        isAccess = false;
                        MessageBox.Show(rm.GetString("String117", System.Threading.Thread.CurrentThread.CurrentUICulture));
                        return;
                    }
                }
                catch (Exception) { }

                // Reached only by text that did not parse as an int.
                if (mode != super_mode)
                {
                    MessageBox.Show(rm.GetString("String118", System.Threading.Thread.CurrentThread.CurrentUICulture));
                    return;
                }
                else
                {
                    isLock = false;
                    // The key text is cleared and its box disabled once unlocked.
                    输入密钥ToolStripMenuItem.Text = "";
                    输入密钥ToolStripMenuItem.Enabled = false;
                    解锁ToolStripMenuItem.Image = global::FENRARIA.Properties.Resources.解锁;
                }
            }
            Show_Change();
        }


        private void numericUpDown_set_current_Enter(object sender, EventArgs e)
        {
        }

        private void numericUpDown_set_current_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter in the key box runs the unlock handler; that handler reads neither of its
        /// arguments, so nulls are passed.
        /// </summary>
        private void 输入密钥ToolStripMenuItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                解锁ToolStripMenuItem_Click(null, null);
            }
        }

        /// <summary>
        /// Enter sends the set current again even when the value has not changed; the limit check
        /// and rounding match the ValueChanged handler, and this message comes from the resource
        /// String119.
        /// </summary>
        private void numericUpDown_set_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (numericUpDown_Set_Current.Value > numericUpDown_Max_Current.Value)
                {
                    MessageBox.Show(rm.GetString("String119", System.Threading.Thread.CurrentThread.CurrentUICulture) + numericUpDown_Max_Current.Value + "A");
                }
                else
                {
                    SOLMEREX_Set((int)Command.Set_Current, (int)(0.5M + 100 * numericUpDown_Set_Current.Value));
                }
            }
        }

        /// <summary>
        /// Same on/off toggle as the other switches. No read sets this caption, so it shows
        /// UpdateUI's String34 until a click succeeds, and the first click sends ON.
        /// </summary>
        private void button_AutoStart_Click(object sender, EventArgs e)
        {
            if (button_AutoStart.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Auto_Start, OFF))
                    return;

                button_AutoStart.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_AutoStart.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Auto_Start, ON))
                    return;

                button_AutoStart.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_AutoStart.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Moves the X axis left by the box value, 1 to 1000, in a four-byte frame; the caption is
        /// not changed.
        /// </summary>
        private void button_X_Left_Click(object sender, EventArgs e)
        {
            SOLMEREX_Set((int)Command.Motor_X_Left, (int)numericUpDown_X_Motor.Value);
        }

        private void button_X_Right_Click(object sender, EventArgs e)
        {
            SOLMEREX_Set((int)Command.Motor_X_Right, (int)numericUpDown_X_Motor.Value);
        }

        private void button_Y_Left_Click(object sender, EventArgs e)
        {
            SOLMEREX_Set((int)Command.Motor_Y_Left, (int)numericUpDown_Y_Motor.Value);
        }

        private void button_Y_Right_Click(object sender, EventArgs e)
        {
            SOLMEREX_Set((int)Command.Motor_Y_Right, (int)numericUpDown_Y_Motor.Value);
        }

        /// <summary>
        /// Sends the wave set value, 0 to 4095, as the two-byte 'J','1' frame. Skipped while a read
        /// fills the box.
        /// </summary>
        private void numericUpDown_wave_set_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }

            SOLMEREX_Set((int)Command.Wave_Set, (int)numericUpDown_Wave_Set.Value);
        }

        /// <summary>
        /// Picking another frequency index reads that index's stored value into the value box; a
        /// failed read shows String109 and leaves the box as it was.
        /// </summary>
        private void comboBox_wavefreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }

            int k = SOLMEREX_ReadWave(comboBox_Wave_Freq.SelectedIndex);
            if (k < 0)
            {
                MessageBox.Show(rm.GetString("String109", System.Threading.Thread.CurrentThread.CurrentUICulture));
            }
            else
            {
                numericUpDown_Wave_Value.Value = k;
            }
        }

        private void numericUpDown_wave_value_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same toggle pattern for light leak detection; the version 2 status read also sets this
        /// caption.
        /// </summary>
        private void button_light_leak_Click(object sender, EventArgs e)
        {
            if (button_Light_Leak.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Light_Leak, OFF))
                    return;

                button_Light_Leak.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Light_Leak.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Light_Leak, ON))
                    return;

                button_Light_Leak.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Light_Leak.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Writes the value box to the address of the selected index through the channel overload,
        /// as the 'J','2' frame.
        /// </summary>
        private void button_set_wave_Click(object sender, EventArgs e)
        {
            SOLMEREX_Set((int)Command.Wave_Value, comboBox_Wave_Freq.SelectedIndex, (int)numericUpDown_Wave_Value.Value);
        }

        /// <summary>
        /// Enter resends the limit current in rounded hundredths, even when the value has not
        /// changed.
        /// </summary>
        private void numericUpDown_max_current_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SOLMEREX_Set((int)Command.Max_Current, (int)(0.5M + 100 * numericUpDown_Max_Current.Value));
            }
        }

        /// <summary>
        /// Sends the limit current in hundredths with rounding: 8.00 goes out as 800. Reads write
        /// this box with isRead set, so they do not echo.
        /// </summary>
        private void numericUpDown_max_current_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }
            SOLMEREX_Set((int)Command.Max_Current, (int)(0.5M + 100 * numericUpDown_Max_Current.Value));
        }

        /// <summary>
        /// Same toggle pattern for the power monitor output; the 0x4B read also sets this caption.
        /// </summary>
        private void button_power_switch_Click(object sender, EventArgs e)
        {
            if (button_power_switch.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Power_Switch, OFF))
                    return;

                button_power_switch.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_power_switch.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Power_Switch, ON))
                    return;

                button_power_switch.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_power_switch.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Sends the zero value unscaled, 0 to 4095.
        /// </summary>
        private void numericUpDown_power_zero_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }

            SOLMEREX_Set((int)Command.Power_Zero, (int)numericUpDown_power_zero.Value);
        }

        /// <summary>
        /// Sends calibration in hundredths: 2.55 goes out as 255; the 0x4B read divides by 100
        /// again.
        /// </summary>
        private void numericUpDown_power_cal_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
            {
                return;
            }

            SOLMEREX_Set((int)Command.Power_Cal, (int)(100 * numericUpDown_power_cal.Value));
        }

        /// <summary>
        /// Same toggle pattern for the motor driver, 'Y','2'; the 0x4B read also sets this caption.
        /// </summary>
        private void button_motor_control_Click(object sender, EventArgs e)
        {
            if (button_motor_control.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Motor_Onoff, OFF))
                    return;

                button_motor_control.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_motor_control.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Motor_Onoff, ON))
                    return;

                button_motor_control.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_motor_control.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Sends the minimum PRF times 1000 in a four-byte frame; the group B read divides by 1000
        /// to fill the box.
        /// </summary>
        private void numericUpDown_PRF_Min_ValueChanged(object sender, EventArgs e)
        {
            if (isRead == true)
                return;


            SOLMEREX_Set((int)Command.PRF_Min, 1000 * (int)numericUpDown_PRF_Min.Value);
        }

        /// <summary>
        /// Same as the minimum, for the maximum PRF.
        /// </summary>
        private void numericUpDown_PRF_Max_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            SOLMEREX_Set((int)Command.PRF_Max, 1000 * (int)numericUpDown_PRF_Max.Value);
        }



        /// <summary>
        /// Same toggle pattern; the 0x4C read also sets this caption.
        /// </summary>
        private void button_Q_Switch_Click(object sender, EventArgs e)
        {
            if (button_Q_Switch.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Q_Switch, OFF))
                    return;

                button_Q_Switch.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Q_Switch.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Q_Switch, ON))
                    return;

                button_Q_Switch.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Q_Switch.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Same toggle pattern; no read sets this caption, so the first click sends ON.
        /// </summary>
        private void button_Q_Switch_Button_Click(object sender, EventArgs e)
        {
            if (button_Q_Switch_Button.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Q_Switch_Button, OFF))
                    return;

                button_Q_Switch_Button.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Q_Switch_Button.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Q_Switch_Button, ON))
                    return;

                button_Q_Switch_Button.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Q_Switch_Button.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Same toggle pattern; no read sets this caption, so the first click sends ON.
        /// </summary>
        private void button_Q_Switch_Keep_Click(object sender, EventArgs e)
        {
            if (button_Q_Switch_Keep.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Q_Switch_Keep, OFF))
                    return;

                button_Q_Switch_Keep.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Q_Switch_Keep.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Q_Switch_Keep, ON))
                    return;

                button_Q_Switch_Keep.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Q_Switch_Keep.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        /// <summary>
        /// Sends 1 when the LD box is checked and 0 when not. MouseClick fires only on a mouse
        /// click, not when a read sets Checked, and version 1 sends nothing.
        /// </summary>
        private void checkBox_LD_MouseClick(object sender, MouseEventArgs e)
        {
            if (isRead | nVer == 1)
            {
                return;
            }


            SOLMEREX_Set((int)Command.LD_Temperature_Switch, checkBox_LD.Checked == false ? 0 : 1);

        }

        /// <summary>
        /// Same as the LD box, for LD2.
        /// </summary>
        private void checkBox_LD2_MouseClick(object sender, MouseEventArgs e)
        {
            if (isRead | nVer == 1)
            {
                return;
            }

            SOLMEREX_Set((int)Command.LD2_Temperature_Switch, checkBox_LD2.Checked == false ? 0 : 1);
        }

        /// <summary>
        /// Same as the LD box, for C1.
        /// </summary>
        private void checkBox_C1_MouseClick(object sender, MouseEventArgs e)
        {
            if (isRead | nVer == 1)
            {
                return;
            }


            SOLMEREX_Set((int)Command.C1_Temperature_Switch, checkBox_C1.Checked == false ? 0 : 1);
        }

        /// <summary>
        /// Same as the LD box, for C2.
        /// </summary>
        private void checkBox_C2_MouseClick(object sender, MouseEventArgs e)
        {
            if (isRead | nVer == 1)
            {
                return;
            }

            SOLMEREX_Set((int)Command.C2_Temperature_Switch, checkBox_C2.Checked == false ? 0 : 1);
        }

        /// <summary>
        /// Sends the current parameter unscaled as a two-byte value, 0 to 65535.
        /// </summary>
        private void numericUpDown_para_current_ValueChanged(object sender, EventArgs e)
        {

            if (isRead)
                return;

            SOLMEREX_Set((int)Command.Parameter_Current, (int)numericUpDown_para_current.Value);
        }

        /// <summary>
        /// Same for the C1 parameter.
        /// </summary>
        private void numericUpDown_para_C1_ValueChanged(object sender, EventArgs e)
        {

            if (isRead)
                return;

            SOLMEREX_Set((int)Command.Parameter_C1, (int)numericUpDown_para_C1.Value);

        }

        /// <summary>
        /// Same for the C2 parameter.
        /// </summary>
        private void numericUpDown_para_C2_ValueChanged(object sender, EventArgs e)
        {

            if (isRead)
                return;

            SOLMEREX_Set((int)Command.Parameter_C2, (int)numericUpDown_para_C2.Value);

        }

        /// <summary>
        /// Sends the ratio as one byte; its box allows 0 to 63.
        /// </summary>
        private void numericUpDown_para_radio_ValueChanged(object sender, EventArgs e)
        {
            if (isRead)
                return;

            
            SOLMEREX_Set((int)Command.Parameter_Radio, (int)numericUpDown_para_radio.Value);
            
        }

        /// <summary>
        /// Sends ten times the box value in a four-byte frame, so 50 goes out as 500; the 0x4D read
        /// divides by ten. The box maximum of 16777215 gives 167772150, which fits an int.
        /// </summary>
        private void numericUpDown_time_01_ValueChanged(object sender, EventArgs e)
        {

            if (isRead)
                return;

            SOLMEREX_Set((int)Command.Time_01, 10 * (int)numericUpDown_time_01.Value);

        }

        /// <summary>
        /// Same for the second time value.
        /// </summary>
        private void numericUpDown_time_02_ValueChanged(object sender, EventArgs e)
        {

            if (isRead)
                return;


            SOLMEREX_Set((int)Command.Time_02, 10 * (int)numericUpDown_time_02.Value);

        }

        /// <summary>
        /// Re-reads the parameter and Q switch group on demand.
        /// </summary>
        private void button_read_para_radio_Click(object sender, EventArgs e)
        {
            SOLMEREX_Read(0x47, 0X4C);
        }

        /// <summary>
        /// Enter sends the PRF. On version 2 it first checks the value against the PRF limit boxes;
        /// with a minimum of 10 and a maximum of 100, entering 120 shows the allowed range and
        /// re-reads group B, which puts the device's value back into the box.
        /// </summary>
        private void numericUpDown_PRF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (nVer == 2)
                {
                    if (numericUpDown_PRF_Max.Value < numericUpDown_PRF.Value | numericUpDown_PRF_Min.Value > numericUpDown_PRF.Value)
                    {
                        MessageBox.Show(numericUpDown_PRF_Min.Value + "kHz≤" + rm.GetString("String120", System.Threading.Thread.CurrentThread.CurrentUICulture) + "≤" + numericUpDown_PRF_Max.Value + "kHz");
                        SOLMEREX_Read(0x47, 0x42);
                        return;
                    }
                }

                // A read in progress blocks the send.
                if (isRead)
                    return;

                // Kilohertz times 1000, the scale the group B read divides by: 40 goes out as
                // 40000.
                SOLMEREX_Set((int)Command.Pulse_Repetition_Frequency, 1000 * (int)numericUpDown_PRF.Value);
            }
        }

        /// <summary>
        /// Same toggle pattern for alignment mode. isAlignment changes only in status reads, so the
        /// gate, pulse track and FPK enables follow on the next tick.
        /// </summary>
        private void button_Alignment_Mode_Click(object sender, EventArgs e)
        {
            if (button_Alignment_Mode.Text == rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (!SOLMEREX_Set((int)Command.Alignment_Mode, OFF))
                    return;

                button_Alignment_Mode.Text = rm.GetString("String34", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Alignment_Mode.BackColor = System.Drawing.Color.Gainsboro;
            }
            else
            {
                if (!SOLMEREX_Set((int)Command.Alignment_Mode, ON))
                    return;

                button_Alignment_Mode.Text = rm.GetString("String33", System.Threading.Thread.CurrentThread.CurrentUICulture);
                button_Alignment_Mode.BackColor = System.Drawing.Color.LightGreen;
            }
        }

        private void button_power_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

            }
        }


        /// <summary>
        /// The language changes only while the port is closed, when the button shows String5.
        /// Otherwise both radios are reset from ilanguage and String121 explains why.
        /// </summary>
        private void radioButton_ch_Click(object sender, EventArgs e)
        {
            if (button_opencom.Text == rm.GetString("String5", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                // Simplified Chinese culture for both resource lookups and number formatting.
                ChangeLanguage("zh-Hans");
                ilanguage = 0;

            }
            else
            {
                // The click has already checked this radio, so the previous choice is restored
                // from ilanguage.
                radioButton_ch.Checked = ilanguage == 0;
                radioButton_en.Checked = ilanguage == 1;
                MessageBox.Show(rm.GetString("String121", System.Threading.Thread.CurrentThread.CurrentUICulture));
            }

            
        }

        /// <summary>
        /// Same rule as the Chinese radio, switching to the neutral English culture.
        /// </summary>
        private void radioButton_en_Click(object sender, EventArgs e)
        {
            if (button_opencom.Text == rm.GetString("String5", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                ChangeLanguage("en");
                ilanguage = 1;

            }
            else
            {
                radioButton_ch.Checked = ilanguage == 0;
                radioButton_en.Checked = ilanguage == 1;
                MessageBox.Show(rm.GetString("String121", System.Threading.Thread.CurrentThread.CurrentUICulture));
            }
        }

        /// <summary>
        /// While the port is open, which the String4 caption shows, minimizing pauses polling and
        /// restoring the window starts it again. With the port closed, resizing leaves timer1
        /// alone.
        /// </summary>
        private void SOLMEREXForm_Resize(object sender, EventArgs e)
        {
            if (button_opencom.Text == rm.GetString("String4", System.Threading.Thread.CurrentThread.CurrentUICulture))
            {
                if (this.WindowState == FormWindowState.Minimized)  //判断是否最小化
                {
                    timer1.Stop();
                }
                else if (this.WindowState == FormWindowState.Normal || this.WindowState == FormWindowState.Maximized)
                {
                    timer1.Start();
                }
            }
        }
    }
}
