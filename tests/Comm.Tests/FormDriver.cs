/*
 * Drives one Form1 from the test thread: the constructor shows it, Get and Call reach private
 * fields and methods by name through reflection, and Click and Choose operate its controls. Since
 * the tests call Show rather than Application.Run, Pump and PumpUntil run the message loop by hand
 * with Application.DoEvents, and every wait goes through them. AnswerBoxes installs a WinForms
 * timer that ticks inside the modal loops of boxes, records their text and closes them. A port
 * must be chosen with Choose (or OnPort) before SendFrame writes to it. Dispose stops the form's
 * timers before closing the port and disposing the form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Comm;
using Test_Tools;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Comm.Tests
{
    /// <summary>
    /// Shows a Form1 as the program does, reaches its private controls and methods by reflection,
    /// pumps its messages and answers its message boxes.
    /// </summary>
    public sealed class FormDriver : IDisposable
    {
        /// <summary>
        /// Covers public, private, instance and static members, so Form1's private controls are
        /// found; a misspelled name makes GetField return null and the next call throw
        /// NullReferenceException.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public readonly Form1 Form;
        /// <summary>
        /// Text of each answered box, in the order the boxes were answered.
        /// </summary>
        public readonly List<string> Boxes = new List<string>();
        System.Windows.Forms.Timer answerTimer;
        /// <summary>
        /// A box can stay visible over several ticks, so this set makes sure each box is recorded
        /// and answered once.
        /// </summary>
        HashSet<Form> answered = new HashSet<Form>();

        public FormDriver()
        {
            Form = new Form1();
            Form.Show();
            // Lets the form's load and shown handlers run before the test touches it.
            Pump(100);
        }

        /// <summary>A Form1 with the given port chosen and open.</summary>
        public static FormDriver OnPort(string port)
        {
            FormDriver ui = new FormDriver();
            ui.Choose(port);
            Assert.True(ui.Port.IsOpen);
            return ui;
        }

        public T Get<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, All).GetValue(Form);
        }

        public object Call(string name, params object[] args)
        {
            return typeof(Form1).GetMethod(name, All).Invoke(Form, args);
        }

        public void Click(string button)
        {
            Get<Button>(button).PerformClick();
        }

        public string Log
        {
            get { return Get<RichTextBox>("ReceiveText").Text; }
        }

        public string Text(string control)
        {
            return Get<Control>(control).Text;
        }

        public System.IO.Ports.SerialPort Port
        {
            get { return Get<System.IO.Ports.SerialPort>("serialPort1"); }
        }

        /// <summary>Chooses a port in the list, which closes the old one and opens it.</summary>
        public void Choose(string port)
        {
            ComboBox box = Get<ComboBox>("CommNameBox");
            // A name the machine doesn't list is added to the list first, so any port can be
            // selected.
            if (!box.Items.Contains(port))
            {
                box.Items.Add(port);
            }
            box.SelectedItem = port;
            // Lets the selection-change handler close the old port and open the new one.
            Pump(50);
        }

        public static void Pump(int milliSecond)
        {
            int start = Environment.TickCount;
            // Integer subtraction of TickCount keeps working when the counter wraps around.
            while (Environment.TickCount - start < milliSecond)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        public static bool PumpUntil(Func<bool> condition, int milliSecond = 5000)
        {
            int start = Environment.TickCount;
            while (!condition())
            {
                // The condition is tested before the deadline, so it gets one last check at the
                // timeout; false means it never held.
                if (Environment.TickCount - start > milliSecond)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(5);
            }
            return true;
        }

        public void WaitLog(string text, int milliSecond = 5000)
        {
            Assert.True(PumpUntil(() => Log.Contains(text), milliSecond), "log lacks \"" + text + "\": " + Log);
        }

        /// <summary>
        /// From now on answers every message box and dialog with the given result (through its
        /// accept or cancel button where it has one) and records its text.
        /// </summary>
        public void AnswerBoxes(DialogResult result, int interval = 50)
        {
            if (answerTimer != null)
            {
                answerTimer.Dispose();
            }
            answerTimer = new System.Windows.Forms.Timer();
            answerTimer.Interval = interval;
            answerTimer.Tick += (s, e) =>
            {
                // Takes the most recently opened visible form other than Form1 and the About box;
                // only forms listed in Application.OpenForms are seen.
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is Form1) && !(f is AboutBox1) && f.Visible);
                if (box != null && answered.Add(box))
                {
                    // The box's text is every string-typed field of its class, joined with spaces.
                    Boxes.Add(string.Join(" ", box.GetType().GetFields(All)
                        .Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(box))));
                    // Cancel uses the box's cancel button; any other result uses its accept
                    // button.
                    IButtonControl button = result == DialogResult.Cancel ? box.CancelButton : box.AcceptButton;
                    if (button != null)
                    {
                        // Clicked after this tick, so that a box it opens is answered in turn.
                        box.BeginInvoke(new MethodInvoker(button.PerformClick));
                    }
                    else
                    {
                        // Setting DialogResult on a modal form closes it with that result.
                        box.DialogResult = result;
                    }
                }
            };
            answerTimer.Start();
        }

        /// <summary>Sends a frame with the given ID, command and data; a wrong CRC when asked.</summary>
        public void SendFrame(byte bID, byte bCmd, byte[] abData, bool badCrc = false)
        {
            byte[] frame = Frame(bID, bCmd, abData);
            if (badCrc)
            {
                // Flipping every bit of the CRC low byte makes the receiver reject the frame.
                frame[abData.Length + 5] ^= 0xFF;
            }
            Port.Write(frame, 0, frame.Length);
        }

        public static byte[] Frame(byte bID, byte bCmd, byte[] abData)
        {
            // Layout is AA 7E ID CMD LEN DATA CRC_L CRC_H 7E; empty data gives 8 bytes.
            byte[] frame = new byte[abData.Length + 8];
            frame[0] = 0xAA;
            frame[1] = 0x7E;
            frame[2] = bID;
            frame[3] = bCmd;
            frame[4] = (byte)abData.Length;
            abData.CopyTo(frame, 5);
            // The CRC covers the header and data, here the first LEN + 5 bytes, and is stored low
            // byte first.
            int iCrc16 = new CRC16().Get_CRC16(frame, abData.Length + 5);
            frame[abData.Length + 5] = (byte)(iCrc16 & 0xFF);
            frame[abData.Length + 6] = (byte)(iCrc16 >> 8);
            frame[abData.Length + 7] = 0x7E;
            return frame;
        }

        /// <summary>What the device stand-in on this port has printed so far.</summary>
        public static string DeviceLog(string port)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Climbs from the test binary folder until it reaches a folder containing stubs;
            // trimming the trailing slash makes GetDirectoryName go up one level instead of just
            // dropping the slash.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            // The last character of the port name picks the file, e.g. /dev/ttyUSB0 gives
            // DcNode0.log.
            string path = Path.Combine(dir, "stubs", "DcNode" + port.Substring(port.Length - 1) + ".log");
            // FileShare.ReadWrite lets the file be read while the process writing it still holds
            // it open.
            using (FileStream f = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader r = new StreamReader(f))
            {
                return r.ReadToEnd();
            }
        }

        public void Dispose()
        {
            if (answerTimer != null)
            {
                answerTimer.Dispose();
            }
            // All five form timers are stopped first, so none of them fires during or after
            // ClosePort and Dispose.
            foreach (string timer in new[] { "Ticktimer", "Clocktimer", "AutoSendTimer", "AutoSendTimer1", "timer1" })
            {
                Get<System.Windows.Forms.Timer>(timer).Stop();
            }
            Form.ClosePort();
            Form.Dispose();
            // Drains messages that are still queued after the form is disposed.
            Pump(50);
        }
    }
}
