/*
 * Opens /dev/ttyUSB0 through FormDriver.OnPort, triggers one of Form1's single-command buttons or
 * writes raw frames with SendFrame, then waits for the log text and checks the controls the reply
 * fills. Tests that depend on device state (clock, ID, mask, error bits) set it first with their
 * own frames before pressing the button under test. The record-query theory counts the device's
 * acknowledgements relative to what its log already held, because that log keeps earlier lines.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Comm.Tests
{
    public class CommandTests
    {
        /// <summary>
        /// The form's frames carry ID 0x11, which is why the log lines read "DC节点11" and the ack
        /// pattern reads "ID=11".
        /// </summary>
        const string Port = "/dev/ttyUSB0";

        static DateTime DeviceTime(FormDriver ui)
        {
            // Reads back the displayed device time in its fixed display pattern,
            // culture-independent.
            return DateTime.ParseExact(ui.Text("textBox_DisTimeNow"), "yyyy年MM月dd日 HH:mm:ss", CultureInfo.InvariantCulture);
        }

        [Fact]
        public void StateQueryShowsTheDeviceState()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                ui.Click("button_StateQuery");
                ui.WaitLog("FirmwareVersion: V3");
                Assert.Contains("DC节点11指令：系统状态查询", ui.Log);
                Assert.Equal("3", ui.Text("textBox_FirmwareVersion"));
                // The displayed device clock must be within 5 s of the local clock.
                Assert.True(Math.Abs((DeviceTime(ui) - DateTime.Now).TotalSeconds) < 5);
            }
        }

        [Fact]
        public void TimeAdjustSetsTheDeviceClockAndReadsItBack()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                // Command 0x03 with six BCD clock fields sets the device to a fixed past time, so
                // the adjust that follows has something to correct.
                ui.SendFrame(0x11, 0x03, new byte[] { 0x20, 0x01, 0x02, 0x03, 0x04, 0x05 });
                ui.WaitLog("当前时间：2020/01/02 03:04:05");

                ui.Click("button_TimeAdj");
                ui.WaitLog("FirmwareVersion");
                Assert.Contains("时间设置：", ui.Log);
                Assert.True(Math.Abs((DeviceTime(ui) - DateTime.Now).TotalSeconds) < 5);
            }
        }

        [Fact]
        public void FactoryResetAsksThenResetsAndSyncsTheClock()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                // With Cancel, the confirmation box must appear once and no reset may be sent.
                ui.AnswerBoxes(DialogResult.Cancel);
                ui.Click("button_Reset");
                FormDriver.Pump(300);
                Assert.Contains("确认复位系统？", ui.Boxes.Single());
                Assert.DoesNotContain("恢复出厂设置", ui.Log);

                // ID and mask are moved off their defaults first, so the default values after the
                // reset prove that it happened.
                ui.SendFrame(0x11, 0x08, new byte[] { 0x45, 0xF0 });
                ui.WaitLog("Dc Setting Succeed");
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("button_Reset");
                ui.WaitLog("FactorySetting Succeed");
                ui.WaitLog("FirmwareVersion");
                Assert.Contains("时间设置：", ui.Log);
                Assert.Contains("DcID=1  RcNum=1", ui.Log);
            }
        }

        [Fact]
        public void DcSettingRoundTripsThroughStateQuery()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                // RC1..RC8 map to bits 0..7: RC1, RC3 and RC8 give 1 + 4 + 128 = 133, which is
                // logged and shown as hex "85".
                bool[] rc = { true, false, true, false, false, false, false, true };
                ui.Get<TextBox>("textBox_disDcID").Text = "12";
                for (int i = 0; i < 8; i++)
                {
                    ui.Get<CheckBox>("checkBox_RC" + (i + 1)).Checked = rc[i];
                }
                ui.Click("button_DcSet");
                ui.WaitLog("Dc Setting Succeed");
                Assert.Contains("Dc设置：Rc Number = 85", ui.Log);

                // The controls are scrambled so that only the state reply can restore the expected
                // values.
                ui.Get<TextBox>("textBox_disDcID").Text = "0";
                for (int i = 0; i < 8; i++)
                {
                    ui.Get<CheckBox>("checkBox_RC" + (i + 1)).Checked = !rc[i];
                }
                ui.Click("button_StateQuery");
                ui.WaitLog("FirmwareVersion");
                Assert.Equal("12", ui.Text("textBox_disDcID"));
                Assert.Equal("85", ui.Text("textBox_DisRcNum"));
                Assert.Equal(rc, Enumerable.Range(1, 8).Select(i => ui.Get<CheckBox>("checkBox_RC" + i).Checked).ToArray());
            }
        }

        [Fact]
        public void ErrorQueryShowsCrcErrAfterACorruptedFrame()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                // Command 0x05 clears the device's error state; its reply leads to further traffic
                // ending in a state reply, which is awaited before the error query.
                ui.SendFrame(0x11, 0x05, new byte[0]);
                ui.WaitLog("FirmwareVersion");
                ui.Click("button_ErrQuery");
                ui.WaitLog("ErrState: 0x00  RcTimeout: 0x1E");
                Assert.Equal("NoErr", ui.Text("textBox_ErrState"));

                // The corrupted frame gets no reply and is not awaited; the next error query shows
                // bit 0x02, displayed as CrcErr.
                ui.SendFrame(0x11, 0x06, new byte[0], true);
                ui.Click("button_ErrQuery");
                ui.WaitLog("ErrState: 0x02");
                Assert.Equal("CrcErr", ui.Text("textBox_ErrState"));
                Assert.Equal("0x1E", ui.Text("textBox_RcTimeout"));
            }
        }

        [Fact]
        public void RamAndFlashStateShowTheRecordCounts()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                ui.Click("button_RamStateQuery");
                ui.WaitLog("RAM中数据：2");
                Assert.Equal("2", ui.Text("textBox_DisRamNum"));

                ui.Click("button_FlashStateQuery");
                // One Flash record of 14 bytes puts the current address at 14.
                ui.WaitLog("Flash中数据个数：1  Flash当前地址：14");
                Assert.Equal("1", ui.Text("textBox_DisFlashNum"));
            }
        }

        [Theory]
        [InlineData("button_RamQuery", true, "0C", "RAM 查询启动", "RAM 查询结束",
            "RcID=2  2026/12/01 08:30  Out=00300  In=00280  No Error", "RcID=3  2026/12/01 09:15  Out=00012  In=00009  LowPower")]
        [InlineData("button_FlashQuery", false, "0D", "Flash 查询启动", "Flash 查询结束",
            "RcID=1  2026/11/30 17:05  Out=01024  In=00998  CoverTimeout")]
        [InlineData("button_LastQuery", true, "0E", "Last 查询启动", "Last 查询结束",
            "RcID=2  2026/12/12 23:59  Out=00065  In=00070  PowerOff")]
        public void RecordQueryLogsEachRecordAndAcknowledgesWhenAnswering(string button, bool answering, string packCmd,
            string setup, string done, params string[] records)
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                // Matches the empty-data acknowledgement the form sends with the record command,
                // as logged by the device on this port; the baseline count excludes earlier runs.
                Regex ack = new Regex("RX ID=11 CMD=" + packCmd + " LEN=0");
                int acks = ack.Matches(FormDriver.DeviceLog(Port)).Count;
                ui.Get<CheckBox>("checkBox_SetAnswer").Checked = answering;

                ui.Click(button);
                ui.WaitLog(done);
                Assert.Contains(setup, ui.Log);
                foreach (string record in records)
                {
                    Assert.Contains("DC节点11：" + record, ui.Log);
                }
                // When answering, one acknowledgement is sent per record and textBox_DisTotalNum
                // counts them, e.g. 2 for RAM; when not answering, both are 0.
                int expected = answering ? records.Length : 0;
                Assert.Equal(expected.ToString(), ui.Text("textBox_DisTotalNum"));
                // Gives the device time to write the last acknowledgement to its log before it is
                // counted.
                FormDriver.Pump(200);
                Assert.Equal(acks + expected, ack.Matches(FormDriver.DeviceLog(Port)).Count);
            }
        }
    }
}
