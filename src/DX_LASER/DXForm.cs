/*
 * A WinForms panel that drives a laser controller over a serial port using ASCII hex frames.
 * Opening the port writes two settings, then reads back the device state; from then on timer1
 * polls the currents, the diode and shutter switches, the temperatures, PRF, PEC and the status
 * byte once a second. User edits and button clicks send writes through the DX_Set overloads. Reads
 * go through DX_Read, DX_ReadTemperature and DX_ReadLDD, which each write a frame, wait, read up
 * to 50 bytes and parse hex fields at fixed offsets; read answers start with 03 and write
 * acknowledgements with 02. The shared isRead flag stops the value-changed handlers from echoing
 * back values a read has just written into the controls, and each write stops timer1 for its
 * exchange and starts it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;

namespace DX_LASER
{
    public partial class DXForm : Form
    {
        public static int mainform_x;
        public static int mainform_y;
        /// <summary>
        /// True while DX_Read or DX_ReadTemperature is putting parsed values into controls. The
        /// ValueChanged handlers return at once while it is set, so a value shown from the device
        /// is not sent straight back as a write. Every exit path clears it again, including the
        /// catch blocks. Those blocks reset controls before clearing it for the same reason.
        /// </summary>
        public bool isRead = false;
        /// <summary>
        /// Milliseconds the read methods wait between writing a request and reading the reply.
        /// Writes use fixed waits of 100 or 120 ms instead.
        /// </summary>
        public int globalDelay = 20;
        /// <summary>
        /// Channel numbers placed in the channel byte of a frame: SHG 0, THG 1, LD 2, CB 3.
        /// </summary>
        public int SHG = 0;
        public int THG = 1;
        public int LD = 2;
        public int CB = 3;
        /// <summary>
        /// Values written as the single data byte of switch commands: OFF/ON for enables and
        /// INT/EXT for the source commands. The reads compare the reply digit with "1" rather than
        /// with these fields.
        /// </summary>
        public int OFF = 0;
        public int ON = 1;
        public int INT = 0;
        public int EXT = 1;

        /// <summary>
        /// 自锁信号
        /// </summary>
        public bool bPower = false;
        /// <summary>
        /// Filled from the bits of the Read_Status reply. Of these, only the key switch and the two
        /// interlock bits decide whether that read succeeds.
        /// </summary>
        public bool bShutter = false;
        public bool bKeySwitch = false;
        public bool bLDD = false;
        public bool bQSW = false;
        public bool bShutterInterlock = false;
        public bool bLDDInterlock = false;
        /// <summary>
        /// 温控误差
        /// </summary>
        public double globalTempError = 0.5;
        /// <summary>
        /// Results of the latest reads. isCurrent_OK is true when the set current is within
        /// globalTempError (0.5) of the measured current. isLDD_On and isShutter_On come from the
        /// Enable_LDD and Enable_Shutter readbacks. isTempOK holds the last DX_ReadTemperature
        /// result; while it is false, Read_Status reports failure.
        /// </summary>
        public bool isCurrent_OK = false;
        public bool isLDD_On = false;
        public bool isShutter_On = false;
        public bool isTempOK = false;

        /// <summary>
        /// 指令枚举
        /// </summary>
        public enum Command
        {
            /// <summary>
            /// 设置光闸开关 ON:1
            /// </summary>
            Enable_Shutter = 0x04,
            /// <summary>
            /// 重启
            /// </summary>
            System_Reset = 0x07,
            /// <summary>
            /// 读警告
            /// </summary>
            Read_Soft_Faults = 0x0C,
            /// <summary>
            /// 读故障
            /// </summary>
            Read_Board_Faults = 0x0D,
            /// <summary>
            /// 读取状态 bLDD.bShutter.0000.bQSW.bLDDInterlock.bShutterInterlock.bKeySwitch.bPower
            /// </summary>
            Read_Status = 0x0F,
            /// <summary>
            /// 设置电流开关 ON:1
            /// </summary>
            Enable_LDD = 0x10,
            /// <summary>
            /// 按不同的通道指令
            /// </summary>
            Set_Current = 0x11,
            /// <summary>
            /// 按不同的通道指令
            /// </summary>
            Read_Actual_Current = 0x12,
            /// <summary>
            /// 读取LDD电压
            /// </summary>
            Read_Diode_Voltage = 0x13,
            /// <summary>
            /// 按不同的通道指令
            /// </summary>
            Max_Current = 0x14,
            LDD_Hours = 0x15,
            /// <summary>
            /// SHG0,LD2,CB3
            /// </summary>
            Pulse_Repetition_Frequency = 0x21,
            /// <summary>
            /// 0:INT,1:EXT
            /// </summary>
            PRF_Source = 0x23,
            /// <summary>
            /// 0:INT,1:EXT
            /// </summary>
            Gate_Source = 0x24,
            /// <summary>
            /// 0:INT,1:EXT
            /// </summary>
            PEC_Source = 0x25,
            /// <summary>
            /// 0:OFF,1:ON
            /// </summary>
            FPK_Enable = 0x27,
            /// <summary>
            /// DX_Set(int, int) sends two data bytes for the FPK and LPK ramp time and rate,
            /// Set_Current, Max_Current, PEC_Level and the three burst counters. It sends three
            /// bytes for Pulse_Repetition_Frequency and Duty_Control_Width, and one byte for every
            /// other command.
            /// </summary>
            FPK_Ramp_Time = 0x28,
            FPK_Ramp_Rate = 0x29,
            /// <summary>
            /// 0:OFF,1:ON
            /// </summary>
            LPK_Enable = 0x2B,
            LPK_Ramp_Time = 0x2C,
            LPK_Ramp_Rate = 0x2D,
            /// <summary>
            /// 0:OFF,1:ON
            /// </summary>
            Pulse_Track = 0x2E,
            /// <summary>
            /// SHG0,THG1,LD2,CB3
            /// </summary>
            Temperature_Set_Point = 0x31,
            /// <summary>
            /// SHG0,THG1,LD2,CB3
            /// </summary>
            Actual_Temperature = 0x32,
            Duty_Control = 0x53,
            Duty_Control_Width = 0x54,
            PEC_Level = 0x55,
            /// <summary>
            /// 0:OFF,1:ON
            /// </summary>
            Burst_Status = 0x56,
            Burst_Count = 0x57,
            Burst_Rate = 0x58,
            Burst_Cycles = 0x59,
            Burst_Firing_Mode = 0x67,
            Burst_Trigger_Source = 0x68,
            Duty_Control_Mode = 0x69,
            Power_Monitor_Reading = 0x71,
            Flow_Reading = 0x74,
            Humidity_Reading = 0x76,
            Network_Address = 0x98,
        }

        public DXForm()
        {
            InitializeComponent();
            // Turned off for the worker thread of LDD_Down_Wait, which reads the port through
            // DX_ReadLDD.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Fills the port list and selects the first entry. With no ports, Items[0] throws
            // ArgumentOutOfRangeException, which lands in the catch and reports that no port was
            // found.
            try
            {
                string[] ports = SerialPort.GetPortNames();
                comboBox_com.Items.AddRange(ports);
                comboBox_com.SelectedItem = comboBox_com.Items[0];
            }
            catch (System.Exception)
            {
                MessageBox.Show("搜索不到串口");
                richTextBox1.Text = "搜索不到串口";
            }

        }


        #region 通讯协议
        /// <summary>
        /// 通讯总校验
        /// 返回校验值
        /// </summary>
        /// <param name="len">数据长度</param>
        /// <param name="data">数据缓冲区</param>
        /// <returns></returns>
        public static int CheckSum(int len, byte[] data)
        {
            int i = 0;
            int SendCheckSum = 0;

            // Sums the first len - 3 bytes of data, leaving out the trailing three. For example,
            // len 6 with bytes 1, 2, 3, ... gives 1 + 2 + 3 = 6. If len is 3 or less the loop does
            // not run and the result is 0. The sum is not masked, so it can exceed 0xFFFF.
            len = len - 3;

            for (i = 0; i < len; i++)
                SendCheckSum = SendCheckSum + data[i];
            return SendCheckSum;
        }
        /// <summary>
        /// 16进制字符串转换10进制
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private static Int32 To16Convert10(string str)
        {
            // Spaces are removed first, so "11 C6" and "11C6" both give 4550.
            str = str.Trim().Replace(" ", "");
            // A reply that is cut short or malformed throws, so it is a failed read for the
            // caller's catch, not a value of 0.
            return System.Int32.Parse(str, System.Globalization.NumberStyles.AllowHexSpecifier);
        }
        /// <summary>
        /// 不同数据通道的指令读取
        /// </summary>
        /// <param name="command"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public bool DX_Read(int command, int channel)
        {
            // Set before any control is touched, so writing a temperature into numericUpDown_SHG
            // or numericUpDown_THG does not fire a set command.
            isRead = true;
            // Old bytes are dropped from both buffers so that the Read below sees only the reply
            // to this request.
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            string str = "";
            string revdString = "";
            byte[] Data = new byte[50];

            try
            {
                //命令 00    通道 00    指令 00 校验 XX XX 00
                //   01020020220D
                str = "01" + "00" + channel.ToString("X2") + command.ToString("X2");
                // Frame layout: 01, length 00, channel, command, then a 16-bit checksum of 1 +
                // channel + command as four hex digits, then a CR. For channel 1 (THG) and
                // Actual_Temperature 0x32 the sum is 0x34, giving "010001320034\r".
                int sum = 1 + channel + command;
                str = str + ((sum & 0xFF00) >> 8).ToString("X2") + (sum & 0xFF).ToString("X2") + "\r";

                serialPort1.Write(str);
                Thread.Sleep(globalDelay);
                // Reads up to 50 bytes. If nothing arrives within the port's 200 ms ReadTimeout
                // this throws and the catch handles it. The string is always decoded from the
                // whole 50-byte buffer, so unfilled bytes appear as NUL characters after the
                // reply.
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);

                // A reply must start with 03. Any other start counts as a failed read and leaves
                // the controls unchanged.
                if (revdString.Substring(0, 2) != "03")
                {
                    isRead = false;
                    return false;
                }
                switch (command)
                {
                    case (int)Command.Actual_Temperature://读取实际温度
                        // The value is four hex digits at offset 8, in hundredths: "11C6" = 4550
                        // gives 45.50. Only SHG, THG and CB readings are displayed; a channel 2
                        // result is parsed but not shown.
                        double temp = 0.01 * To16Convert10(revdString.Substring(8, 4));
                        if (channel == SHG)
                            label_SHG.Text = temp.ToString("f2");
                        else if (channel == THG)
                            label_THG.Text = temp.ToString("f2");
                        else if (channel == CB)
                            label_CB.Text = temp.ToString("f2");
                        break;
                    case (int)Command.Temperature_Set_Point://读取设置温度
                        // Assigning Value throws when the number is outside the control's 0 to 160
                        // range. The catch then resets both set-point boxes to 0 while isRead is
                        // still true, so no write follows.
                        double temp2 = 0.01 * To16Convert10(revdString.Substring(8, 4));
                        if (channel == SHG)
                            numericUpDown_SHG.Value = (decimal)temp2;
                        else if (channel == THG)
                            numericUpDown_THG.Value = (decimal)temp2;
                        break;



                }
            }
            catch (System.Exception)
            {
                // On any failure, the display for the whole command is cleared, not just the one
                // channel. All three temperature labels go back to dashes, or both set points go
                // back to 0.
                switch (command)
                {
                    case (int)Command.Actual_Temperature://读取实际温度
                        label_SHG.Text = "——";
                        label_THG.Text = "——";
                        label_CB.Text = "——";
                        break;
                    case (int)Command.Temperature_Set_Point://读取设置温度
                        numericUpDown_SHG.Value = 0;
                        numericUpDown_THG.Value = 0;
                        break;
                }
                isRead = false;
                return false;
            }
            isRead = false;
            return true;
        }
        /// <summary>
        /// 读取指定指令值
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public bool DX_Read(int command)
        {
            isRead = true;
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            string str = "";
            string revdString = "";
            byte[] Data = new byte[50];

            try
            {
                //命令 00    指令 00 校验 XX XX 00
                //   0100200220
                str = "0100" + "00" + command.ToString("X2");
                // Frame layout: 01, length 00, channel 00, command, then a checksum of 1 +
                // command. For Enable_LDD 0x10 the sum is 0x11, giving "010000100011\r".
                int sum = 1 + command;
                str = str + ((sum & 0xFF00) >> 8).ToString("X2") + (sum & 0xFF).ToString("X2") + "\r";

                serialPort1.Write(str);
                Thread.Sleep(globalDelay);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);

                if (revdString.Substring(0, 2) != "03")
                {
                    isRead = false;
                    return false;
                }
                switch (command)
                {
                    case (int)Command.Enable_Shutter://读取光闸状态
                    {
                        // Switch readbacks use the single digit at offset 9, the low digit of the
                        // data byte, and treat only "1" as on.
                        label_Shutter_Gate.ForeColor = revdString.Substring(9, 1) == "1" ? System.Drawing.Color.Green : System.Drawing.Color.Red;
                        isShutter_On = revdString.Substring(9, 1) == "1";
                    }
                    break;
                case (int)Command.Set_Current://设置电流
                    {
                        // The set current comes back in hundredths: "0492" = 1170 gives 11.70, the
                        // control's maximum. Larger values throw on assignment and land in the
                        // catch. The catch resets the box to 0 while isRead is still set, so
                        // nothing is written back.
                        double cur = 0.01 * To16Convert10(revdString.Substring(8, 4));
                        numericUpDown_set_current.Value = (decimal)cur;
                    }
                    break;
                case (int)Command.Read_Actual_Current://实际电流
                    {
                        double cur = 0.01 * To16Convert10(revdString.Substring(8, 4));
                        // isCurrent_OK holds when the set value lies within ±globalTempError of
                        // the reading. With a set value of 10.00, a reading of 9.60 passes and a
                        // reading of 9.40 fails.
                        if ((double)numericUpDown_set_current.Value <= globalTempError + cur && (double)numericUpDown_set_current.Value >= -globalTempError + cur)
                            isCurrent_OK = true;
                        else
                            isCurrent_OK = false;
                        label_actually_current.Text = cur.ToString("f2");
                    }
                    break;
                case (int)Command.Max_Current://最大电流
                    {
                        double cur = 0.01 * To16Convert10(revdString.Substring(8, 4));
                        label_max_current.Text = cur.ToString("f2");
                    }
                    break;
                case (int)Command.Enable_LDD://读取电流状态 LDD IS ON 或 OFF
                    {
                        // Only the flag changes here. Read_Status and the port-open path read it
                        // later.
                        isLDD_On = revdString.Substring(9, 1) == "1";
                    }
                    break;
                case (int)Command.PRF_Source://读取PRF模式
                    {
                            button_PRF.Text = revdString.Substring(9, 1) == "1" ? "EXT" : "INT";
                            button_PRF.BackColor = revdString.Substring(9, 1) == "1" ? System.Drawing.Color.Plum : System.Drawing.Color.LightSkyBlue;
                            // As for PEC, the PRF value can only be edited while the source is internal.
                            numericUpDown_PRF.Enabled = revdString.Substring(9, 1) == "0";
                    }
                    break;
                case (int)Command.Pulse_Repetition_Frequency://读取PRF值
                    {
                        // PRF is six hex digits at offset 8, as a whole number: "002710" gives
                        // 10000. Values above the control's 1000000 maximum throw on assignment.
                        int prf = To16Convert10(revdString.Substring(8, 6));
                        numericUpDown_PRF.Value = prf;
                    }
                    break;
                case (int)Command.PEC_Source://读取PEC模式
                    {
                        button_PEC.Text = revdString.Substring(9, 1) == "1" ? "EXT" : "INT";
                        button_PEC.BackColor = revdString.Substring(9, 1) == "1" ? System.Drawing.Color.Plum : System.Drawing.Color.LightSkyBlue;
                        numericUpDown_PEC.Enabled = revdString.Substring(9, 1) == "0";
                    }
                    break;
                case (int)Command.PEC_Level://读取PEC值
                    {
                        // PEC is stored in tenths: "03E8" = 1000 gives 100.0, the control's
                        // default maximum. numericUpDown_PEC_ValueChanged writes Value × 10 back
                        // on the same scale.
                        double pec = 0.1 * To16Convert10(revdString.Substring(8, 4));
                        numericUpDown_PEC.Value = (decimal)pec;
                    }
                    break;
                case (int)Command.Gate_Source://读取门信号模式
                    {
                        button_Gate.Text = revdString.Substring(9, 1) == "1" ? "EXT" : "INT";
                        button_Gate.BackColor = revdString.Substring(9, 1) == "1" ? System.Drawing.Color.Plum : System.Drawing.Color.LightSkyBlue;
                    }
                    break;
                case (int)Command.Pulse_Track://脉冲跟踪
                    {
                        button_PluseTrack.Text = revdString.Substring(9, 1) == "1" ? "ON" : "OFF";
                        button_PluseTrack.BackColor = revdString.Substring(9, 1) == "1" ? System.Drawing.Color.LightGreen : System.Drawing.Color.Salmon;
                    }
                    break;
                case (int)Command.FPK_Enable://首脉冲抑制
                    {
                        button_PluseKill_FPK.Text = revdString.Substring(9, 1) == "1" ? "ON" : "OFF";
                        button_PluseKill_FPK.BackColor = revdString.Substring(9, 1) == "1" ? System.Drawing.Color.LightGreen : System.Drawing.Color.Salmon;
                    }
                    break;
                case (int)Command.Read_Status://读取状态码//bLDD.bShutter.0000.bQSW.bLDDInterlock.bShutterInterlock.bKeySwitch.bPower
                    {
                        // The status byte is two hex digits at offset 8, decoded bit by bit from
                        // bit 0: power, shutter, key switch, LDD, QSW, shutter interlock, LDD
                        // interlock. Bit 7 is not read. For example, "65" = 0110 0101 sets power,
                        // key switch and both interlocks, and clears shutter, LDD and QSW.
                        int num = To16Convert10(revdString.Substring(8, 2));
                        bPower = ((num & (int)Math.Pow(2, 0)) == 1);
                        bShutter = ((num & (int)Math.Pow(2, 1)) >> 1 == 1);
                        bKeySwitch = ((num & (int)Math.Pow(2, 2)) >> 2 == 1);
                        bLDD = ((num & (int)Math.Pow(2, 3)) >> 3 == 1);
                        bQSW = ((num & (int)Math.Pow(2, 4)) >> 4 == 1);
                        bShutterInterlock = ((num & (int)Math.Pow(2, 5)) >> 5 == 1);
                        bLDDInterlock = ((num & (int)Math.Pow(2, 6)) >> 6 == 1);

                        // The checks run in this order: key switch, shutter interlock, LDD
                        // interlock, then the temperature flag from the last DX_ReadTemperature.
                        // The first one that fails writes its message and returns false, and the
                        // timer then disables all three group boxes.
                        if (!bKeySwitch)
                        {
                            richTextBox1.Text = "钥匙开关异常";
                            isRead = false;
                            return false;
                        }
                        if (!bShutterInterlock)
                        {
                            richTextBox1.Text = "光闸自锁异常";
                            isRead = false;
                            return false;
                        }
                        if (!bLDDInterlock)
                        {
                            richTextBox1.Text = "LDD自锁异常";
                            isRead = false;
                            return false;
                        }
                        if (!isTempOK)
                        {
                            richTextBox1.Text = "温度上升中...";
                            isRead = false;
                            return false;

                        }

                        // Once all checks pass, the read returns true in both branches. The text
                        // only tells whether the diode and shutter readbacks are both on.
                        if (isLDD_On && isShutter_On)
                        {
                            richTextBox1.Text = "正在出光...";
                            isRead = false;
                            return true;
                        }
                        else if(!isLDD_On || !isShutter_On)
                        {
                            richTextBox1.Text = "等待开机...";
                            isRead = false;
                            return true;
                        }

                    }
                    break;


                }
            }
            catch (System.Exception)
            {
                // Only the current readings have a failure display. A failed switch, PRF, PEC or
                // status read leaves its controls as they were.
                switch (command)
                {
                    case (int)Command.Set_Current://设置电流
                        numericUpDown_set_current.Value = 0;
                        break;
                    case (int)Command.Read_Actual_Current://实际电流
                        label_actually_current.Text = "——";
                        break;
                    case (int)Command.Max_Current://最大电流
                        label_max_current.Text = "——";
                        break;
                }
                isRead = false;
                return false;
            }

            isRead = false;
            return true;
        }
        /// <summary>
        /// 读取四个温度
        /// </summary>
        /// <returns></returns>
        public bool DX_ReadTemperature()
        {
            // Makes four exchanges in a fixed order (SHG actual, THG actual, SHG set, THG set)
            // using the same Data buffer. Nothing is shown until all four replies pass, so a
            // single failure leaves every temperature control unchanged.
            isRead = true;
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            string str = "";
            string revdString = "";
            byte[] Data = new byte[50];
            double SHG_actually = 0;
            double THG_actually = 0;
            double SHG_set = 0;
            double THG_set = 0;
            try
            {
                //读取SHG实际温度
                str = "010000320033" + "\r";
                serialPort1.Write(str);
                Thread.Sleep(globalDelay);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);
                if (revdString.Substring(0, 2) != "03")
                {
                    isRead = false;
                    return false;
                }
                SHG_actually = 0.01 * To16Convert10(revdString.Substring(8, 4));
                Thread.Sleep(10);
                //读取THG实际温度
                str = "010001320034" + "\r";
                serialPort1.Write(str);
                Thread.Sleep(globalDelay);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);
                if (revdString.Substring(0, 2) != "03")
                {
                    isRead = false;
                    return false;
                }
                THG_actually = 0.01 * To16Convert10(revdString.Substring(8, 4));
                Thread.Sleep(10);
                //读取SHG设置温度
                str = "010000310032" + "\r";
                serialPort1.Write(str);
                Thread.Sleep(globalDelay);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);
                if (revdString.Substring(0, 2) != "03")
                {
                    isRead = false;
                    return false;
                }
                SHG_set = 0.01 * To16Convert10(revdString.Substring(8, 4));
                Thread.Sleep(10);
                //读取THG设置温度
                str = "010001310033" + "\r";
                serialPort1.Write(str);
                Thread.Sleep(globalDelay);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);
                if (revdString.Substring(0, 2) != "03")
                {
                    isRead = false;
                    return false;
                }
                THG_set = 0.01 * To16Convert10(revdString.Substring(8, 4));
                //输出
                label_SHG.Text = SHG_actually.ToString("f2");
                label_THG.Text = THG_actually.ToString("f2");
                numericUpDown_SHG.Value = (decimal)SHG_set;
                numericUpDown_THG.Value = (decimal)THG_set;
                // Returns true only when both actual temperatures are within ±globalTempError of
                // their set points. With a set point of 45.00, a reading of 45.40 passes and 45.60
                // fails. The port-open path and the timer store this result in isTempOK.
                if (SHG_actually <= (globalTempError + SHG_set) && SHG_actually >= (-globalTempError + SHG_set) && THG_actually <= (globalTempError + THG_set) && THG_actually >= (-globalTempError + THG_set))
                {
                    isRead = false;
                    return true;
                }
                else
                {
                    isRead = false;
                    return false;
                }

            }
            catch (System.Exception)
            {
                // A timeout, a bad hex field or an out-of-range set point all end here as false.
                // That also makes the next Read_Status fail on temperature.
                isRead = false;
                return false;
            }

        }
        /// <summary>
        /// 读取LDD状态
        /// </summary>
        /// <returns>电流大小</returns>
        public double DX_ReadLDD()
        {
            // This method never sets isRead. It also runs on the worker thread from LDD_Down_Wait,
            // and there it leaves the label to the UI thread.
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            string str = "";
            string revdString = "";
            byte[] Data = new byte[50];
            double cur;
            try
            {
                //读取LDD电流
                //命令 00    指令 00 校验 XX XX 00 //   0100120013
                str = "0100" + "00" + ((int)Command.Read_Actual_Current).ToString("X2");
                // Builds the same frame as DX_Read(Read_Actual_Current), but returns the number
                // instead of updating isCurrent_OK. It returns -1 on any failure, and because -1
                // is below 0.1 this also ends the LDD_Down_Wait loop.
                int sum = 1 + (int)Command.Read_Actual_Current;
                str = str + ((sum & 0xFF00) >> 8).ToString("X2") + (sum & 0xFF).ToString("X2") + "\r";
                serialPort1.Write(str);
                Thread.Sleep(globalDelay);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);
                if (revdString.Substring(0, 2) != "03")
                {

                    return -1;
                }
                cur = 0.01 * To16Convert10(revdString.Substring(8, 4));
                if (!InvokeRequired)
                    label_actually_current.Text = cur.ToString("f2");
            }
            catch (System.Exception)
            {
                return -1;
            }
            return cur;
        }
        /// <summary>
        /// 写(通道)-- 设置数值(双)
        /// </summary>
        /// <param name="command">指令</param>
        /// <param name="channel">通道</param>
        /// <param name="value">设置值</param>
        /// <returns>设置是否成功</returns>
        public bool DX_Set(int command, int channel, int value)
        {
            // timer1 is stopped for the whole exchange, so a tick cannot mix its reads into this
            // write, for instance while the failure MessageBox pumps messages. It is started again
            // on every exit, so after any write the timer runs whether or not it was running
            // before.
            timer1.Stop();
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            string str = "";
            string revdString = "";
            byte[] Data = new byte[50];
            try
            {
                // Frame layout: 00, length 02, channel, command, two data bytes, then a checksum
                // of 2 + channel + command + both data bytes. Setting SHG to 45.50 sends 4550 =
                // 0x11C6; the sum 2 + 0 + 0x31 + 0x11 + 0xC6 = 0x10A gives "0002003111C6010A\r".
                // Bits above 0xFFFF are dropped.
                str = "0002" + channel.ToString("X2") + command.ToString("X2");
                str = str + ((value & 0xFF00) >> 8).ToString("X2") + (value & 0xFF).ToString("X2");
                int sum = 2 + channel + command + ((value & 0xFF00) >> 8) + (value & 0xFF);
                str = str + ((sum & 0xFF00) >> 8).ToString("X2") + (sum & 0xFF).ToString("X2") + "\r";

                serialPort1.Write(str);
                Thread.Sleep(100);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);
                // An acknowledgement must start with 02. Any other start shows a failure message
                // and returns false, while a timeout or other exception returns false without a
                // message.
                if (revdString.Substring(0, 2) != "02")
                {
                    MessageBox.Show("设置失败");
                    timer1.Start();
                    return false;
                }
            }
            catch (System.Exception)
            {
                timer1.Start();
                return false;
            }
            timer1.Start();
            return true;

        }
        /// <summary>
        /// 写(0)-- 设置数值(无符号)
        /// </summary>
        /// <param name="command">指令</param>
        /// <param name="value">设置值</param>
        /// <returns>设置是否成功</returns>
        public bool DX_Set(int command, int value)
        {
            timer1.Stop();
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            string str = "";
            string revdString = "";
            byte[] Data = new byte[50];
            int sum = 0;
            try
            {
                // The data length depends on the command. PRF and duty width send three bytes, so
                // bits above 0xFFFFFF are dropped. The commands listed next send two bytes, so
                // bits above 0xFFFF are dropped. All others send one byte. Example: PRF 10000 =
                // 0x002710, sum 3 + 0x21 + 0x00 + 0x27 + 0x10 = 0x5B, giving
                // "00030021002710005B\r".
                if (command == (int)Command.Pulse_Repetition_Frequency | command == (int)Command.Duty_Control_Width)
                {
                    str = "000300" + command.ToString("X2");
                    str = str + ((value & 0xFF0000) >> 16).ToString("X2") + ((value & 0xFF00) >> 8).ToString("X2") + (value & 0xFF).ToString("X2");
                    sum = 3 + command + ((value & 0xFF0000) >> 16) + ((value & 0xFF00) >> 8) + (value & 0xFF);
                }
                else if (command == (int)Command.Set_Current | command == (int)Command.Max_Current | command == (int)Command.FPK_Ramp_Rate | command == (int)Command.FPK_Ramp_Time | command == (int)Command.LPK_Ramp_Rate | command == (int)Command.LPK_Ramp_Time | command == (int)Command.PEC_Level | command == (int)Command.Burst_Count | command == (int)Command.Burst_Rate | command == (int)Command.Burst_Cycles)
                {
                    str = "000200" + command.ToString("X2");
                    str = str + ((value & 0xFF00) >> 8).ToString("X2") + (value & 0xFF).ToString("X2");
                    sum = 2 + command + ((value & 0xFF00) >> 8) + (value & 0xFF);
                }
                else
                {
                    // One-byte frame. For Enable_LDD ON the sum is 1 + 0x10 + 1 = 0x12, giving
                    // "00010010010012\r".
                    str = "000100" + command.ToString("X2");
                    str += (value & 0xFF).ToString("X2");
                    sum = 1 + command + (value & 0xFF);
                }
                str = str + ((sum & 0xFF00) >> 8).ToString("X2") + (sum & 0xFF).ToString("X2") + "\r";

                serialPort1.Write(str);
                // Writes wait 120 ms before reading the acknowledgement, plus 30 ms more for
                // PEC_Level and LPK_Ramp_Rate.
                Thread.Sleep(120);
                if(command==(int)Command.PEC_Level|| command == (int)Command.LPK_Ramp_Rate)
                    Thread.Sleep(30);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);
                
                if (revdString.Substring(0, 2) != "02")
                {
                    MessageBox.Show("设置失败");
                    timer1.Start();
                    return false;
                }
                
                // After a successful Enable_LDD OFF, the method waits another 1.3 s before
                // returning, with timer1 still stopped.
                if (command == (int)Command.Enable_LDD & value == OFF)
                    Thread.Sleep(1300);
            }
            catch (System.Exception)
            {
                timer1.Start();
                return false;
            }
            timer1.Start();
            return true;
        }
        /// <summary>
        /// 写(0)-- 无数值
        /// </summary>
        /// <param name="command">指令</param>
        /// <returns>设置是否成功</returns>
        public bool DX_Set(int command)
        {
            timer1.Stop();
            if (serialPort1.IsOpen)
            {
                serialPort1.DiscardInBuffer();
                serialPort1.DiscardOutBuffer();
            }
            string str = "";
            string revdString = "";
            byte[] Data = new byte[50];
            int sum = 0;
            try
            {
                // Frame with no data: length "00", and the checksum is just the command. Example:
                // System_Reset gives "000000070007\r".
                str = "000000" + command.ToString("X2");

                sum = command;
                str = str + ((sum & 0xFF00) >> 8).ToString("X2") + (sum & 0xFF).ToString("X2") + "\r";

                serialPort1.Write(str);
                // Uses the same 100 ms wait and the same 02 acknowledgement rule as the channel
                // write.
                Thread.Sleep(100);
                serialPort1.Read(Data, 0, 50);
                revdString = System.Text.Encoding.UTF8.GetString(Data);

                if (revdString.Substring(0, 2) != "02")
                {
                    MessageBox.Show("设置失败");
                    timer1.Start();
                    return false;
                }

            }
            catch (System.Exception)
            {
                timer1.Start();
                return false;
            }
            timer1.Start();
            return true;
            #endregion
        }



        /// <summary>
        /// Rebuilds the list each time it opens, so ports added or removed since startup appear.
        /// With no ports, the Items[0] lookup throws and the empty list is left without a message.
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
            catch (System.Exception)
            {
            }

        }

        private void button_opencom_Click(object sender, EventArgs e)
        {
            // The button caption doubles as the open/closed state. The designer's caption means
            // the port is closed; the other branch runs after a successful open has changed the
            // caption.
            if (button_opencom.Text == "打开串口")
            {
                try
                {
                    if (comboBox_com.SelectedItem == null)
                    {
                        MessageBox.Show("请先选择一个COM口");
                        return;
                    }
                    serialPort1.PortName = comboBox_com.SelectedItem.ToString();
                    serialPort1.BaudRate = 115200;
                    serialPort1.Open();
                    comboBox_com.Enabled = false;
                    button_restart.Enabled = true;
                    button_opencom.Text = "关闭串口";
                    button_opencom.BackColor = Color.FromArgb(100, 0, 255, 0);
                    Thread.Sleep(10);
                    #region 读取一些值

                    // Startup sequence: switch the shutter on and enable pulse tracking, then read
                    // the temperatures, pulse settings, max current and status in order. Each
                    // DX_Set restarts timer1, but its ticks run on this UI thread and so wait for
                    // this handler, except while a message box is open. The interval is set to
                    // 1000 ms only at the end.
                    DX_Set((int)Command.Enable_Shutter, ON);//设置光闸开关
                    // Uses isLDD_On and isShutter_On as last read. On a first open no read has set
                    // them yet, so they hold false and the power button gets the same caption as
                    // after a power-off.
                    if (isLDD_On && isShutter_On)
                    {
                        button_power.Text = "关机";
                        button_power.BackColor = Color.Salmon;
                    }
                    else
                    {
                        button_power.Text = "开机";
                        button_power.BackColor = Color.LightGreen;
                    }
                    DX_Set((int)Command.Pulse_Track, ON);//设置脉冲跟踪调制
                    isTempOK = DX_ReadTemperature();//读取实际温度，设置温度
                    Thread.Sleep(10);
                    DX_Read((int)Command.PRF_Source);//读取PRF模式,使能按钮
                    DX_Read((int)Command.Pulse_Repetition_Frequency);//读取PRF值
                    DX_Read((int)Command.PEC_Source);//读取PEC模式,使能按钮
                    DX_Read((int)Command.PEC_Level);//读取PEC值
                    DX_Read((int)Command.Max_Current);//读取最大电流
                    DX_Read((int)Command.Gate_Source);//读取门信号模式
                    Thread.Sleep(10);
                    DX_Read((int)Command.Pulse_Track);
                    DX_Read((int)Command.FPK_Enable);
                    DX_Read((int)Command.LPK_Enable);

                    // The CB actual temperature is shown only through this reading.
                    DX_Read((int)Command.Actual_Temperature, CB);//读取实际温度
                    Thread.Sleep(10);
                    // The status read here does not enable the group boxes. They stay disabled
                    // until a timer tick gets a true Read_Status.
                    DX_Read((int)Command.Read_Status);//读取状态

                    timer1.Enabled = true;
                    timer1.Interval = 1000;
                    timer1.Start();
                    #endregion
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show("打开失败" + ex.ToString(), "提示!");
                    richTextBox1.Text = "串口打开失败";
                }

            }
            else
            {
                try
                {
                    // Closing stops polling first. Errors from Close are ignored, and the controls
                    // are reset to the closed state either way.
                    timer1.Stop();
                    serialPort1.Close();
                }
                catch (System.Exception)
                {
                }
                button_opencom.BackColor = Color.FromArgb(0, 255, 255, 255);
                button_opencom.Text = "打开串口";
                groupBox_pluse.Enabled = false;
                groupBox_power.Enabled = false;
                groupBox_temp.Enabled = false;
                comboBox_com.Enabled = true;
                button_restart.Enabled = false;
            }
        }

        #region 定时器
        /// <summary>
        /// Each tick reads the set current first as a connection check. If that fails, the tick
        /// stops the timer, shows a message and disables all three group boxes. Polling then stays
        /// off until something starts timer1 again, such as reopening the port.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //电源状态、温度状态
            #region

            Thread.Sleep(10);
            //读取当前电流
            if (!DX_Read((int)Command.Set_Current))
            {
                timer1.Stop();
                MessageBox.Show("读取失败，请检查连接状态");
                richTextBox1.Text = "读取失败";
                groupBox_temp.Enabled = false;
                groupBox_power.Enabled = false;
                groupBox_pluse.Enabled = false;
                return;
            }
            DX_Read((int)Command.Read_Actual_Current);
            Thread.Sleep(10);
            DX_Read((int)Command.Enable_LDD);

            DX_Read((int)Command.Enable_Shutter);//读取光闸状态

            // isTempOK must be refreshed before Read_Status, which reads it.
            isTempOK = DX_ReadTemperature();//读取实际温度，设置温度
            Thread.Sleep(10);

            DX_Read((int)Command.Pulse_Repetition_Frequency);
            DX_Read((int)Command.PEC_Level);

            //高压电源状态
            bool r = DX_Read((int)Command.Read_Status);
            // The three group boxes follow the status result on every tick. They are enabled only
            // when the key switch, both interlocks and the temperature all pass.
            groupBox_temp.Enabled = r;
            groupBox_power.Enabled = r;
            groupBox_pluse.Enabled = r;
            #endregion
        }
        #endregion

        #region 波长设置
        private void numericUpDown_SHG_ValueChanged(object sender, EventArgs e)
        {
            // Updates made by a read are skipped through isRead. A user edit sends the set point
            // for this box's channel in hundredths, e.g. 45.50 becomes 4550.
            if (isRead) return;
            DX_Set((int)Command.Temperature_Set_Point, SHG, (int)(numericUpDown_SHG.Value * 100));
        }
        private void numericUpDown_THG_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            DX_Set((int)Command.Temperature_Set_Point, THG, (int)(numericUpDown_THG.Value * 100));
        }
        #endregion
        #region 电源控制
        private void numericUpDown_set_current_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // The current goes out in hundredths through the two-byte path, e.g. 11.70 becomes
            // 1170.
            DX_Set((int)Command.Set_Current, (int)(100 * numericUpDown_set_current.Value));
        }
        #endregion

        #region 脉冲控制
        private void button_PRF_Click(object sender, EventArgs e)
        {
            // The caption is the only state checked. EXT switches to INT and enables the PRF box;
            // any other caption switches to EXT and disables it. The caption changes only after
            // the write is acknowledged.
            if (button_PRF.Text == "EXT")
            {
                if (!DX_Set((int)Command.PRF_Source, INT)) return;
                button_PRF.Text = "INT";
                button_PRF.BackColor = Color.LightSkyBlue;
                numericUpDown_PRF.Enabled = true;
            }
            else
            {
                if (!DX_Set((int)Command.PRF_Source, EXT)) return;
                button_PRF.Text = "EXT";
                button_PRF.BackColor = Color.Plum;
                numericUpDown_PRF.Enabled = false;
            }
        }

        private void numericUpDown_PRF_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // Sends whole hertz through the three-byte path of DX_Set. The box's 1000000 maximum
            // fits within 0xFFFFFF.
            DX_Set((int)Command.Pulse_Repetition_Frequency, (int)numericUpDown_PRF.Value);
        }

        private void button_PEC_Click(object sender, EventArgs e)
        {
            // Uses the same toggle pattern as PRF, for the PEC source and its value box.
            if (button_PEC.Text == "EXT")
            {
                if (!DX_Set((int)Command.PEC_Source, INT)) return;
                button_PEC.Text = "INT";
                button_PEC.BackColor = Color.LightSkyBlue;
                numericUpDown_PEC.Enabled = true;
            }
            else
            {
                if (!DX_Set((int)Command.PEC_Source, EXT)) return;
                button_PEC.Text = "EXT";
                button_PEC.BackColor = Color.Plum;
                numericUpDown_PEC.Enabled = false;
            }
        }
        private void numericUpDown_PEC_ValueChanged(object sender, EventArgs e)
        {
            if (isRead) return;
            // PEC goes out in tenths, matching the 0.1 scale of the PEC_Level read: 100.0 becomes
            // 1000.
            DX_Set((int)Command.PEC_Level, (int)(10 * numericUpDown_PEC.Value));
        }

        private void button_Gate_Click(object sender, EventArgs e)
        {
            // Same toggle as PRF, but the gate source has no value box to enable.
            if (button_Gate.Text == "EXT")
            {
                if (!DX_Set((int)Command.Gate_Source, INT)) return;
                button_Gate.Text = "INT";
                button_Gate.BackColor = Color.LightSkyBlue;
            }
            else
            {
                if (!DX_Set((int)Command.Gate_Source, EXT)) return;
                button_Gate.Text = "EXT";
                button_Gate.BackColor = Color.Plum;
            }
        }

        private void button_PluseKill_FPK_Click(object sender, EventArgs e)
        {
            // Toggles on the ON caption: ON sends OFF, any other caption sends ON, and the caption
            // follows only when the write succeeds.
            if (button_PluseKill_FPK.Text == "ON")
            {
                if (!DX_Set((int)Command.FPK_Enable, OFF)) return;
                button_PluseKill_FPK.Text = "OFF";
                button_PluseKill_FPK.BackColor = Color.Salmon;
            }
            else
            {
                if (!DX_Set((int)Command.FPK_Enable, ON)) return;
                button_PluseKill_FPK.Text = "ON";
                button_PluseKill_FPK.BackColor = Color.LightGreen;
            }
        }

        private void button_PluseTrack_Click(object sender, EventArgs e)
        {
            if (button_PluseTrack.Text == "ON")
            {
                if (!DX_Set((int)Command.Pulse_Track, OFF)) return;
                button_PluseTrack.Text = "OFF";
                button_PluseTrack.BackColor = Color.Salmon;
            }
            else
            {
                if (!DX_Set((int)Command.Pulse_Track, ON)) return;
                button_PluseTrack.Text = "ON";
                button_PluseTrack.BackColor = Color.LightGreen;
            }
        }
        #endregion

        private void button_emergencystop_Click(object sender, EventArgs e)
        {
            // Emergency stop closes the shutter, then switches the diode off even when the
            // shutter command failed. The power button changes only when both succeeded.
            bool shutterOff = DX_Set((int)Command.Enable_Shutter, OFF);
            if (!DX_Set((int)Command.Enable_LDD, OFF) || !shutterOff)
                return;

            button_power.Text = "开机";
            button_power.BackColor = Color.LightGreen;
        }
        private void LDD_Down_Wait()
        {
            // Polls every 500 ms until the current drops below 0.1. A failed read returns -1,
            // which also ends the loop.
            while (0.1 <= DX_ReadLDD())
            {
                Thread.Sleep(500);
            }
        }
        private void button_power_Click(object sender, EventArgs e)
        {
            if (button_power.Text == "开机")
            {
                // Power-on order is shutter first, then the diode. If either write fails the
                // caption stays as it was, and a failed diode write leaves the shutter as it was
                // just set.
                if (!DX_Set((int)Command.Enable_Shutter, ON))
                    return;
                if (!DX_Set((int)Command.Enable_LDD, ON))
                    return;
                button_power.Text = "关机";
                button_power.BackColor = Color.Salmon;
                richTextBox1.Text = "正在出光...";
            }

            else
            {
                // Power-off runs in reverse order: diode off (DX_Set adds its 1.3 s wait), wait
                // for the current to fall, then close the shutter.
                if (!DX_Set((int)Command.Enable_LDD, OFF))
                {
                    MessageBox.Show("电流下降失败");
                    return;
                }
                else
                {
                    richTextBox1.Text = "等待电流下降...";
                    mainform_x = this.Location.X;
                    mainform_y = this.Location.Y;

                    ThreadStart threadStart = new ThreadStart(LDD_Down_Wait);
                    Thread t = new Thread(threadStart);
                    t.IsBackground = true;
                    t.Start();
                    // Join blocks the UI thread until the current is below 0.1 or a read fails.
                    // Only then is the shutter closed.
                    t.Join();

                    if (!DX_Set((int)Command.Enable_Shutter, OFF))
                        return;

                    button_power.Text = "开机";
                    button_power.BackColor = Color.LightGreen;
                    richTextBox1.Text = "等待开机...";
                }
            }
        }

        private void RestartWait()
        {
            // A fixed 10 s wait, run on a thread that button_restart_Click joins.
            Thread.Sleep(10000);
        }
        private void button_restart_Click(object sender, EventArgs e)
        {
            if (!DX_Set((int)Command.System_Reset))
            {
                MessageBox.Show("重启失败");
                richTextBox1.Text = "重启失败";
            }
            else
            {
                // After an acknowledged reset, polling pauses while the UI thread waits 10 s on
                // RestartWait, and then timer1 starts again. DX_Set had already restarted the
                // timer, which is why it is stopped here first.
                timer1.Stop();
                ThreadStart threadStart = new ThreadStart(RestartWait);
                Thread t = new Thread(threadStart);
                t.IsBackground = true;
                t.Start();
                t.Join();
                timer1.Start();//重新启动定时器
            }

        }
    }
}
