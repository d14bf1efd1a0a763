/*
 * Drives the main form against a device on /dev/ttyUSB0 to check several features: the SN set and
 * query commands, the SN input filter, the one-second pairing send loop, and the receive log's
 * clear, save and length-reset behaviour. Each test opens a FormDriver and reads the device-side
 * log through Count to see which frames reached the port. Counts taken before and after an action
 * are compared, so frames left by earlier tests do not matter. Message boxes are answered in
 * advance with AnswerBoxes, and Pump lets timers run.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Comm.Tests
{
    public class PairingAndLogTests
    {
        /// <summary>
        /// Every port-bound test here shares this device, so assertions compare against a count
        /// taken at the start rather than an absolute total.
        /// </summary>
        const string Port = "/dev/ttyUSB0";

        /// <summary>
        /// Counts regex matches of pattern over the whole device log for Port; frame text is
        /// matched literally only while it contains no regex special characters.
        /// </summary>
        static int Count(string pattern)
        {
            return Regex.Matches(FormDriver.DeviceLog(Port), pattern).Count;
        }

        [Fact]
        public void SnSetSendsTheDigitsAsBytesAndSnQueryReadsThemBack()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                // Each pair of SN digits is sent as one byte: "18" becomes 0x12 and "45" becomes
                // 0x2D, so ten digits give five data bytes.
                int sets = Count("RX ID=11 CMD=20 LEN=5 DATA=07-12-1D-24-2D");
                ui.Get<TextBox>("textBox_SN").Text = "0718293645";
                ui.Click("button_SNSet");
                Assert.Contains("SN设置：SN = 0718293645", ui.Log);

                // Clearing the box first proves the query result comes from the reply, not from
                // leftover text.
                ui.Get<TextBox>("textBox_SN").Text = "";
                ui.Click("button_SNQuery");
                ui.WaitLog("SN对码值：0718293645");
                Assert.Equal("0718293645", ui.Text("textBox_SN"));
                // Exactly one more set frame means the query itself sends no CMD=20 frame.
                Assert.Equal(sets + 1, Count("RX ID=11 CMD=20 LEN=5 DATA=07-12-1D-24-2D"));
            }
        }

        [Fact]
        public void SnSetWithFewerThanTenDigitsWarnsAndSendsNothing()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                // Counting any command 20 frame, not just one with this payload, also catches a
                // short or partial send.
                int sets = Count("CMD=20");
                ui.Get<TextBox>("textBox_SN").Text = "123456789";
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("button_SNSet");
                Assert.Contains("SN码输入长度有误", ui.Boxes.Single());
                // Gives any stray send time to reach the device before counting again; the local
                // log must also stay empty.
                FormDriver.Pump(200);
                Assert.Equal(sets, Count("CMD=20"));
                Assert.Equal("", ui.Log.Trim('\0'));
            }
        }

        [Fact]
        public void SnBoxLetsOnlyDigitsAndBackspaceThrough()
        {
            using (FormDriver ui = new FormDriver())
            {
                // '/' and ':' sit just below '0' and just above '9' in ASCII, so they test the
                // edges of the digit range; backspace must pass, while letters and spaces must be
                // blocked.
                foreach (char c in "09\b/:a ")
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    ui.Call("textBox_SN_KeyPress", ui.Get<TextBox>("textBox_SN"), e);
                    Assert.Equal("/:a ".IndexOf(c) >= 0, e.Handled);
                }
            }
        }

        [Fact]
        public void PairingSendsEverySecondUntilStopped()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                int sends = Count("RX ID=11 CMD=22");
                ui.Click("button_SNSendStart");
                Assert.True(ui.Get<Button>("button_SNSendStop").Enabled);
                Assert.False(ui.Get<Button>("button_SNSendStart").Enabled);
                // At one send per second, 2.6 s allows two or three ticks, leaving room for timer
                // jitter.
                FormDriver.Pump(2600);
                Assert.Contains("SN对码发送", ui.Log);
                Assert.InRange(Count("RX ID=11 CMD=22") - sends, 2, 3);

                ui.Click("button_SNSendStop");
                Assert.True(ui.Get<Button>("button_SNSendStart").Enabled);
                Assert.False(ui.Get<Button>("button_SNSendStop").Enabled);
                sends = Count("RX ID=11 CMD=22");
                // 1.5 s is longer than one period, so any tick that survived Stop would add a
                // frame.
                FormDriver.Pump(1500);
                Assert.Equal(sends, Count("RX ID=11 CMD=22"));
            }
        }

        [Fact]
        public void PairingStopsItselfWhenThePortCloses()
        {
            using (FormDriver ui = FormDriver.OnPort(Port))
            {
                ui.Click("button_SNSendStart");
                // Only the running pairing timer can notice the closed port, so the test waits up
                // to 3 s for the buttons to flip back and then expects a single warning box.
                ui.Click("CloseComm");
                ui.AnswerBoxes(DialogResult.OK);
                Assert.True(FormDriver.PumpUntil(() => ui.Get<Button>("button_SNSendStart").Enabled, 3000));
                Assert.False(ui.Get<Button>("button_SNSendStop").Enabled);
                Assert.False(ui.Get<Timer>("AutoSendTimer").Enabled);
                Assert.Contains("串口未打开！", ui.Boxes.Single());
            }
        }

        [Fact]
        public void ClearAsksAndEmptiesTheLog()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.Form.display("abc\r\n", System.Drawing.Color.Blue);
                // Cancel must leave the text untouched; only OK clears it.
                ui.AnswerBoxes(DialogResult.Cancel);
                ui.Click("ClrReceiveBox");
                Assert.Contains("确认清空接收数据？", ui.Boxes.Single());
                Assert.Contains("abc", ui.Log);

                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("ClrReceiveBox");
                Assert.Equal("", ui.Log.Trim('\0'));
            }
        }

        [Fact]
        public void SaveWritesTheLogWithWindowsLineBreaks()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            // The file is read only after the using block has disposed the form, and each \r\n
            // written through display must come back unchanged.
            using (FormDriver ui = new FormDriver())
            {
                ui.Form.display("DC节点11：RAM 查询启动\r\n", System.Drawing.Color.Blue);
                ui.Form.display("end\r\n", System.Drawing.Color.Blue);
                // Presetting FileName and answering OK lets the save run without user input.
                ui.Get<SaveFileDialog>("saveFileDialog1").FileName = file;
                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("SaveReceivedButton");
            }
            Assert.Equal("DC节点11：RAM 查询启动\r\nend\r\n", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void LogStartsAgainPast50000Characters()
        {
            using (FormDriver ui = new FormDriver())
            {
                RichTextBox log = ui.Get<RichTextBox>("ReceiveText");
                // 50000 characters is still within the limit, so the next display appends and
                // gives 50001.
                log.Text = new string('x', 50000);
                ui.Form.display("a", System.Drawing.Color.Blue);
                Assert.Equal(50001, log.Text.Length);

                // The log is now past 50000, so this display wipes it before writing, and txtlen
                // shows the new length.
                ui.Form.display("new", System.Drawing.Color.Blue);
                Assert.Equal("new", log.Text.Trim('\0'));
                Assert.Equal(log.Text.Length.ToString(), ui.Text("txtlen"));
            }
        }
    }
}
