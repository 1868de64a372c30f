using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using DX_LASER;
using Xunit;

namespace LaserTests
{
    /// <summary>Each job of DXForm, through the form against the stand-in.</summary>
    public class DxTests : FormTest
    {
        StandIn standIn;

        /// <summary>Opens the port on a new stand-in and polls once, as the form's timer does.</summary>
        DXForm Open(params string[] options)
        {
            standIn = Own(new StandIn("dx", options));
            var form = Own(new DXForm());
            Get<ComboBox>(form, "comboBox_com").SelectedItem = standIn.Port;
            Click(form, "button_opencom_Click");
            Click(form, "timer1_Tick");
            return form;
        }

        static string Text(DXForm form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        static decimal Value(DXForm form, string control)
        {
            return Get<NumericUpDown>(form, control).Value;
        }

        /// <summary>Blanks a control without sending, and returns the value that the form's read then gives.</summary>
        static decimal ReadBack(DXForm form, string control, DXForm.Command command)
        {
            // Zero is the blank: every value read back in these tests is nonzero, so a nonzero
            // result shows that the read replaced it.
            Quiet(form, () => Get<NumericUpDown>(form, control).Value = 0);
            Assert.True(form.DX_Read((int)command));
            return Value(form, control);
        }

        /// <summary>Clicks a toggle, blanks its caption, and returns the caption that the form's read then gives.</summary>
        string ToggleAndReadBack(DXForm form, string button, string handler, DXForm.Command command)
        {
            Click(form, handler);
            // '?' is none of INT, EXT, ON or OFF, so any of those captions afterwards must have
            // been set by the read.
            Get<Button>(form, button).Text = "?";
            Assert.True(form.DX_Read((int)command));
            return Text(form, button);
        }

        [Fact]
        public void StartFillsThePortList()
        {
            standIn = Own(new StandIn("dx"));
            var form = Own(new DXForm());
            var ports = Get<ComboBox>(form, "comboBox_com");
            Assert.Contains(standIn.Port, ports.Items.Cast<string>());
            Assert.NotNull(ports.SelectedItem);
            Assert.Empty(Boxes);
        }

        [Fact]
        public void DropDownRefreshesThePortList()
        {
            var form = Own(new DXForm());
            standIn = Own(new StandIn("dx"));
            var ports = Get<ComboBox>(form, "comboBox_com");
            Assert.DoesNotContain(standIn.Port, ports.Items.Cast<string>());
            Click(form, "comboBox_com_DropDown");
            Assert.Contains(standIn.Port, ports.Items.Cast<string>());
        }

        [Fact]
        public void OpenReadsTheControllerAndCloseStopsPolling()
        {
            var form = Open();
            Assert.Equal("关闭串口", Text(form, "button_opencom"));
            Assert.Equal("35.00", Text(form, "label_SHG"));
            Assert.Equal("40.00", Text(form, "label_THG"));
            Assert.Equal("30.00", Text(form, "label_CB"));
            Assert.Equal(35.00m, Value(form, "numericUpDown_SHG"));
            Assert.Equal("INT", Text(form, "button_PRF"));
            Assert.Equal(10000m, Value(form, "numericUpDown_PRF"));
            Assert.Equal("INT", Text(form, "button_PEC"));
            Assert.Equal(100.0m, Value(form, "numericUpDown_PEC"));
            Assert.Equal("11.70", Text(form, "label_max_current"));
            Assert.Equal("INT", Text(form, "button_Gate"));
            Assert.Equal("ON", Text(form, "button_PluseTrack"));
            Assert.Equal("OFF", Text(form, "button_PluseKill_FPK"));
            Assert.Equal("等待开机...", Text(form, "richTextBox1"));
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            Assert.True(form.DX_Read((int)DXForm.Command.Enable_Shutter));
            Assert.True(form.isShutter_On);
            Assert.Empty(Boxes);

            // A second click on the same handler closes the port, after which the timer must be
            // stopped and all three groups disabled.
            Click(form, "button_opencom_Click");
            Assert.Equal("打开串口", Text(form, "button_opencom"));
            Assert.False(Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            Assert.False(Get<GroupBox>(form, "groupBox_power").Enabled);
            Assert.False(Get<GroupBox>(form, "groupBox_pluse").Enabled);
            Assert.False(Get<GroupBox>(form, "groupBox_temp").Enabled);
        }

        [Fact]
        public void PollingShowsTheControllerState()
        {
            var form = Open();
            // Both writes go straight to the controller, bypassing the controls, so only the next
            // poll can put the 250 hundredths (2.50 A) into the form.
            Assert.True(form.DX_Set((int)DXForm.Command.Set_Current, 250));
            Assert.True(form.DX_Set((int)DXForm.Command.Enable_LDD, 1));
            Thread.Sleep(500);
            Click(form, "timer1_Tick");
            Assert.Equal(2.50m, Value(form, "numericUpDown_set_current"));
            Assert.Equal("2.50", Text(form, "label_actually_current"));
            Assert.True(form.isLDD_On);
            Assert.Equal(Color.Green, Get<Label>(form, "label_Shutter_Gate").ForeColor);
            Assert.Equal("正在出光...", Text(form, "richTextBox1"));
            Assert.True(Get<GroupBox>(form, "groupBox_power").Enabled);
            Assert.True(Get<GroupBox>(form, "groupBox_pluse").Enabled);
            Assert.True(Get<GroupBox>(form, "groupBox_temp").Enabled);
            Assert.Empty(Boxes);
        }

        [Fact]
        public void TemperatureSetPointsReachTheController()
        {
            var form = Open();
            Change(form, "numericUpDown_SHG", 36.5m);
            Change(form, "numericUpDown_THG", 41.25m);
            // Both set points are zeroed without sending, so the values after DX_ReadTemperature
            // can only come from the controller.
            Quiet(form, () => { Get<NumericUpDown>(form, "numericUpDown_SHG").Value = 0; Get<NumericUpDown>(form, "numericUpDown_THG").Value = 0; });
            form.DX_ReadTemperature();
            Assert.Equal(36.5m, Value(form, "numericUpDown_SHG"));
            Assert.Equal(41.25m, Value(form, "numericUpDown_THG"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void CurrentSetPointReachesTheController()
        {
            var form = Open();
            Change(form, "numericUpDown_set_current", 5.5m);
            Assert.Equal(5.5m, ReadBack(form, "numericUpDown_set_current", DXForm.Command.Set_Current));
        }

        [Fact]
        public void PrfSourceAndValue()
        {
            var form = Open();
            // Open leaves the source at INT, so the click is expected to switch it to EXT,
            // confirmed by reading the source back; the PRF value control must be disabled while
            // the source is external.
            Assert.Equal("EXT", ToggleAndReadBack(form, "button_PRF", "button_PRF_Click", DXForm.Command.PRF_Source));
            Assert.False(Get<NumericUpDown>(form, "numericUpDown_PRF").Enabled);
            Click(form, "button_PRF_Click");
            Assert.Equal("INT", Text(form, "button_PRF"));

            Change(form, "numericUpDown_PRF", 20000);
            Assert.Equal(20000m, ReadBack(form, "numericUpDown_PRF", DXForm.Command.Pulse_Repetition_Frequency));
        }

        [Fact]
        public void PecSourceAndLevel()
        {
            var form = Open();
            Click(form, "button_PEC_Click");
            Assert.Equal("EXT", Text(form, "button_PEC"));
            // Each PEC_Source read comes before the check on the level control, so the test
            // expects its Enabled state to follow the source as read.
            form.DX_Read((int)DXForm.Command.PEC_Source);
            Assert.False(Get<NumericUpDown>(form, "numericUpDown_PEC").Enabled);
            Click(form, "button_PEC_Click");
            form.DX_Read((int)DXForm.Command.PEC_Source);
            Assert.True(Get<NumericUpDown>(form, "numericUpDown_PEC").Enabled);

            // 62.5 differs from the starting 100.0, so a stale value would fail the read-back.
            Change(form, "numericUpDown_PEC", 62.5m);
            Assert.Equal(62.5m, ReadBack(form, "numericUpDown_PEC", DXForm.Command.PEC_Level));
        }

        [Fact]
        public void GateSource()
        {
            var form = Open();
            Assert.Equal("EXT", ToggleAndReadBack(form, "button_Gate", "button_Gate_Click", DXForm.Command.Gate_Source));
            Get<Button>(form, "button_Gate").Text = "EXT";
            Assert.Equal("INT", ToggleAndReadBack(form, "button_Gate", "button_Gate_Click", DXForm.Command.Gate_Source));
        }

        [Fact]
        public void FirstPulseKillAndPulseTrack()
        {
            var form = Open();
            // Open leaves FPK OFF and pulse track ON, so each click is expected to flip its
            // caption to the other state, confirmed by a read.
            Assert.Equal("ON", ToggleAndReadBack(form, "button_PluseKill_FPK", "button_PluseKill_FPK_Click", DXForm.Command.FPK_Enable));
            Assert.Equal("OFF", ToggleAndReadBack(form, "button_PluseTrack", "button_PluseTrack_Click", DXForm.Command.Pulse_Track));
        }

        [Fact]
        public void PowerOnThenOffWaitsForTheCurrent()
        {
            var form = Open();
            Change(form, "numericUpDown_set_current", 8m);
            Click(form, "button_power_Click");
            Assert.Equal("关机", Text(form, "button_power"));
            form.DX_Read((int)DXForm.Command.Enable_LDD);
            form.DX_Read((int)DXForm.Command.Enable_Shutter);
            Assert.True(form.isLDD_On && form.isShutter_On);
            Thread.Sleep(1000);
            Assert.True(form.DX_ReadLDD() > 7.9);

            Click(form, "button_power_Click");
            Assert.True(form.DX_ReadLDD() < 0.1);
            form.DX_Read((int)DXForm.Command.Enable_LDD);
            form.DX_Read((int)DXForm.Command.Enable_Shutter);
            Assert.False(form.isLDD_On || form.isShutter_On);
            Assert.Equal("开机", Text(form, "button_power"));
            Assert.Equal("等待开机...", Text(form, "richTextBox1"));
            Assert.Empty(Boxes);
        }

        [Fact]
        public void EmergencyStopSwitchesShutterAndDiodeOff()
        {
            var form = Open();
            // The emergency stop must leave both shutter and diode reported off and the power
            // caption back at its off text.
            Click(form, "button_power_Click");
            Click(form, "button_emergencystop_Click");
            Assert.Equal("开机", Text(form, "button_power"));
            form.DX_Read((int)DXForm.Command.Enable_LDD);
            form.DX_Read((int)DXForm.Command.Enable_Shutter);
            Assert.False(form.isLDD_On || form.isShutter_On);

            // A shutter that does not close still leaves the diode switched off.
            form = Open("--shutter-stuck");
            Click(form, "button_power_Click");
            Click(form, "button_emergencystop_Click");
            Assert.Equal(new[] { "设置失败" }, Boxes);
            Assert.Equal("关机", Text(form, "button_power"));
            form.DX_Read((int)DXForm.Command.Enable_LDD);
            Assert.False(form.isLDD_On);
        }

        [Fact]
        public void RestartWaitsTenSecondsThenPollsAgain()
        {
            var form = Open();
            Click(form, "button_power_Click");
            var watch = Stopwatch.StartNew();
            Click(form, "button_restart_Click");
            Assert.True(watch.Elapsed.TotalSeconds >= 10);
            Assert.True(Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            form.DX_Read((int)DXForm.Command.Enable_LDD);
            Assert.False(form.isLDD_On);
            Assert.Empty(Boxes);
        }

        [Theory]
        [InlineData("钥匙开关异常", "--key-open", "--shutter-interlock-open")]
        [InlineData("光闸自锁异常", "--shutter-interlock-open", "--ldd-interlock-open")]
        [InlineData("LDD自锁异常", "--ldd-interlock-open")]
        public void StatusChecksRunInOrder(string text, params string[] options)
        {
            var form = Open(options);
            Assert.False(form.DX_Read((int)DXForm.Command.Read_Status));
            Assert.Equal(text, Text(form, "richTextBox1"));
            // A poll made while the status check fails must leave the power group disabled.
            Click(form, "timer1_Tick");
            Assert.False(Get<GroupBox>(form, "groupBox_power").Enabled);
        }

        [Fact]
        public void StatusWaitsForTheTemperature()
        {
            var form = Open();
            Change(form, "numericUpDown_SHG", 45m);
            form.isTempOK = form.DX_ReadTemperature();
            Assert.False(form.DX_Read((int)DXForm.Command.Read_Status));
            Assert.Equal("温度上升中...", Text(form, "richTextBox1"));
        }

        [Fact]
        public void RefusedWriteIsReportedAndChangesNothing()
        {
            var form = Open("--key-open");
            // Cleared so that only boxes raised by the power click are compared.
            Boxes.Clear();
            Click(form, "button_power_Click");
            Assert.Equal(new[] { "设置失败" }, Boxes);
            Assert.Equal("开机", Text(form, "button_power"));
        }

        [Fact]
        public void FailedReadStopsPolling()
        {
            var form = Open();
            Assert.True(form.DX_Set((int)DXForm.Command.System_Reset));
            Click(form, "timer1_Tick");
            Assert.Equal(new[] { "读取失败，请检查连接状态" }, Boxes);
            Assert.False(Get<System.Windows.Forms.Timer>(form, "timer1").Enabled);
            Assert.Equal("读取失败", Text(form, "richTextBox1"));
        }
    }
}
