/*
 * Checks the form's serial-port lifecycle against the real device names. Start-up must load the
 * port list, open the first port and start the clock, and closing the window must stop the receive
 * thread and the port. Refresh, port choice, open and close must update the UI and block sends
 * while the port is closed.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Comm.Tests
{
    public class PortTests
    {
        [Fact]
        public void StartLoadsPortsOpensTheFirstAndRunsTheClock()
        {
            using (FormDriver ui = new FormDriver())
            {
                string[] ports = SerialPort.GetPortNames();
                Assert.Contains("/dev/ttyUSB0", ports);
                // label8 shows how many ports were found, as a decimal string.
                Assert.Equal(ports.Length.ToString(), ui.Text("label8"));
                Assert.Equal(ports[0], ui.Text("CommNameBox"));
                Assert.True(ui.Port.IsOpen);
                Assert.Equal(ports[0], ui.Port.PortName);
                Assert.Equal("打开", ui.Text("CommState"));
                Assert.Equal("1", ui.Text("ComBox_DeviceID"));
                Assert.Equal("1", ui.Text("ComBox_DcID"));
                Assert.True(ui.Get<CheckBox>("checkBox_SetAnswer").Checked);

                DateTimePicker clock = ui.Get<DateTimePicker>("dateTimePicker1");
                Assert.Equal(DateTimePickerFormat.Custom, clock.Format);
                // The Chinese date units are quoted so they are not read as format specifiers.
                Assert.Equal(@"yyyy'年'MM'月'dd'日' dddd, HH:mm:ss ", clock.CustomFormat);
                DateTime first = clock.Value;
                // The value must advance within 3 s and stay within 2 s of the wall clock, proving
                // a running tick sets it from the current time.
                Assert.True(FormDriver.PumpUntil(() => clock.Value > first, 3000));
                Assert.True(Math.Abs((clock.Value - DateTime.Now).TotalSeconds) < 2);
            }
        }

        [Fact]
        public void ClosingTheWindowClosesThePortAndEndsTheReceiveThread()
        {
            using (FormDriver ui = new FormDriver())
            {
                Thread thread = ui.Form.ReceiveThread;
                ui.Form.Close();
                // Up to 3 s is allowed for the receive thread to notice the close and exit.
                Assert.True(FormDriver.PumpUntil(() => !thread.IsAlive, 3000));
                Assert.False(ui.Port.IsOpen);
            }
        }

        [Fact]
        public void RefreshChooseOpenAndClose()
        {
            using (FormDriver ui = new FormDriver())
            {
                ComboBox box = ui.Get<ComboBox>("CommNameBox");
                // Emptying the list first proves Refresh repopulates it from GetPortNames.
                box.Items.Clear();
                ui.Click("Btn_Refresh");
                Assert.Equal(SerialPort.GetPortNames(), box.Items.Cast<string>().ToArray());

                // Switching away and back checks that choosing a port opens the selected one.
                ui.Choose("/dev/ttyUSB1");
                ui.Choose("/dev/ttyUSB0");
                Assert.True(ui.Port.IsOpen);
                Assert.Equal("/dev/ttyUSB0", ui.Port.PortName);

                ui.AnswerBoxes(DialogResult.OK);
                ui.Click("OpenComm");
                // Opening an already open port only warns and leaves it open.
                Assert.Contains("串口已经打开！", ui.Boxes.Single());
                Assert.True(ui.Port.IsOpen);

                ui.Click("CloseComm");
                Assert.False(ui.Port.IsOpen);
                Assert.Equal("关闭", ui.Text("CommState"));

                string device = FormDriver.DeviceLog("/dev/ttyUSB0");
                ui.Click("button_StateQuery");
                Assert.Contains("串口未打开！", ui.Boxes.Last());
                // The wait gives a stray query frame time to reach the device; the device log must
                // be unchanged.
                FormDriver.Pump(300);
                Assert.Equal("", ui.Log.Trim('\0'));
                Assert.Equal(device, FormDriver.DeviceLog("/dev/ttyUSB0"));
            }
        }
    }
}
