/*
 * Presses each of Form1's batch buttons through FormDriver and checks the log text, labels, timers
 * and message boxes that the batch leaves behind. Segment cuts the shared log into one stretch per
 * port, using every name from SerialPort.GetPortNames as a boundary, so AssertEachStandIn can
 * check the two StandIns ports separately. AssertVerdict derives the expected OK or ERR word from
 * the log length and compares it with txtlen. Each test builds and disposes its own FormDriver,
 * and FormDriver's assembly attribute turns off parallel test runs, so tests never share the
 * ports.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Comm.Tests
{
    /// <summary>
    /// The batch flows visit every port the machine lists: the two device stand-ins and any
    /// serial port of the machine itself, which has no device behind it.
    /// </summary>
    public class BatchTests
    {
        /// <summary>
        /// Only these ports are expected to hold device replies; the machine's other listed ports
        /// still mark segment boundaries.
        /// </summary>
        static readonly string[] StandIns = { "/dev/ttyUSB0", "/dev/ttyUSB1" };

        /// <summary>The log from a port's name up to the next port's name.</summary>
        static string Segment(string log, string port)
        {
            int start = log.IndexOf(port);
            Assert.True(start >= 0, port + " missing from the log: " + log);
            // Each other port name is searched for from start onward; -1 and earlier hits are
            // dropped, and DefaultIfEmpty makes the last port's segment run to the log's end.
            // Example: port at 20, next name at 40, giving Substring(20, 20).
            int end = SerialPort.GetPortNames().Where(p => p != port).Select(p => log.IndexOf(p, start))
                .Where(i => i > start).DefaultIfEmpty(log.Length).Min();
            return log.Substring(start, end - start);
        }

        /// <summary>Each stand-in's part of the log holds every one of the texts.</summary>
        static void AssertEachStandIn(string log, params string[] texts)
        {
            foreach (string port in StandIns)
            {
                string part = Segment(log, port);
                foreach (string text in texts)
                {
                    Assert.Contains(text, part);
                }
            }
        }

        static void AssertVerdict(FormDriver ui, int perPort, string ok, string err)
        {
            // Example: with 3 listed ports and perPort 180, a log under 540 characters expects
            // err, otherwise ok, and txtlen must end with a space followed by that word.
            string verdict = ui.Log.Length < perPort * SerialPort.GetPortNames().Length ? err : ok;
            Assert.EndsWith(" " + verdict, ui.Text("txtlen"));
        }

        [Fact]
        public void StepOneSyncsAndQueriesEachPortAndStartsTheCountdown()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Every box is answered with OK, so the modal boxes of the batch flow don't stall
                // the test.
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("button1");
                AssertEachStandIn(ui.Log, "时间设置：", "DC节点11：当前时间：", "FirmwareVersion: V3");
                AssertVerdict(ui, 180, "OK正常", "ERR请检查");
                // The warning box must appear exactly when txtlen reports the ERR verdict, and not
                // otherwise.
                Assert.Equal(ui.Text("txtlen").EndsWith("ERR请检查"), ui.Boxes.Any(b => b.Contains("有异常，请确认！")));
                Assert.StartsWith("第一步完成!", ui.Text("LBL_Step1"));
                // Step one must leave the port closed when it finishes.
                Assert.False(ui.Port.IsOpen);

                // The countdown label starts at "120", so a change within 3 seconds shows that the
                // countdown is ticking.
                Assert.True(FormDriver.PumpUntil(() => ui.Text("LBL_2minute") != "120", 3000));
                Assert.True(ui.Get<Timer>("AutoSendTimer1").Enabled);
            }
        }

        [Fact]
        public void StepTwoQueriesFlashOnEachPortWithABoxAfterEach()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Boxes are answered on a 500 ms timer here, so each box stays up for up to half a
                // second before it is closed.
                ui.AnswerBoxes(DialogResult.OK, 500);
                ui.Click("button3");
                // One completion box is expected for every listed port, including ports with no
                // device behind them.
                foreach (string port in SerialPort.GetPortNames())
                {
                    Assert.Contains(ui.Boxes, b => b.Contains(port + "Flash查询完成，开始下一个！"));
                }
                // Exactly one match per StandIns port, so other ports add no record and no port is
                // queried twice.
                Assert.Equal(StandIns.Length, Regex.Matches(ui.Log, "RcID=1  2026/11/30 17:05  Out=01024  In=00998  CoverTimeout").Count);
                Assert.Equal(StandIns.Length, Regex.Matches(ui.Log, "Flash 查询结束").Count);
                Assert.Equal("第三步flash查询完成!", ui.Text("LBL_Step1"));
            }
        }

        [Fact]
        public void StepThreeQueriesRamOnEachPort()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("button2");
                AssertEachStandIn(ui.Log, "RcID=2  2026/12/01 08:30  Out=00300  In=00280  No Error",
                    "RcID=3  2026/12/01 09:15  Out=00012  In=00009  LowPower", "RAM 查询结束");
                Assert.Contains("RAM查询完成! 开始下一步测试", ui.Log);
                Assert.StartsWith("第二步RAM查询完成!", ui.Text("LBL_Step1"));
            }
        }

        [Fact]
        public void BatchInitResetsEachPortAndSyncsItsClock()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Each device first gets command 0x08 with a non-default ID and mask, so the later
                // "DcID=1  RcNum=1" can only come from the batch reset.
                foreach (string port in StandIns)
                {
                    ui.Choose(port);
                    ui.SendFrame(0x11, 0x08, new byte[] { 0x45, 0xF0 });
                    ui.WaitLog("Dc Setting Succeed");
                    // The log is cleared so that the next port's WaitLog cannot be satisfied by
                    // the previous port's reply.
                    ui.Get<RichTextBox>("ReceiveText").Text = "";
                }
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("button4");
                AssertEachStandIn(ui.Log, "恢复出厂设置", "FactorySetting Succeed", "时间设置：", "DcID=1  RcNum=1");
                // The log must end with the completion text, so nothing is logged after it.
                Assert.EndsWith("批量初始化完成！", ui.Log);
                Assert.Equal("批量初始化完成！", ui.Text("LBL_Step1"));
            }
        }

        [Fact]
        public void BatchOfflineCountAsksEachPortForRamAndFlashState()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("button5");
                AssertEachStandIn(ui.Log, "RAM中数据：2", "Flash中数据个数：1  Flash当前地址：14");
                AssertVerdict(ui, 130, "OK", "ERR");
            }
        }

        [Fact]
        public void BatchStateQueryAsksEachPortForItsState()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("button6");
                AssertEachStandIn(ui.Log, "FirmwareVersion: V3");
                AssertVerdict(ui, 128, "OK", "ERR");
            }
        }

        [Fact]
        public void RxTestRepeatsTheLastQueryWhileChecked()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Choose(StandIns[0]);
                CheckBox box = ui.Get<CheckBox>("checkBox1");
                // Checking the box starts repeated Last queries on the chosen port and enlarges
                // the log font from 9 to 16.
                box.Checked = true;
                Assert.Equal(16, ui.Get<RichTextBox>("ReceiveText").Font.Size);
                FormDriver.Pump(4500);
                // Two to three completed queries in 4.5 s bound the repeat interval without
                // depending on exactly when the first tick falls.
                Assert.InRange(Regex.Matches(ui.Log, "Last 查询结束").Count, 2, 3);

                box.Checked = false;
                Assert.Equal(9, ui.Get<RichTextBox>("ReceiveText").Font.Size);
                int count = Regex.Matches(ui.Log, "Last 查询结束").Count;
                FormDriver.Pump(2500);
                // Once the box is unchecked, no further query may finish within 2.5 s.
                Assert.Equal(count, Regex.Matches(ui.Log, "Last 查询结束").Count);

                box.Checked = true;
                ui.AnswerBoxes(DialogResult.OK);
                // Closing the port while repeating must clear the box and stop timer1, and it
                // leaves exactly one box: the port-not-open notice.
                ui.Click("CloseComm");
                Assert.True(FormDriver.PumpUntil(() => !box.Checked, 3000));
                Assert.False(ui.Get<Timer>("timer1").Enabled);
                Assert.Contains("串口未打开！", ui.Boxes.Single());
            }
        }
    }
}
