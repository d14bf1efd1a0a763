/*
 * Tests the byte-by-byte frame receiver, its CRC check and its time-out, plus the About box. Feed
 * hands bytes one at a time to the form's ReceiveDataISR, and Ctrl reads the receive control state
 * so tests can see whether reception is running or has timed out. Frames are built by
 * FormDriver.Frame for node 0x11 and command 0x06, with State as the status payload. Timing tests
 * use Pump to let the receive time-out run between feeds.
 */
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Test_Tools;
using Xunit;

namespace Comm.Tests
{
    public class ReceiveTests
    {
        /// <summary>
        /// Status payload whose decoded fields are the values asserted in
        /// GoodStateFrameFillsTheBoxesAndLogs.
        /// </summary>
        static readonly byte[] State = { 0x26, 0x12, 0x13, 0x08, 0x30, 0x59, 0x12, 0xA5, 0x1E, 0x03 };

        static void Feed(FormDriver ui, params byte[] bytes)
        {
            foreach (byte b in bytes)
            {
                // Calls the receive handler directly, bypassing the serial port.
                ui.Call("ReceiveDataISR", b);
            }
        }

        static Form1.STRUCT_CommCtrl Ctrl(FormDriver ui)
        {
            return ui.Form.strCommCtrl;
        }

        [Fact]
        public void Crc16IsModbusOverTheFirstLenBytes()
        {
            byte[] buf = Encoding.ASCII.GetBytes("123456789XYZ");
            // 0x4B37 is the well-known Modbus check value for "123456789"; the trailing XYZ must
            // be ignored because only 9 bytes are counted.
            Assert.Equal(0x4B37, new CRC16().Get_CRC16(buf, 9));
        }

        [Fact]
        public void AboutShowsNameAndVersionAndOkCloses()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Pumping lets the box open before it is looked up in Application.OpenForms.
                ui.Get<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();
                FormDriver.Pump(100);
                AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().Single();
                string texts = string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text));
                Assembly program = typeof(Form1).Assembly;
                // Name and version are read from the program's assembly attributes, so the test
                // follows them instead of hard-coding text.
                Assert.Contains(program.GetCustomAttribute<AssemblyProductAttribute>().Product, texts);
                Assert.Contains(program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion, texts);

                about.Controls.OfType<Button>().Single().PerformClick();
                FormDriver.Pump(100);
                Assert.True(about.IsDisposed);
            }
        }

        [Fact]
        public void GoodStateFrameFillsTheBoxesAndLogs()
        {
            using (FormDriver ui = new FormDriver())
            {
                Feed(ui, FormDriver.Frame(0x11, 0x06, State));

                Assert.Equal("2026年12月13日 08:30:59", ui.Text("textBox_DisTimeNow"));
                Assert.Equal("12", ui.Text("textBox_disDcID"));
                Assert.Equal("A5", ui.Text("textBox_DisRcNum"));
                Assert.Equal("3", ui.Text("textBox_FirmwareVersion"));
                bool[] rc = Enumerable.Range(1, 8).Select(i => ui.Get<CheckBox>("checkBox_RC" + i).Checked).ToArray();
                Assert.Equal(new[] { true, false, true, false, false, true, false, true }, rc);
                // The log line repeats the same fields, with RcNum and the comm time-out shown as
                // raw hex.
                Assert.Contains("DC节点11：当前时间：2026/12/13 08:30:59  DcID=12  RcNum=A5  RcCommTimeout=1E  FirmwareVersion: V3", ui.Log);
            }
        }

        [Fact]
        public void FrameWithWrongCrcIsDropped()
        {
            using (FormDriver ui = new FormDriver())
            {
                byte[] frame = FormDriver.Frame(0x11, 0x06, State);
                // Flipping one bit must make the CRC check fail, so nothing is logged and the
                // version box keeps its initial 0.
                frame[15] ^= 0x01;
                Feed(ui, frame);

                Assert.Equal("", ui.Log.Trim('\0'));
                Assert.Equal("0", ui.Text("textBox_FirmwareVersion"));
            }
        }

        [Fact]
        public void LengthOver50StopsReception()
        {
            using (FormDriver ui = new FormDriver())
            {
                // Header, node, command, then a length of 51: any length over 50 aborts reception
                // at the length byte.
                Feed(ui, 0xAA, 0x7E, 0x11, 0x06, 51);
                Assert.False(Ctrl(ui).IsRxStart());

                // A complete frame of that length must also produce no output.
                Feed(ui, FormDriver.Frame(0x11, 0x06, new byte[51]));
                Assert.Equal("", ui.Log.Trim('\0'));
            }
        }

        [Fact]
        public void AFrameStartedAfterADroppedOneGetsItsOwnSecond()
        {
            using (FormDriver ui = new FormDriver())
            {
                Feed(ui, 0xAA, 0x7E, 0x11, 0x06, 51);
                // The delays straddle the time-out: 500 ms after the dropped header, then 700 ms
                // inside the new frame. If timing still ran from the dropped frame, 1200 ms would
                // have passed and the new frame would be cut off.
                FormDriver.Pump(500);
                byte[] frame = FormDriver.Frame(0x11, 0x06, State);
                Feed(ui, frame.Take(4).ToArray());
                FormDriver.Pump(700);
                Feed(ui, frame.Skip(4).ToArray());
                Assert.Equal("3", ui.Text("textBox_FirmwareVersion"));
            }
        }

        [Fact]
        public void TimeoutAfterThePortClosesMidFrameStillEndsReception()
        {
            using (FormDriver ui = new FormDriver())
            {
                ui.AnswerBoxes(DialogResult.OK);
                Feed(ui, 0xAA, 0x7E, 0x11);
                ui.Click("CloseComm");
                // The time-out must still fire after the port closes, and it must raise no message
                // box.
                Assert.True(FormDriver.PumpUntil(() => Ctrl(ui).IsOverFlow(), 3000));
                FormDriver.Pump(200);
                Assert.Empty(ui.Boxes);
            }
        }

        [Fact]
        public void AfterTheTimeoutTheNextByteOnlyEndsReception()
        {
            using (FormDriver ui = new FormDriver())
            {
                byte[] frame = FormDriver.Frame(0x11, 0x06, State);
                Feed(ui, frame.Take(4).ToArray());
                // After four bytes the receiver waits until its time-out sets the overflow flag.
                Assert.True(FormDriver.PumpUntil(() => Ctrl(ui).IsOverFlow(), 3000));

                // The first byte after the time-out only stops reception; it is not stored.
                Feed(ui, frame[4]);
                Assert.False(Ctrl(ui).IsRxStart());
                // The rest of the frame, short of its final byte, is then ignored: no log entry
                // and no version.
                Feed(ui, frame.Skip(5).Take(frame.Length - 6).ToArray());
                Assert.Equal("", ui.Log.Trim('\0'));
                Assert.Equal("0", ui.Text("textBox_FirmwareVersion"));
            }
        }
    }
}
