/*
 * Drives SOLMEREXForm through its own handlers against a StandIn controller process, one process
 * per opened port, and checks captions, layout, read-backs and message boxes. Open starts a
 * StandIn, builds the form and opens the port with the form's button. Writes go through Change,
 * Click or Enter, and the value is then blanked without sending, so that a later SOLMEREX_Read
 * must refill it from the device. Boxes collects the text of every message box closed during Run,
 * and most tests end by asserting it is empty. The base class disposes the owned forms and
 * StandIns in reverse order.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FENRARIA;
using Xunit;

namespace LaserTests
{
    /// <summary>Each job of SOLMEREXForm, through the form against the stand-in.</summary>
    public class SolmerexTests : FormTest
    {
        /// <summary>
        /// Holds the StandIn from the most recent Open; a second Open replaces it, while the
        /// earlier one stays in the owned list until the test ends.
        /// </summary>
        StandIn standIn;
        /// <summary>
        /// Create shows the form only while this is true; the minimize test clears it first.
        /// </summary>
        bool shown = true;

        SOLMEREXForm Create()
        {
            // Own registers the form, so the base Dispose stops its timer1 and disposes it before
            // the StandIn that Open registered earlier.
            var form = Own(new SOLMEREXForm());
            if (shown)
                form.Show();
            return form;
        }

        /// <summary>Opens the port on a new stand-in with the form's own button.</summary>
        SOLMEREXForm Open(string mode, params string[] options)
        {
            // The StandIn constructor returns only after the ready line and the port link exist,
            // so the port is already there when the form is built and lists its ports.
            standIn = Own(new StandIn(mode, options));
            var form = Create();
            Get<ComboBox>(form, "comboBox_com").SelectedItem = standIn.Port;
            // Any message box raised while opening is closed and kept in Boxes, because Click runs
            // inside Run.
            Click(form, "button_opencom_Click");
            return form;
        }

        /// <summary>A version 2 device behind the lock: the test sets isAccess itself.</summary>
        SOLMEREXForm Unlocked()
        {
            // isAccess is set directly rather than through the lock menu, and Show_Change then
            // applies the wider layout with the motor group.
            var form = Open("v2");
            form.isAccess = true;
            form.Show_Change();
            return form;
        }

        static string Text(SOLMEREXForm form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        static decimal Value(SOLMEREXForm form, string control)
        {
            return Get<NumericUpDown>(form, control).Value;
        }

        static bool Visible(SOLMEREXForm form, string control)
        {
            return Get<Control>(form, control).Visible;
        }

        /// <summary>Blanks a control without sending, and returns the value that the form's read of the group then gives.</summary>
        static decimal ReadBack(SOLMEREXForm form, string control, int group)
        {
            // isRead is set during the blanking, so the 0 is never sent, and a nonzero result can
            // only have come from the read. For example, after C1 is changed to 27.5, the value is
            // blanked to 0 and the read of group 0x44 gives 27.5 again.
            Quiet(form, () => Get<NumericUpDown>(form, control).Value = 0);
            Assert.True(form.SOLMEREX_Read(0x47, group));
            return Value(form, control);
        }

        /// <summary>Types a PRF in kHz and presses Enter; returns the PRF that the device then holds.</summary>
        decimal SendPrf(SOLMEREXForm form, decimal kHz)
        {
            // Quiet keeps ValueChanged from sending, so only the Enter handler can send the value.
            // On version 2, 150 is refused and the read-back still gives the earlier 40.
            Quiet(form, () => Get<NumericUpDown>(form, "numericUpDown_PRF").Value = kHz);
            Enter(form, "numericUpDown_PRF_KeyDown");
            return ReadBack(form, "numericUpDown_PRF", 0x42);
        }

        /// <summary>Clicks a toggle, blanks its caption, and returns the caption that the form's read then gives.</summary>
        string ToggleAndReadBack(SOLMEREXForm form, string button, string handler, int group)
        {
            // The caption is set to "?" after the click, so a correct caption afterwards must come
            // from the read of the given group and not from the click itself.
            Click(form, handler);
            Get<Button>(form, button).Text = "?";
            Assert.True(form.SOLMEREX_Read(0x47, group));
            return Text(form, button);
        }

        /// <summary>Runs a click and tells whether a form of type T was visible at some time during it.</summary>
        bool ShownDuring<T>(SOLMEREXForm form, string handler) where T : Form
        {
            // A second thread samples OpenForms every 20 ms while the click blocks the test
            // thread. InvalidOperationException is swallowed because the collection can change
            // while it is being enumerated.
            bool seen = false, done = false;
            var watcher = new Thread(() =>
            {
                while (!done)
                {
                    try { seen |= Application.OpenForms.OfType<T>().Any(f => f.Visible); } catch (InvalidOperationException) { }
                    Thread.Sleep(20);
                }
            });
            watcher.Start();
            Click(form, handler);
            done = true;
            watcher.Join();
            return seen;
        }

        [Fact]
        public void StartShowsCaptionsPortsAndLayout()
        {
            // The port is never opened here; the StandIn only has to exist so that its port
            // appears in the combo box.
            standIn = Own(new StandIn("v2"));
            var form = Create();
            Assert.Equal("FENRARIA", form.Text);
            Assert.Equal("打开串口", Text(form, "button_opencom"));
            Assert.Equal("开机", Text(form, "button_power"));
            Assert.Contains(standIn.Port, Get<ComboBox>(form, "comboBox_com").Items.Cast<string>());
            Assert.Equal(new Size(1066, 612), form.Size);
            Assert.True(Visible(form, "button_Alignment_Mode"));
            Assert.False(Visible(form, "groupBox_motor"));

            // Setting nVer 2 and isAccess, then calling Show_Change, switches from the 1066-wide
            // layout to 1414 and swaps the alignment button for the motor group.
            form.nVer = 2;
            form.isAccess = true;
            form.Show_Change();
            Assert.Equal(new Size(1414, 612), form.Size);
            Assert.True(Visible(form, "groupBox_motor"));
            Assert.False(Visible(form, "button_Alignment_Mode"));

            // Only a form created after this culture change shows the English caption; the first
            // form keeps its Chinese ones.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            Assert.Equal("Open port", Text(Create(), "button_opencom"));
        }

        [Fact]
        public void LanguageSwitchesWhileThePortIsClosed()
        {
            // With no port open, the radio handlers switch every caption at once, including the
            // pulse-track OFF text; compare the refusal when the port is open.
            var form = Create();
            Click(form, "radioButton_en_Click");
            Assert.Equal("Open port", Text(form, "button_opencom"));
            Assert.Equal("Power on", Text(form, "button_power"));
            Assert.Equal("OFF", Text(form, "button_PluseTrack"));
            Click(form, "radioButton_ch_Click");
            Assert.Equal("打开串口", Text(form, "button_opencom"));
            Assert.Equal("关", Text(form, "button_PluseTrack"));
        }

        [Theory]
        [InlineData("v1", 1)]
        [InlineData("v2", 2)]
        public void OpenReadsTheDeviceAndDetectsTheVersion(string mode, int version)
        {
            // Both script modes report the same model, serial number, date and set points, and the
            // version is detected from the device. The extra limits, calibration and time fields
            // are only checked on version 2.
            var form = Open(mode);
            Assert.Equal(version, form.nVer);
            Assert.Equal("LASER-STUB", Text(form, "label_model"));
            Assert.Equal("SN0001", Text(form, "label_sn"));
            Assert.Equal("2024.10", Text(form, "label_date"));
            Assert.Equal(25m, Value(form, "numericUpDown_C1"));
            Assert.Equal("30.00", Text(form, "label_C2"));
            Assert.Equal(40m, Value(form, "numericUpDown_PRF"));
            Assert.Equal("内部", Text(form, "button_Gate"));
            Assert.Equal("等待开机...", Text(form, "richTextBox_state"));
            Assert.True(Get<Button>(form, "button_power").Enabled);
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            if (version == 2)
            {
                Assert.Equal(100m, Value(form, "numericUpDown_PRF_Max"));
                Assert.Equal(1000m, Value(form, "numericUpDown_para_current"));
                Assert.Equal(1.5m, Value(form, "numericUpDown_power_cal"));
                Assert.Equal("时间2：456", Text(form, "label_time_02"));
            }
            Assert.Empty(Boxes);

            // A second click on the same button closes the port: the caption returns, power is
            // disabled and the polling timer stops.
            Click(form, "button_opencom_Click");
            Assert.Equal("打开串口", Text(form, "button_opencom"));
            Assert.False(Get<Button>(form, "button_power").Enabled);
            Assert.False(Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
        }

        [Fact]
        public void PollingShowsMeasurementsFaultsAndRereadsParameters()
        {
            // The faults option makes the poll report three fault lines. The current is set to 3
            // before power-on, and the 500 ms wait lets the device report it.
            var form = Open("v2", "--faults=01,04,00,04");
            Change(form, "numericUpDown_Set_Current", 3m);
            Click(form, "button_power_Click");
            Thread.Sleep(500);
            // Calling timer1_Tick runs one poll at once instead of waiting for the timer; 3.00 A
            // comes back as 0.30W.
            Click(form, "timer1_Tick");
            Assert.Equal("3.00", Text(form, "label_actually_current"));
            Assert.Equal("0.30W", Text(form, "label_Power_Value"));
            Assert.Equal("45%", Text(form, "label_Humi_Value"));
            Assert.Equal("时间1：123", Text(form, "label_time_01"));
            Assert.Equal("正在出光...", Text(form, "richTextBox_state"));
            Assert.Equal("故障：字节7 位0\n故障：字节9 位2\n故障：字节11 位2\n", Text(form, "richTextBox_warnning").Replace("\r", ""));
            Assert.True(Get<Button>(form, "button_power").Enabled);

            // The tick after the emergency stop sets isG9Read. The counter is then put at 9 and
            // para_current blanked quietly, so the next tick must re-read the parameters and
            // restore 1000.
            Click(form, "button_emergencystop_Click");
            Click(form, "timer1_Tick");
            Assert.True(form.isG9Read);
            form.g9ReadCount = 9;
            Quiet(form, () => Get<NumericUpDown>(form, "numericUpDown_para_current").Value = 0);
            Click(form, "timer1_Tick");
            Assert.Equal(1000m, Value(form, "numericUpDown_para_current"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void TemperatureSetPointsReachTheDevice()
        {
            var form = Open("v1");
            // Change sends through ValueChanged, and the state text reports success; each set
            // point is then confirmed through group 0x44.
            Change(form, "numericUpDown_C1", 27.5m);
            Change(form, "numericUpDown_C2", 31.25m);
            Assert.Equal("设置成功", Text(form, "richTextBox_state"));
            Assert.Equal(27.5m, ReadBack(form, "numericUpDown_C1", 0x44));
            Assert.Equal(31.25m, ReadBack(form, "numericUpDown_C2", 0x44));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void CurrentSetPointOnChangeAndEnterAndMaximum()
        {
            var form = Open("v1");
            // The set current is sent both on change and on Enter. The Quiet set followed by Enter
            // shows that the Enter handler alone sends 6.25.
            Change(form, "numericUpDown_Set_Current", 5.5m);
            Assert.Equal(5.5m, ReadBack(form, "numericUpDown_Set_Current", 0x41));

            Quiet(form, () => Get<NumericUpDown>(form, "numericUpDown_Set_Current").Value = 6.25m);
            Enter(form, "numericUpDown_set_current_KeyDown");
            Assert.Equal(6.25m, ReadBack(form, "numericUpDown_Set_Current", 0x41));
            Change(form, "numericUpDown_Max_Current", 12m);
            Assert.Equal(12m, ReadBack(form, "numericUpDown_Max_Current", 0x41));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void PrfIsSentOnEnterAndReadBack()
        {
            var form = Open("v2");
            // 60 lies within the version 2 limits of 20 to 100 kHz, so the device accepts it.
            Assert.Equal(60m, SendPrf(form, 60));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void TogglesReachTheDevice()
        {
            var form = Open("v2");
            // Each toggle is confirmed through its own read group.
            Assert.Equal("外部", ToggleAndReadBack(form, "button_Gate", "button_Gate_Click", 0x42));
            Assert.Equal("开", ToggleAndReadBack(form, "button_PluseTrack", "button_PluseTrack_Click", 0x45));
            Assert.Equal("开", ToggleAndReadBack(form, "button_PluseKill_FPK", "button_PluseKill_FPK_Click", 0x43));
            Assert.Equal("开", ToggleAndReadBack(form, "button_Light_Leak", "button_light_leak_Click", 0x41));
            // With the caption preset to the second state, the next click sends the first state,
            // so the click acts on the current caption.
            Get<Button>(form, "button_Gate").Text = "外部";
            Assert.Equal("内部", ToggleAndReadBack(form, "button_Gate", "button_Gate_Click", 0x42));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void AlignmentModeOnVersion1()
        {
            var form = Open("v1");
            // Version 1 shows the alignment button, and the read of group 0x41 also sets
            // isAlignment.
            Assert.Equal("开", ToggleAndReadBack(form, "button_Alignment_Mode", "button_Alignment_Mode_Click", 0x41));
            Assert.True(form.isAlignment);
        }

        [Fact]
        public void PowerOnPowerOffAndEmergencyStop()
        {
            var form = Open("v2");
            Change(form, "numericUpDown_Set_Current", 3m);
            Click(form, "button_power_Click");
            Assert.Equal("关机", Text(form, "button_power"));
            // The read of group 0x41 refreshes isLDD_On and isShutter_On from the device.
            form.SOLMEREX_Read(0x47, 0x41);
            Assert.True(form.isLDD_On && form.isShutter_On);
            Thread.Sleep(500);

            // Power-off shows LDDFormDown while the current falls and closes it afterwards; the
            // read current must then be below 0.1.
            Assert.True(ShownDuring<LDDFormDown>(form, "button_power_Click"));
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LDDFormDown);
            Assert.Equal("开机", Text(form, "button_power"));
            Assert.Equal("已关机", Text(form, "richTextBox_state"));
            Assert.True(double.Parse(Text(form, "label_actually_current")) < 0.1);
            form.SOLMEREX_Read(0x47, 0x41);
            Assert.False(form.isLDD_On || form.isShutter_On);

            // An emergency stop straight after power-on also clears both the diode and the shutter
            // without any message box.
            Click(form, "button_power_Click");
            Click(form, "button_emergencystop_Click");
            Assert.Equal("开机", Text(form, "button_power"));
            form.SOLMEREX_Read(0x47, 0x41);
            Assert.False(form.isLDD_On || form.isShutter_On);
            Assert.Empty(Boxes);

            // The device stops answering while the current falls: the wait ends and the shutter
            // command fails, instead of the panel hanging until the device answers again.
            Change(form, "numericUpDown_Set_Current", 8m);
            Click(form, "button_power_Click");
            // The one-second wait and the tick let the reading reach the new current of 8 before
            // power-off starts.
            Thread.Sleep(1000);
            Click(form, "timer1_Tick");
            var resumed = new ManualResetEvent(false);
            // The thread waits until the diode is reported off, then sends SIGSTOP to the
            // StandIn's children so that the shutter command gets no answer. It sends SIGCONT once
            // the click returns, or after 5 s at most. Staying under 4 s shows the form gave up
            // waiting, and the caption stays at power-off because the shutter step failed.
            var device = new Thread(() => { while (form.isLDD_On) Thread.Sleep(1); standIn.Signal("STOP"); resumed.WaitOne(5000); standIn.Signal("CONT"); });
            device.Start();
            var watch = Stopwatch.StartNew();
            Click(form, "button_power_Click");
            resumed.Set();
            device.Join();
            Assert.True(watch.Elapsed.TotalSeconds < 4);
            Assert.Equal("关机", Text(form, "button_power"));

            // A shutter that does not close still leaves the diode switched off.
            form = Open("v2", "--shutter-stuck");
            Click(form, "button_power_Click");
            Click(form, "button_emergencystop_Click");
            Assert.Equal(new[] { "设置失败_NG#" }, Boxes);
            Assert.Equal("关机", Text(form, "button_power"));
            form.SOLMEREX_Read(0x47, 0x41);
            Assert.False(form.isLDD_On);
        }

        [Fact]
        public void RestartShowsFormRestartForTheWait()
        {
            var form = Open("v2");
            Click(form, "button_power_Click");
            // The optical power switch is toggled and its caption blanked, so the caption shown
            // after the restart comes from the restart's own re-read.
            Click(form, "button_power_switch_Click");
            Get<Button>(form, "button_power_switch").Text = "?";
            var watch = Stopwatch.StartNew();
            // The restart blocks for at least 10 s with FormRestart visible. Afterwards power is
            // off, the switch reads as on and polling runs again.
            Assert.True(ShownDuring<FormRestart>(form, "button_restart_Click"));
            Assert.True(watch.Elapsed.TotalSeconds >= 10);
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is FormRestart && f.Visible);
            Assert.Equal("开机", Text(form, "button_power"));
            Assert.False(form.isLDD_On);
            Assert.Equal("开", Text(form, "button_power_switch"));
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            form.SOLMEREX_Read(0x47, 0x41);
            Assert.False(form.isLDD_On || form.isShutter_On);
            Assert.Empty(Boxes);
        }

        [Fact]
        public void LockMenuRefusesWrongKeysAndLocksAgain()
        {
            // No port is needed here. "123456" gives the key error box, and any other text gives
            // the password error box; neither attempt unlocks.
            var form = Create();
            var key = Get<ToolStripTextBox>(form, "输入密钥ToolStripMenuItem");
            var item = Get<ToolStripMenuItem>(form, "解锁ToolStripMenuItem");
            key.Text = "123456";
            Click(form, "解锁ToolStripMenuItem_Click");
            key.Text = "not the password";
            Click(form, "解锁ToolStripMenuItem_Click");
            Assert.Equal(new[] { "密钥错误", "密码错误" }, Boxes);
            Assert.True(form.isLock);
            Assert.False(form.isAccess);

            // With isLock cleared by hand, the same menu item locks again, enables the key box
            // again and restores the item's image.
            form.isLock = false;
            key.Enabled = false;
            item.Image = null;
            Click(form, "解锁ToolStripMenuItem_Click");
            Assert.True(form.isLock);
            Assert.True(key.Enabled);
            Assert.NotNull(item.Image);
        }

        [Fact]
        public void AutoStartAndChannelEnables()
        {
            var form = Unlocked();
            Assert.True(Visible(form, "button_AutoStart"));
            // The auto-start toggle shows its new caption and the success text.
            Click(form, "button_AutoStart_Click");
            Assert.Equal("开", Text(form, "button_AutoStart"));
            Assert.Equal("设置成功", Text(form, "richTextBox_state"));

            // Each channel's box is set to the wanted state before its MouseClick handler sends
            // it, then flipped. The read of group 0x44 must then restore the sent state, and each
            // channel title label must follow it.
            var enabled = new[] { ("C1", false), ("C2", true), ("LD", false), ("LD2", true) };
            foreach (var (channel, on) in enabled)
            {
                Get<CheckBox>(form, "checkBox_" + channel).Checked = on;
                Call(form, "checkBox_" + channel + "_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Get<CheckBox>(form, "checkBox_" + channel).Checked = !on;
            }
            Assert.True(form.SOLMEREX_Read(0x47, 0x44));
            foreach (var (channel, on) in enabled)
            {
                Assert.Equal(on, Get<CheckBox>(form, "checkBox_" + channel).Checked);
                Assert.Equal(on, Visible(form, "label_title_" + channel));
            }
            Assert.Empty(Boxes);
        }

        [Fact]
        public void MotorStepsAndMotorSwitch()
        {
            var form = Unlocked();
            // The state text is cleared before each step, so every success text belongs to that
            // step.
            foreach (string handler in new[] { "button_X_Left_Click", "button_X_Right_Click", "button_Y_Left_Click", "button_Y_Right_Click" })
            {
                Get<RichTextBox>(form, "richTextBox_state").Text = "";
                Click(form, handler);
                Assert.Equal("设置成功", Text(form, "richTextBox_state"));
            }
            // The motor switch is confirmed through group 0x4B.
            Assert.Equal("开", ToggleAndReadBack(form, "button_motor_control", "button_motor_control_Click", 0x4B));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void WaveOutputAndChannelValues()
        {
            var form = Unlocked();
            Get<RichTextBox>(form, "richTextBox_state").Text = "";
            // Changing the wave set value sends it at once.
            Change(form, "numericUpDown_Wave_Set", 100);
            Assert.Equal("设置成功", Text(form, "richTextBox_state"));

            var channel = Get<ComboBox>(form, "comboBox_Wave_Freq");
            // Selecting channel 3 loads 0. Then 1234 is stored with the set button, channel 4
            // still shows 0 and channel 3 shows 1234 again, so the value is kept per channel.
            Run(() => channel.SelectedIndex = 3);
            Assert.Equal(0m, Value(form, "numericUpDown_Wave_Value"));
            Get<NumericUpDown>(form, "numericUpDown_Wave_Value").Value = 1234;
            Click(form, "button_set_wave_Click");
            Run(() => channel.SelectedIndex = 4);
            Assert.Equal(0m, Value(form, "numericUpDown_Wave_Value"));
            Run(() => channel.SelectedIndex = 3);
            Assert.Equal(1234m, Value(form, "numericUpDown_Wave_Value"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void OpticalPowerSwitchZeroAndCalibration()
        {
            var form = Unlocked();
            // The power switch, zero and calibration values are all confirmed through group 0x4B.
            Assert.Equal("开", ToggleAndReadBack(form, "button_power_switch", "button_power_switch_Click", 0x4B));
            Change(form, "numericUpDown_power_zero", 200);
            Change(form, "numericUpDown_power_cal", 2.5m);
            Assert.Equal(200m, ReadBack(form, "numericUpDown_power_zero", 0x4B));
            Assert.Equal(2.5m, ReadBack(form, "numericUpDown_power_cal", 0x4B));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void ParametersPrfLimitsAndTimes()
        {
            var form = Unlocked();
            // Six parameters spread over groups 0x4C, 0x42 and 0x4D are sent, then blanked
            // quietly, and the three reads together must restore every one of them.
            var values = new[] { ("numericUpDown_para_current", 1500m), ("numericUpDown_para_C1", 2500m), ("numericUpDown_para_C2", 2600m),
                ("numericUpDown_para_radio", 20m), ("numericUpDown_PRF_Min", 10m), ("numericUpDown_PRF_Max", 200m) };
            foreach (var (control, value) in values)
                Change(form, control, value);
            // The two times are checked through their labels, which the read of group 0x4D fills
            // as well.
            Change(form, "numericUpDown_time_01", 50);
            Change(form, "numericUpDown_time_02", 70);
            Quiet(form, () => { foreach (var (control, _) in values) Get<NumericUpDown>(form, control).Value = 0; });
            Assert.True(form.SOLMEREX_Read(0x47, 0x4C));
            Assert.True(form.SOLMEREX_Read(0x47, 0x42));
            Assert.True(form.SOLMEREX_Read(0x47, 0x4D));
            foreach (var (control, value) in values)
                Assert.Equal(value, Value(form, control));
            Assert.Equal("时间1：50", Text(form, "label_time_01"));
            Assert.Equal("时间2：70", Text(form, "label_time_02"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void QSwitchQSwitchKeepAndQSwitchButton()
        {
            var form = Open("v2");
            // The Q switch is confirmed through group 0x4C; the keep and button toggles are
            // checked by caption only, switching between on and off on each click.
            Assert.Equal("开", ToggleAndReadBack(form, "button_Q_Switch", "button_Q_Switch_Click", 0x4C));
            Click(form, "button_Q_Switch_Keep_Click");
            Assert.Equal("开", Text(form, "button_Q_Switch_Keep"));
            Assert.Equal("设置成功", Text(form, "richTextBox_state"));
            Click(form, "button_Q_Switch_Keep_Click");
            Assert.Equal("关", Text(form, "button_Q_Switch_Keep"));
            Click(form, "button_Q_Switch_Button_Click");
            Assert.Equal("开", Text(form, "button_Q_Switch_Button"));
            Assert.Equal("设置成功", Text(form, "richTextBox_state"));
            Click(form, "button_Q_Switch_Button_Click");
            Assert.Equal("关", Text(form, "button_Q_Switch_Button"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void MinimizingStopsPollingAndRestoringResumes()
        {
            shown = false; // without a window manager under Xvfb, a shown window cannot be minimized
            var form = Open("v2");
            var timer = Get<System.Windows.Forms.Timer>(form, "timer1");
            // The Resize handler is called directly because changing WindowState does not raise it
            // here; minimized stops timer1, and normal starts it again.
            form.WindowState = FormWindowState.Minimized;
            Click(form, "SOLMEREXForm_Resize");
            Assert.False(timer.Enabled);
            form.WindowState = FormWindowState.Normal;
            Click(form, "SOLMEREXForm_Resize");
            Assert.True(timer.Enabled);
        }

        [Theory]
        [InlineData("钥匙开关异常", "--key-open", "--shutter-interlock-open")]
        [InlineData("光闸自锁异常", "--shutter-interlock-open", "--ldd-interlock-open")]
        [InlineData("LDD自锁异常", "--ldd-interlock-open")]
        public void StatusChecksRunInOrder(string text, params string[] options)
        {
            // Each case opens one or two interlocks, and the state shows only the first failing
            // check in the order key, shutter, LDD. For example, an open key plus an open shutter
            // interlock reports only the key text. Power stays disabled and the status read fails.
            var form = Open("v2", options);
            Assert.False(Get<Button>(form, "button_power").Enabled);
            Assert.False(form.SOLMEREX_Read(0x48, 0x41));
            Assert.Equal(text, Text(form, "richTextBox_state"));
        }

        [Fact]
        public void StatusWaitsForTheTemperature()
        {
            var form = Open("v2");
            // After a new C1 set point of 45 has been read back, the status read fails and reports
            // that the temperature is rising.
            Change(form, "numericUpDown_C1", 45m);
            Assert.True(form.SOLMEREX_Read(0x47, 0x44));
            Assert.False(form.SOLMEREX_Read(0x48, 0x41));
            Assert.Equal("温度上升中...", Text(form, "richTextBox_state"));
        }

        [Fact]
        public void CurrentAboveTheMaximumIsRefused()
        {
            var form = Open("v1");
            // On version 1 the limit is 10. Setting 11 raises the same box both on change and on
            // Enter, and the read-back of 0 shows that the device never received 11.
            Change(form, "numericUpDown_Set_Current", 11m);
            Enter(form, "numericUpDown_set_current_KeyDown");
            Assert.Equal(2, Boxes.Count);
            Assert.All(Boxes, b => Assert.StartsWith("设置电流应小于限制电流10", b));
            Assert.Equal(0m, ReadBack(form, "numericUpDown_Set_Current", 0x41));
        }

        [Fact]
        public void PrfOutsideTheLimitsIsRefusedOnVersion2Only()
        {
            // Version 2 refuses 150 with one box and keeps 40. Version 1 accepts 150 without a
            // box, and Boxes keeps collecting across both forms, so it still holds one entry.
            Assert.Equal(40m, SendPrf(Open("v2"), 150));
            Assert.Equal(new[] { "20kHz≤重复频率≤100kHz" }, Boxes);
            Assert.Equal(150m, SendPrf(Open("v1"), 150));
            Assert.Single(Boxes);
        }

        [Fact]
        public void LanguageSwitchIsRefusedWhileThePortIsOpen()
        {
            // While the port is open, the switch is refused with a box; the caption stays at close
            // port and Chinese stays selected.
            var form = Open("v1");
            Click(form, "radioButton_en_Click");
            Assert.Equal(new[] { "请先关闭串口再切换语言" }, Boxes);
            Assert.Equal("关闭串口", Text(form, "button_opencom"));
            Assert.True(Get<RadioButton>(form, "radioButton_ch").Checked);
        }

        [Fact]
        public void WriteAnsweredNgIsReported()
        {
            // With the key open, the power-on write is answered NG, the box shows that answer, and
            // the caption stays at power-on.
            var form = Open("v2", "--key-open");
            Click(form, "button_power_Click");
            Assert.Equal(new[] { "设置失败_NG#" }, Boxes);
            Assert.Equal("开机", Text(form, "button_power"));
        }

        [Fact]
        public void FailedPollIsReported()
        {
            var form = Open("v2");
            // Once SOLMEREX_Set(0x07) has succeeded, the next poll fails; the state reports the
            // failure and power is disabled.
            Assert.True(form.SOLMEREX_Set(0x07));
            Click(form, "timer1_Tick");
            Assert.Equal("读取失败，请检查连接状态", Text(form, "richTextBox_state"));
            Assert.False(Get<Button>(form, "button_power").Enabled);
        }
    }
}
