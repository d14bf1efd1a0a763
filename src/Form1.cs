/*
 * Drives counter nodes over a serial port: it builds command frames, sends them, and decodes the
 * nodes' replies into a colored log and a set of status fields. Outgoing frames are 0xAA 0x7E, an
 * ID byte (device ID times 16 plus DC ID), a command, a length, the data, the CRC low byte, the
 * CRC high byte, then 0x7E. OpenPort opens the chosen port at 9600 and starts a thread that posts
 * showinfo to the UI thread every 5 ms. showinfo feeds each byte to ReceiveDataISR, which fills
 * strCommFrameRxd under the counters in strCommCtrl and hands each finished frame to
 * DealReceivedFrame. Ticktimer limits how long one frame may take, and the batch buttons repeat
 * open, send and wait for each port name the system reports.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using Test_Tools;


namespace Comm
{
    public partial class Form1 : Form
    {
        //帧结构
        public struct STRUCT_COMM_FRAME
        {
            /// <summary>
            /// The two header bytes are what ReceiveDataISR compares incoming bytes against. They
            /// hold 0xAA and 0x7E only after structInit or the parameterized constructor has run; a
            /// parameterless construction leaves them zero.
            /// </summary>
            public byte bHeader1;
            public byte bHeader2;

            /// <summary>
            /// Address byte of the received frame. Outgoing frames put device ID * 16 + DC ID here,
            /// so a reply from device 1, DC 1 carries 0x11.
            /// </summary>
            public byte bID;
            public byte bCmd;
            /// <summary>
            /// Number of data bytes that follow the header. The receiver drops any frame whose
            /// length exceeds the 50-byte abData buffer, so a stored value is at most 50.
            /// </summary>
            public byte bLength;

            /// <summary>
            /// Payload bytes in arrival order, from index 0 up to bLength - 1. structInit zeroes
            /// the whole buffer, so a decoder that reads a fixed offset past a short frame's length
            /// sees 0.
            /// </summary>
            public byte[] abData;
            /// <summary>
            /// Received CRC, low byte at index 0 and high byte at index 1. DealReceivedFrame
            /// rebuilds the value as [0] + [1] * 256.
            /// </summary>
            public byte[] abCrc16;
            /// <summary>
            /// Set to 0x7E, but the receiver does not compare the closing byte with it: any byte
            /// after the two CRC bytes ends the frame.
            /// </summary>
            public byte bEnd;
            
            /// <summary>
            /// Wire-order copy of the header, ID, command, length and data, at indices 0 to 4 +
            /// bLength. It is the CRC input; the CRC and end bytes are not stored here. 70 bytes
            /// leaves room for 5 header bytes plus the 50-byte payload limit.
            /// </summary>
            public byte[] abFrameBuf;

            /// <summary>
            /// Set by SetRxNew just before a completed frame is decoded; structInit clears it
            /// again.
            /// </summary>
            public bool isRxNew;

            /// <summary>
            /// Every argument is ignored; the fields get the same defaults that structInit assigns.
            /// </summary>
            public STRUCT_COMM_FRAME(byte InitbHeader1, byte InitbHeader2, byte InitbID, byte InitbCmd, byte InitbLength, byte[] InitabData, byte[] InitabCrc16, byte InitbEnd, byte[] InitabFrameBuf, bool InitisRxNew)
            {
                bHeader1 = 0xAA;
                bHeader2 = 0x7E;

                bID = 0x00;
                bCmd = 0x00;
                bLength = 0x00;

                abData = new byte[50];
                for (int i = 0; i <50; i++)
                {
                    abData[i] = 0x00;
                }

                abCrc16 = new byte[2];
                abCrc16[0] = 0x00;
                abCrc16[1] = 0x00;

                abFrameBuf = new byte[70];
                for (int i = 0; i < 70; i++)
                {
                    abFrameBuf[i] = 0x00;
                }
                
                bEnd = 0x7E;

                isRxNew = false;

            }

            /// <summary>
            /// Allocates fresh arrays instead of clearing the old ones. A struct copy handed out
            /// earlier keeps its own references, and the receiver starts over with zeroed buffers.
            /// </summary>
            public void structInit()
            {

                bHeader1 = 0xAA;
                bHeader2 = 0x7E;

                bID = 0x00;
                bCmd = 0x00;
                bLength = 0x00;

                abData = new byte[50];
                for (int i = 0; i < 50; i++)
                {
                    abData[i] = 0x00;
                }

                abCrc16 = new byte[2];
                abCrc16[0] = 0x00;
                abCrc16[1] = 0x00;

                abFrameBuf = new byte[70];
                for (int i = 0; i < 70; i++)
                {
                    abFrameBuf[i] = 0x00;
                }

                bEnd = 0x7E;

                isRxNew = false;
            }

            public void SetRxNew()
            {
                isRxNew = true;
            }
        }

        //通讯控制结构
        public struct STRUCT_CommCtrl
        {
            /// <summary>
            /// True while a frame is being collected. ReceiveDataISR uses it to choose between
            /// hunting for the two header bytes and storing fields.
            /// </summary>
            public bool start_flag;     //启动接收命令
            /// <summary>
            /// Counts the header fields taken after 0x7E: 0 means the next byte is the ID, 1 the
            /// command, 2 the length. At 3 the receiver moves on to the data.
            /// </summary>
            public int com_index;       //串口索引
            public int num_index;       //串口地址索引
            /// <summary>
            /// Counts the CRC bytes stored so far, 0 to 2. At 2, the next byte closes the frame.
            /// </summary>
            public int len_index;       //串口长度索引
            /// <summary>
            /// Next free slot in abData; it is compared against bLength to decide when the data is
            /// complete.
            /// </summary>
            public int data_index;      //数据索引

            /// <summary>
            /// Set by Ticktimer_Tick when a frame runs past 1 s. The next byte of that frame then
            /// stops reception instead of being stored. A new 0x7E header clears it.
            /// </summary>
            public bool TimeOverFlow;   //溢出标志,接收超时
            public byte msTimer;        //串口新定时器
            public byte sTimer;         //超时计数
            /// <summary>
            /// Ignores its arguments and starts with start_flag true, unlike structInit, which
            /// leaves it false.
            /// </summary>
            public STRUCT_CommCtrl(bool init_start_flag, int init_com_index, int init_num_index, int init_len_index, int init_data_index,
                                    bool InitTimeOverFlow, byte InitmsTimer, byte InitsTimer)
            {

                start_flag = true;
                com_index = 0;
                num_index = 0;
                len_index = 0;
                data_index = 0;

                
                TimeOverFlow = false;
                msTimer = 0;
                sTimer = 0;
            }

            public void structInit()
            {
                start_flag = false;
                com_index = 0;
                num_index = 0;
                len_index = 0;
                data_index = 0;

                TimeOverFlow = false;
                msTimer = 0;
                sTimer = 0;
            }

            /// <summary>
            /// Resets the counters and arms reception but leaves TimeOverFlow alone. ReceiveDataISR
            /// therefore clears the overflow flag in a separate step.
            /// </summary>
            public void InitRxCommCtrl()
            {
                start_flag = true;
                com_index = 0;
                num_index = 0;
                len_index = 0;
                data_index = 0;
            }


            public void RxStart()
            {
                start_flag = true;
            }

            public void RxStop()
            {
                start_flag = false;
            }

            public bool IsRxStart()
            {
                return start_flag;
            }
            public bool IsOverFlow()
            {
                return TimeOverFlow;
            }
            public void SetTimeOverFlow(bool Value)
            {
                TimeOverFlow = Value;
            }


        }


        //接收线程
        public Thread ReceiveThread = null;     //接收线程

        //结构变量声明
        public STRUCT_COMM_FRAME strCommFrameRxd = new STRUCT_COMM_FRAME();
        /// <summary>
        /// Parameterless construction, so start_flag begins false and the receiver starts out
        /// hunting for a header.
        /// </summary>
        public STRUCT_CommCtrl strCommCtrl = new STRUCT_CommCtrl();
        /// <summary>
        /// CRC helper from Test_Tools. Every frame builder and the decoder pass it the frame from
        /// the first header byte through the last data byte, and store or compare the result low
        /// byte first.
        /// </summary>
        CRC16 classCrc16 = new CRC16();


        //通信变量
        public string sourcePath = Application.StartupPath + "\\data\\FluxStatistic2012.mdb";
        /// <summary>
        /// Template database that LoadmdbFile copies to sourcePath when sourcePath does not exist.
        /// </summary>
        public string InitDBPath = Application.StartupPath + "\\InitDatabase\\FluxStatistic2012.mdb";

        /// <summary>
        /// Seconds elapsed in batch step one. AutoSendTimer_Tick counts it up once per tick and
        /// resets it after 120.
        /// </summary>
        public int iStep1Seconds = 0;
        /// <summary>
        /// Text line for the log. DealReceivedFrame rebuilds it for each frame, where null means
        /// nothing is shown; the batch and SN handlers also reuse it as scratch text for display.
        /// </summary>
        public string sSystemAdd;


        //命令定义
        public const byte CmdRamQuery = 0x01;
        public const byte CmdFlashQuery = 0x02;
        public const byte CmdRtcAdjust = 0x03;
        public const byte CmdErrorQuery = 0x04;
        public const byte CmdFactorySet = 0x05;
        public const byte CmdStateQuery = 0x06;
        public const byte CmdLastQuery = 0x07;
        public const byte CmdDcSetting = 0x08;
        public const byte CmdRamStateQ = 0x09;
        public const byte CmdFlashStateQ = 0x0A;
        public const byte CmdReserved = 0x0B;
        /// <summary>
        /// Data packets a node pushes on its own, carrying counts and a timestamp. When the reply
        /// box is checked, the tool answers each one with an empty frame that has the same command
        /// byte.
        /// </summary>
        public const byte CmdRamPakSend = 0x0C;
        public const byte CmdFlashPakSend = 0x0D;
        public const byte CmdLastPakSend = 0x0E;

        /// <summary>
        /// Pairing commands. Set carries five bytes of the ten-digit code, Query asks the node for
        /// it, and Send is repeated by AutoSendTimer_Tick_1.
        /// </summary>
        public const byte CmdSNSet = 0x20;
        public const byte CmdSNQuery = 0x21;
        public const byte CmdSNSend = 0x22;


        /// <summary>
        /// Status codes that a node returns in abData[0] of a RAM query reply. The Flash and Last
        /// groups follow the same pattern, and DealReceivedFrame maps each code to a log line.
        /// </summary>
        public const byte AswRamQuerySetup = 0x10;
        public const byte AswRamEmpty = 0x11;
        public const byte AswRamQueryBusy = 0x12;
        public const byte AswRamQueryDone = 0x13;

        public const byte AswFlashQuerySetup = 0x20;
        public const byte AswFlashEmpty = 0x21;
        public const byte AswFlashQueryBusy = 0x22;
        public const byte AswFlashQueryDone = 0x23;
        public const byte AswFlashQueryErr = 0x24;

        public const byte AswLastQuerySetup = 0x30;
        public const byte AswLastEmpty = 0x31;
        public const byte AswLastQueryBusy = 0x32;
        public const byte AswLastQueryDone = 0x33;

        public Form1()
        {
            InitializeComponent();
            // Needed because the field initializer builds the frame with the parameterless struct
            // form, which leaves its arrays null. Without this call the first header byte the
            // receiver stores would hit a null abFrameBuf.
            strCommFrameRxd.structInit();
        }
        /// <summary>
        /// Runs at finalization and aborts the polling thread if it is still running, so no more
        /// showinfo calls get posted.
        /// </summary>
        ~Form1()
        {
            if (ReceiveThread != null && ReceiveThread.IsAlive)
            {
                ReceiveThread.Abort();
            }
        }

        /// <summary>
        /// Sets the defaults, lists the ports, opens the first one and starts the timers. The empty
        /// catch means any exception skips the remaining steps without a message.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Index 1 selects the item "1" in both ID boxes, so the default ID byte is 1 * 16
                // + 1 = 0x11.
                ComBox_DeviceID.SelectedIndex = 1;
                ComBox_DcID.SelectedIndex = 1;
                // Index 3 is "9600". The box is hidden, and OpenPort sets 9600 on its own whatever
                // the box holds.
                CommBaudBox.SelectedIndex = 3;//默认波特率为9600
                checkBox_SetAnswer.Checked = true;


                CommState.Text = "关闭";

              
                
                //动态获取本机串口号
                string[] sSerialPortName = SerialPort.GetPortNames();
                foreach (string name in sSerialPortName)
                {
                    CommNameBox.Items.Add(name);
                   
                }
                // label8 shows how many ports were found.
                label8.Text = sSerialPortName.Length.ToString();
                // Selecting index 0 raises SelectedIndexChanged, which opens that port at once.
                // With no ports nothing is selected, and the rest of the setup still runs.
                if (sSerialPortName.Length > 0)
                    CommNameBox.SelectedIndex = 0;
                
                DisableCommCtrl();
                InitDateTimePicker1();
                InitSysTickTimer();             //单击串口发送命令超时定时器

                InitSysClockTimer();            //时钟日历运行定时器
            }
            
            catch
            {

            }
        }


        //禁用通信控制
        public void DisableCommCtrl()
        {
         
        }



        //激活通信控制
        public void EnableCommCtrl()
        {

        }


        /// <summary>
        /// Shown modelessly, so the form stays usable while the about box is open.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutbox = new AboutBox1();

            aboutbox.Show();
        }
        //主节点类型选择
        private void MasterTypeBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        //发送区工作模式选择
        private void WorkModeComBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        //退出应用程序
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Ends the receive thread before the controls go. Application.Exit raises this event
            // again with ApplicationExitCall, and is not called a second time from there.
            ClosePort();
            if (e.CloseReason != CloseReason.ApplicationExitCall)
                Application.Exit();
        }

        //打开通讯端口
        public void OpenPort() //打开串口
        {
            // SerialPort rejects changes to these buffer sizes while the port is open, so OpenPort
            // has to run with the port closed.
            serialPort1.ReadBufferSize = 10000;
            serialPort1.WriteBufferSize = 10000; //写缓冲区，发送数据量大时很重要
            
            // The port name comes from the combo box text; the batch loops write each name into
            // that text before calling here.
            serialPort1.PortName = CommNameBox.Text;
           
            // The rate is fixed at 9600; CommBaudBox is not read.
            serialPort1.BaudRate = 9600;
            // Open failures (port missing, busy or denied) are swallowed here. Callers find out by
            // checking IsOpen afterwards.
            try
            {
                serialPort1.Open();
            }
            catch { }

            // A polling thread is created only for a port that actually opened. Each successful
            // open creates a new thread, and ClosePort aborts the previous one.
            if (serialPort1.IsOpen)
            {
                EnableCommCtrl();

                //建立接收线程
                ReceiveThread = new Thread(new ThreadStart(ReceiveThreading));
                // A thread that has just been constructed is not alive yet, so this test passes
                // and Start runs.
                if (!ReceiveThread.IsAlive)
                {
                    ReceiveThread.Start();
                }
            }
        }

        //关闭通讯端口
        public void ClosePort()
        {
            // The status label is set to closed on both paths, so calling this on a port that is
            // already closed only refreshes the display.
            if (!serialPort1.IsOpen)
            {
                CommState.Text = "关闭";
                CommState.ForeColor = System.Drawing.Color.Black;
                DisableCommCtrl();
            }
            else
            {
                serialPort1.Close();

                //状态显示处理
                if (!serialPort1.IsOpen)
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    DisableCommCtrl();

                    if (ReceiveThread.IsAlive)
                    {
                        // Aborting ends the polling loop, so no further showinfo calls are posted
                        // for the closed port.
                        ReceiveThread.Abort();
                    }
                }
            }
        }



        /// <summary>
        /// Guard used before each send. It shows a message box every time it finds the port closed,
        /// so a repeating caller can raise one box per attempt.
        /// </summary>
        public bool IsCommOpen()
        {
            if (!serialPort1.IsOpen)
            {
                MessageBox.Show("串口未打开！");
                return false;
            }
            else
            {
                return true;
            }
        }

        //串行通讯接收线程
        public void ReceiveThreading()
        {
            // Polls every 5 ms and hands off to the UI thread with BeginInvoke, so showinfo, the
            // parser and every control update all run on the UI thread. showinfo does not use the
            // 0 passed here.
            while (true)
            {
                int iTempChar = 0;
                ReceiveText.BeginInvoke(new EventHandler(showinfo), iTempChar, EventArgs.Empty); 
                // Sets the poll rate. Each pass queues another showinfo call on the UI thread,
                // whether or not earlier calls have run yet.
                Thread.Sleep(5);
            }
        }




        //打开串口
        private void OpenComm_Click(object sender, EventArgs e)
        {

            //串口操作.
            if (serialPort1.IsOpen)
            {
                // Port already open: the status label is refreshed without reopening.
                MessageBox.Show("串口已经打开！");
                CommState.Text = "打开";
                CommState.ForeColor = System.Drawing.Color.Red;

            }
            else  //检测不到串口，也会弹出提示框
            {
                OpenPort();
                // After a successful open, an empty loop spins until the receive thread reports
                // alive before the event handler is attached.
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;
                   
                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                     // serialPort1_DataReceived has an empty body, so reading still happens only
                     // through showinfo. Another subscription is added on each successful open.
                     this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    MessageBox.Show("串口打开失败！");
                }

            }
        }


        //串口异常关闭
        private void CloseComm_Click(object sender, EventArgs e)
        {
            ClosePort();
            // Also stops the step-one countdown timer.
            AutoSendTimer1.Stop();
        }

        //设置串口型号和波特率后，重新设置串口
        private void SetComm_Click(object sender, EventArgs e)
        {
            // Reopens the port with the current name, reporting success or failure in a message
            // box.
            ClosePort();
            OpenPort();
            if (serialPort1.IsOpen)
            {
                CommState.Text = "打开";
                CommState.ForeColor = System.Drawing.Color.Red;
                MessageBox.Show("串口设置成功！");
            }
            else
            {
                CommState.Text = "关闭";
                CommState.ForeColor = System.Drawing.Color.Black;
                MessageBox.Show("串口设置失败！");
            }

        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

        }


        //信息显示，指定字符不同颜色
        public void display(string strInput, System.Drawing.Color fontColor)
        {

            // Over 50000 characters, the log is replaced with a one-character text, so the length
            // restarts near zero and older entries are lost.
            if (ReceiveText.Text.Length > 50000)
            {
                ReceiveText.Text = "\0";
            }
            // Start offset of the new text, taken before appending; it is needed to color only the
            // appended part.
            int l = ReceiveText.Text.Length;
            ReceiveText.AppendText(strInput);

            Int32 length = strInput.Length;
            // The second argument is a length, and the selection is clipped at the end of the
            // text. With l = 10 and a 5-character input, Select(10, 15) covers just the 5 new
            // characters, which then get fontColor.
            ReceiveText.Select(l, length + l);

            ReceiveText.SelectionColor = fontColor;
            // txtlen shows the log length. The batch checks compare ReceiveText's length against a
            // per-port minimum.
            txtlen.Text = ReceiveText.Text.Length.ToString();



        }


        //串口发送函数
        private void SerialPortDataSend(byte[] bWriteBuf, int iCounter)
        {
            // Blocks the UI thread for 20 ms before each write. Polling callbacks cannot run
            // during the pause, and SimpleCmd_Send adds its own 20 ms on top.
            Thread.Sleep(20);
            serialPort1.Write(bWriteBuf, 0, iCounter);
        }

        //发送接收应答
        private void ReceiveAnswer(byte bCmd)
        {

            // Builds the 8-byte empty acknowledgement frame AA 7E ID Cmd 00 CRCl CRCh 7E that
            // DealReceivedFrame sends back for each data packet.
            byte[] writeBuf = new byte[10];
            int i = 0;
            int iCrc16 = 0;



            
            //帧结构：0xAA 0x7E  0x43  Cmd  0x00  0x34 0x12  0x7E


            byte bSenderID = 0;

            byte bDcID = 0;
            byte bDeviceID = 0;

            bDcID = Convert.ToByte(ComBox_DcID.Text);
            bDeviceID = Convert.ToByte(ComBox_DeviceID.Text);
            // Device ID in the high nibble, DC ID in the low: device 2, DC 5 gives 0x25.
            // Convert.ToByte throws on non-numeric text in either box, and a value above 15 spills
            // into the other nibble.
            bSenderID = (byte)(bDeviceID * 16 + bDcID);

            i = 0;
            for (; i < 10; i++)
                writeBuf[i] = 0x00;

            writeBuf[0] = 0xAA;
            writeBuf[1] = 0x7E;

            writeBuf[2] = bSenderID;
            writeBuf[3] = bCmd;
            writeBuf[4] = 0x00;

            // CRC over the first 5 bytes (both headers, ID, command, zero length). It is stored
            // low byte then high byte at indices 5 and 6, ahead of the closing 0x7E.
            iCrc16 = classCrc16.Get_CRC16(writeBuf, 5);
            writeBuf[5] = (byte)(iCrc16 & 0xFF);
            writeBuf[6] = (byte)((iCrc16 >> 8) & 0xFF);
            writeBuf[7] = 0x7E;

            if (IsCommOpen())
            {
                SerialPortDataSend(writeBuf, 8);
            }
        }

        //异步接收数据
        private void DealReceivedFrame(STRUCT_COMM_FRAME stFrame)
        {
            // Checks a completed frame's CRC, then decodes it by command. Matching commands update
            // the status fields and build sSystemAdd. Data packets may trigger an acknowledgement,
            // and the result is logged in color.
            bool bReceiveAnswer = false;
            int iCrc16 = 0;
            int temp = 0;

            // Recomputes the CRC over bLength + 5 bytes of abFrameBuf, matching the senders'
            // range; a 2-byte payload gives 7 bytes. On a mismatch the frame is dropped silently,
            // with no log line and no scroll.
            iCrc16 = classCrc16.Get_CRC16(stFrame.abFrameBuf, (byte)(stFrame.bLength + 5)) & 0xffff;
            if (iCrc16 != (stFrame.abCrc16[0] + stFrame.abCrc16[1] * 256))
            {
                return;
            }

            // Cleared before the switch so that an unmatched command or status code leaves it
            // null.
            sSystemAdd = null;
            switch (stFrame.bCmd)
            {

                //RAM、FLA、LAST，数据查询
                case CmdRamQuery:
                    // abData[0] holds the status code for RAM, Flash and Last query replies; a
                    // code that is not listed logs nothing.
                    switch (stFrame.abData[0])
                    {
                        case AswRamQuerySetup:
                            sSystemAdd = "RAM 查询启动";
                            break;
                        case AswRamEmpty:
                            sSystemAdd = "RAM 查询空";
                            break;
                        case AswRamQueryBusy:
                            sSystemAdd = "RAM 查询忙";
                            break;
                        case AswRamQueryDone:
                            sSystemAdd = "RAM 查询结束";
                            break;
                        default:
                            break;
                    }
                    break;

                case CmdFlashQuery:
                    switch (stFrame.abData[0])
                    {
                        case AswFlashQuerySetup:
                            sSystemAdd = "Flash 查询启动";
                            break;
                        case AswFlashEmpty:
                            sSystemAdd = "Flash 查询空";
                            break;
                        case AswFlashQueryBusy:
                            sSystemAdd = "Flash 查询忙";
                            break;
                        case AswFlashQueryDone:
                            sSystemAdd = "Flash 查询结束";
                            break;
                        case AswFlashQueryErr:
                            sSystemAdd = "Flash 查询错误";
                            break;
                        default:
                            break;
                    }
                    break;

                //cmdRtcAdjust                = 0x03,         //:RTC设置: [Timer][crcL] [crcH]
                case CmdRtcAdjust:
                    // abData[0..5] are BCD year, month, day, hour, minute and second. Printing
                    // them in hex shows the BCD digits as decimal, so a minute byte of 0x59 prints
                    // "59".
                    sSystemAdd = "当前时间：20" + stFrame.abData[0].ToString("X2") + "/" + stFrame.abData[1].ToString("X2") + "/" + stFrame.abData[2].ToString("X2")
                        + " " + stFrame.abData[3].ToString("X2") + ":" + stFrame.abData[4].ToString("X2") + ":" + stFrame.abData[5].ToString("X2");
                    break;


                //cmdErrorQuery               = 0x04,         //:错误查询:[ErrState] [RcTimeout] [crcL] [crcH:
                case CmdErrorQuery:
                    // Bit 0 is tested first, so a byte with both bit 0 and bit 1 set shows only
                    // FlashErr.
                    if ((stFrame.abData[0] & 0x01) == 0x01)
                    {
                        textBox_ErrState.Text = "FlashErr";
                        textBox_ErrState.BackColor = System.Drawing.Color.Red;
                    }
                    else if ((stFrame.abData[0] & 0x02) == 0x02)
                    {
                        textBox_ErrState.Text = "CrcErr";
                        textBox_ErrState.BackColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        textBox_ErrState.Text = "NoErr";
                        textBox_ErrState.BackColor = System.Drawing.Color.White;
                    }

                    // abData[1] is shown as two hex digits, for example 0x0A prints "0x0A".
                    textBox_RcTimeout.Text = "0x" + stFrame.abData[1].ToString("X2");
                    sSystemAdd = "ErrState: 0x" + stFrame.abData[0].ToString("X2") + "  RcTimeout: 0x" + stFrame.abData[1].ToString("X2");


                    break;

                //cmdFactorySet               = 0x05,         //:恢复至出厂设置
                case CmdFactorySet:
                    // A result byte of 1 counts as success and at once runs the time adjustment,
                    // which also sends a state query to the same node.
                    if (stFrame.abData[0] == 1)
                    {
                        sSystemAdd = "FactorySetting Succeed";
                        button_TimeAdj_Click(this, null);//校准时间

                    }
                    else
                    {
                        sSystemAdd = "FactorySetting Failured";
                    }
                    break;


                //cmdStateQuery               = 0x06,         //:状态查询
                case CmdStateQuery:

                    // Same BCD time layout as the RTC reply, shown both in the log and in the
                    // current-time box.
                    sSystemAdd = "当前时间：20" + stFrame.abData[0].ToString("X2") + "/" + stFrame.abData[1].ToString("X2") + "/" + stFrame.abData[2].ToString("X2")
                    + " " + stFrame.abData[3].ToString("X2") + ":" + stFrame.abData[4].ToString("X2") + ":" + stFrame.abData[5].ToString("X2");

                    textBox_DisTimeNow.Text = "20" + stFrame.abData[0].ToString("X2") + "年" + stFrame.abData[1].ToString("X2") + "月" + stFrame.abData[2].ToString("X2") + "日 "
                        + stFrame.abData[3].ToString("X2") + ":" + stFrame.abData[4].ToString("X2") + ":" + stFrame.abData[5].ToString("X2");

                    sSystemAdd += "  ";
                    sSystemAdd = sSystemAdd + "DcID=" + stFrame.abData[6].ToString("X");
                    // abData[6] is shown in hex with no padding, so 0x0C appears as "C".
                    textBox_disDcID.Text = stFrame.abData[6].ToString("X");

                    sSystemAdd += "  ";
                    sSystemAdd = sSystemAdd + "RcNum=" + stFrame.abData[7].ToString("X");
                    // abData[7] is a bit mask of active RC channels, one bit per checkbox.
                    textBox_DisRcNum.Text = stFrame.abData[7].ToString("X");

                    // Bit n checks RC(n+1): a mask of 0x05 checks RC1 and RC3 and clears the other
                    // six.
                    if ((stFrame.abData[7] & 0x01) == 0x01) checkBox_RC1.Checked = true; else checkBox_RC1.Checked = false;
                    if ((stFrame.abData[7] & 0x02) == 0x02) checkBox_RC2.Checked = true; else checkBox_RC2.Checked = false;
                    if ((stFrame.abData[7] & 0x04) == 0x04) checkBox_RC3.Checked = true; else checkBox_RC3.Checked = false;
                    if ((stFrame.abData[7] & 0x08) == 0x08) checkBox_RC4.Checked = true; else checkBox_RC4.Checked = false;
                    if ((stFrame.abData[7] & 0x10) == 0x10) checkBox_RC5.Checked = true; else checkBox_RC5.Checked = false;
                    if ((stFrame.abData[7] & 0x20) == 0x20) checkBox_RC6.Checked = true; else checkBox_RC6.Checked = false;
                    if ((stFrame.abData[7] & 0x40) == 0x40) checkBox_RC7.Checked = true; else checkBox_RC7.Checked = false;
                    if ((stFrame.abData[7] & 0x80) == 0x80) checkBox_RC8.Checked = true; else checkBox_RC8.Checked = false;

                    sSystemAdd += "  ";
                    sSystemAdd = sSystemAdd + "RcCommTimeout=" + stFrame.abData[8].ToString("X");


                    sSystemAdd += "  ";
                    // The version is shown in decimal, so a byte of 12 displays "V12".
                    sSystemAdd = sSystemAdd + "FirmwareVersion: V" + stFrame.abData[9].ToString();
                    textBox_FirmwareVersion.Text = stFrame.abData[9].ToString();//固件版本号

                    break;

                //cmdLastQuery                = 0x07,         //:Last 查询 [命令帧]
                case CmdLastQuery:
                    switch (stFrame.abData[0])
                    {
                        case AswLastQuerySetup:
                            sSystemAdd = "Last 查询启动";
                            break;
                        case AswLastEmpty:
                            sSystemAdd = "Last 查询空";
                            break;
                        case AswLastQueryBusy:
                            sSystemAdd = "Last 查询忙";
                            break;
                        case AswLastQueryDone:
                            sSystemAdd = "Last 查询结束";
                            break;
                        default:
                            break;
                    }
                    break;

                //cmdDcSetting                = 0x08,         //:Dc 设置 [Dc ID] [Dc Rc Sum  CrcH]
                case CmdDcSetting:
                    if (stFrame.abData[0] == 1)
                    {
                        sSystemAdd = "Dc Setting Succeed";
                    }
                    else
                    {
                        sSystemAdd = "Dc Setting Failured";
                    }
                    break;

                case CmdRamStateQ:
                    // The RAM record count is a single byte, so it reads 0 to 255.
                    sSystemAdd = "RAM中数据：" + stFrame.abData[0].ToString() + " ";
                    textBox_DisRamNum.Text = stFrame.abData[0].ToString();

                    break;

                case CmdFlashStateQ:
                    sSystemAdd = "Flash中数据个数：";
                    // Four bytes, big-endian: 00 00 01 2C gives 300. A top byte of 0x80 or more
                    // wraps the int to a negative value.
                    temp = stFrame.abData[0] * 0x1000000 + stFrame.abData[1] * 0x10000 + stFrame.abData[2] * 0x100 + stFrame.abData[3];
                    sSystemAdd += temp.ToString("D");
                    textBox_DisFlashNum.Text = temp.ToString("D");


                    sSystemAdd += "  ";
                    sSystemAdd += "Flash当前地址：";
                    // Flash address, read from abData[4..7] with the same big-endian layout; it is
                    // logged only.
                    temp = stFrame.abData[4] * 0x1000000 + stFrame.abData[5] * 0x10000 + stFrame.abData[6] * 0x100 + stFrame.abData[7];
                    sSystemAdd += temp.ToString("D");

                    break;

                case CmdSNQuery:
                    sSystemAdd = "SN对码值：";
                    // Each of five bytes becomes two decimal digits: bytes 12 34 56 78 90 give
                    // "1234567890", the reverse of the encoding in button_SNSet_Click_1. A byte
                    // above 99 adds a third digit.
                    string dm = stFrame.abData[0].ToString("d2") + stFrame.abData[1].ToString("d2") + stFrame.abData[2].ToString("d2") + stFrame.abData[3].ToString("d2") + stFrame.abData[4].ToString("d2");

                    sSystemAdd += dm;
                    textBox_SN.Text = dm;

                    break;



                case CmdRamPakSend:
                    // The high nibble of abData[0] is the RC ID; the low three bits are the status
                    // flags reported after the log line.
                    temp = stFrame.abData[0];
                    temp = (temp >> 4) & 0x0F;
                    sSystemAdd = "RcID=" + temp.ToString() + "  ";
                    int Rc_id = temp;
                    temp = stFrame.bID;
                    // Combines the frame address with the RC nibble: bID 0x11 with RC 3 gives
                    // 0x113.
                    Rc_id = Rc_id + (temp << 4);
                    // Packet layout: abData[1] year, abData[10] month, abData[11] day, abData[12]
                    // hour, abData[13] minute, all BCD; Out counts at abData[2..5], In counts at
                    // abData[6..9]. The text is built before zero fields are patched.
                    sSystemAdd = sSystemAdd + "20" + stFrame.abData[1].ToString("X2") + "/" + stFrame.abData[10].ToString("X2") + "/" + stFrame.abData[11].ToString("X2")
                    + " " + stFrame.abData[12].ToString("X2") + ":" + stFrame.abData[13].ToString("X2") + "  ";
                    // A month or day of 0 would make the DateTime constructor throw, so zero
                    // fields become 1. The struct copy shares its arrays with strCommFrameRxd, so
                    // these writes also land in the receiver's buffer until the next 0xAA replaces
                    // it.
                    if (stFrame.abData[10] == 0) stFrame.abData[10] = 1;
                    if (stFrame.abData[11] == 0) stFrame.abData[11] = 1;
                    if (stFrame.abData[12] == 0) stFrame.abData[12] = 1;
                    if (stFrame.abData[13] == 0) stFrame.abData[13] = 1;

                    // BCD to decimal via (b / 16) * 10 + b % 16, so 0x12 gives 12. An out-of-range
                    // value, such as month 0x13, makes the constructor throw, which ends the
                    // decode before the acknowledgement and the log line.
                    System.DateTime RcStart = new System.DateTime(2000 + (stFrame.abData[1] / 16) * 10 + (stFrame.abData[1] % 16), (stFrame.abData[10] / 16) * 10 + (stFrame.abData[10] % 16), (stFrame.abData[11] / 16) * 10 + (stFrame.abData[11] % 16),
                        (stFrame.abData[12] / 16) * 10 + (stFrame.abData[12] % 16), (stFrame.abData[13] / 16) * 10 + (stFrame.abData[13] % 16), 0);

                    // Out count as a big-endian 32-bit value. D5 pads it to five digits, so 42
                    // prints "00042".
                    temp = (stFrame.abData[2]) * 0x1000000 + ((stFrame.abData[3]) * 0x10000) + ((stFrame.abData[4]) * 0x100) + ((stFrame.abData[5]));
                    sSystemAdd = sSystemAdd + "Out=" + temp.ToString("D5") + "  ";
                    Single NumOut = temp;

                    // In count, read from the next four bytes in the same way.
                    temp = (stFrame.abData[6]) * 0x1000000 + ((stFrame.abData[7]) * 0x10000) + ((stFrame.abData[8]) * 0x100) + ((stFrame.abData[9]));
                    sSystemAdd = sSystemAdd + "In=" + temp.ToString("D5") + "  ";
                    Single NumIn = temp;
                   
              
                    // The acknowledgement goes out before the log line is shown. The total counter
                    // is parsed as Int16, so parsing throws once the box holds more than 32767.
                    if (checkBox_SetAnswer.Checked)
                    {
                        ReceiveAnswer(CmdRamPakSend);
                        textBox_DisTotalNum.Text = Convert.ToString(Convert.ToInt16(textBox_DisTotalNum.Text) + 1);
                    }
                    // Marks a data packet so the log line ends with the decoded status flags
                    // instead of a bare line break.
                    bReceiveAnswer = true;
                    break;

                // Same layout and handling as the RAM packet; only the command byte echoed in the
                // acknowledgement differs.
                case CmdFlashPakSend:
                    temp = stFrame.abData[0];
                    temp = (temp >> 4) & 0x0F;
                    sSystemAdd = "RcID=" + temp.ToString() + "  ";
                    int Rc_id_1 = temp;
                    temp = stFrame.bID;
                    Rc_id_1 = Rc_id_1 + (temp << 4);
                    sSystemAdd = sSystemAdd + "20" + stFrame.abData[1].ToString("X2") + "/" + stFrame.abData[10].ToString("X2") + "/" + stFrame.abData[11].ToString("X2")
                    + " " + stFrame.abData[12].ToString("X2") + ":" + stFrame.abData[13].ToString("X2") + "  ";
                    if (stFrame.abData[10] == 0) stFrame.abData[10] = 1;
                    if (stFrame.abData[11] == 0) stFrame.abData[11] = 1;
                    if (stFrame.abData[12] == 0) stFrame.abData[12] = 1;
                    if (stFrame.abData[13] == 0) stFrame.abData[13] = 1;


                    System.DateTime RcStart_1 = new System.DateTime(2000 + (stFrame.abData[1] / 16) * 10 + (stFrame.abData[1] % 16), (stFrame.abData[10] / 16) * 10 + (stFrame.abData[10] % 16), (stFrame.abData[11] / 16) * 10 + (stFrame.abData[11] % 16),
                        (stFrame.abData[12] / 16) * 10 + (stFrame.abData[12] % 16), (stFrame.abData[13] / 16) * 10 + (stFrame.abData[13] % 16), 0);

                    temp = (stFrame.abData[2]) * 0x1000000 + ((stFrame.abData[3]) * 0x10000) + ((stFrame.abData[4]) * 0x100) + ((stFrame.abData[5]));
                    sSystemAdd = sSystemAdd + "Out=" + temp.ToString("D5") + "  ";
                    Single NumOut_1 = temp;

                    temp = (stFrame.abData[6]) * 0x1000000 + ((stFrame.abData[7]) * 0x10000) + ((stFrame.abData[8]) * 0x100) + ((stFrame.abData[9]));
                    sSystemAdd = sSystemAdd + "In=" + temp.ToString("D5") + "  ";
                    Single NumIn_1 = temp;
                   

                   

                    if (checkBox_SetAnswer.Checked)
                    {
                        ReceiveAnswer(CmdFlashPakSend);
                        textBox_DisTotalNum.Text = Convert.ToString(Convert.ToInt16(textBox_DisTotalNum.Text) + 1);
                    }

                    bReceiveAnswer = true;
                    break;

                // Same layout and handling as the RAM packet, acknowledged with the Last command
                // byte.
                case CmdLastPakSend:
                    temp = stFrame.abData[0];
                    temp = (temp >> 4) & 0x0F;
                    sSystemAdd = "RcID=" + temp.ToString() + "  ";
                    int Rc_id_2 = temp;
                    temp = stFrame.bID;
                    Rc_id_2 = Rc_id_2 + (temp << 4);
                    sSystemAdd = sSystemAdd + "20" + stFrame.abData[1].ToString("X2") + "/" + stFrame.abData[10].ToString("X2") + "/" + stFrame.abData[11].ToString("X2")
                    + " " + stFrame.abData[12].ToString("X2") + ":" + stFrame.abData[13].ToString("X2") + "  ";
                    if (stFrame.abData[10] == 0) stFrame.abData[10] = 1;
                    if (stFrame.abData[11] == 0) stFrame.abData[11] = 1;
                    if (stFrame.abData[12] == 0) stFrame.abData[12] = 1;
                    if (stFrame.abData[13] == 0) stFrame.abData[13] = 1;


                    System.DateTime RcStart_2 = new System.DateTime(2000 + (stFrame.abData[1] / 16) * 10 + (stFrame.abData[1] % 16), (stFrame.abData[10] / 16) * 10 + (stFrame.abData[10] % 16), (stFrame.abData[11] / 16) * 10 + (stFrame.abData[11] % 16),
                        (stFrame.abData[12] / 16) * 10 + (stFrame.abData[12] % 16), (stFrame.abData[13] / 16) * 10 + (stFrame.abData[13] % 16), 0);

                    temp = (stFrame.abData[2]) * 0x1000000 + ((stFrame.abData[3]) * 0x10000) + ((stFrame.abData[4]) * 0x100) + ((stFrame.abData[5]));
                    sSystemAdd = sSystemAdd + "Out=" + temp.ToString("D5") + "  ";
                    Single NumOut_2 = temp;

                    temp = (stFrame.abData[6]) * 0x1000000 + ((stFrame.abData[7]) * 0x10000) + ((stFrame.abData[8]) * 0x100) + ((stFrame.abData[9]));
                    sSystemAdd = sSystemAdd + "In=" + temp.ToString("D5") + "  ";
                    Single NumIn_2 = temp;

                    if (checkBox_SetAnswer.Checked)
                    {
                        ReceiveAnswer(CmdLastPakSend);
                        textBox_DisTotalNum.Text = Convert.ToString(Convert.ToInt16(textBox_DisTotalNum.Text) + 1);
                    }

                    bReceiveAnswer = true;

                    break;
                default:
                    break;
            }
            
            

            // sSystemAdd is cleared for each frame, so a command or status not matched above
            // logs nothing.
            if (sSystemAdd != null)
            {
                // The node label shows the frame address in two hex digits, for example "11".
                display("DC节点" + stFrame.bID.ToString("X2") + "：", System.Drawing.Color.Green);
                display(sSystemAdd, System.Drawing.Color.Blue);
                // For data packets, the low three bits of abData[0] are flags, and each set bit
                // prints its own red line. With abData[0] = 0x35, the RC ID is 3 and flags 5 print
                // CoverTimeout and LowPower; 0 prints No Error.
                if (bReceiveAnswer)
                {
                  
                    //系统状态变量
                    temp = stFrame.abData[0] & 0x07;
                    if ((temp & 0x01) == 0x01)
                    {
                        display("CoverTimeout\r\n", System.Drawing.Color.Red);
                    }
                    if ((temp & 0x02) == 0x02)
                    {
                        display("PowerOff\r\n", System.Drawing.Color.Red);
                    }
                    if ((temp & 0x04) == 0x04)
                    {
                        display("LowPower\r\n", System.Drawing.Color.Red);
                    }
                    if (temp == 0x00)
                    {
                        display("No Error\r\n", System.Drawing.Color.DarkBlue);
                    }
                }
                else
                {
                    // Other frames just end their log line.
                    display("\r\n", System.Drawing.Color.Blue);
                   
                }
            }

            // Scrolls to the end even when nothing was logged for this frame.
            ReceiveText.SelectionStart = ReceiveText.Text.Length;
            ReceiveText.ScrollToCaret();
        }

        //中断数据帧处理函数
        private void ReceiveDataISR(byte bTempChar)
        {
            //启动新的通讯
            if (strCommCtrl.IsRxStart() == false)
            {
                // Byte-at-a-time receive state machine, run on the UI thread from showinfo. While
                // idle, 0xAA clears the frame buffer and 0x7E arms reception and restarts the 1 s
                // Ticktimer. After that the bytes fill, in order: ID, command, length, bLength
                // data bytes and two CRC bytes. The next byte then closes the frame.
                if (bTempChar == strCommFrameRxd.bHeader1)
                {
                    strCommFrameRxd.structInit();
                    strCommFrameRxd.abFrameBuf[0] = bTempChar;
                }

                // Tested separately from the 0xAA check, so a 0x7E also arms reception when no
                // 0xAA came before it; abFrameBuf[0] then keeps whatever it held.
                if (bTempChar == strCommFrameRxd.bHeader2)
                {
                    strCommFrameRxd.abFrameBuf[1] = bTempChar;
                    strCommCtrl.InitRxCommCtrl();
                    strCommCtrl.RxStart();
                    strCommCtrl.SetTimeOverFlow(false);
                    // Stop followed by Start restarts the full 1 s interval for this frame.
                    Ticktimer.Stop();
                    Ticktimer.Start();
                }
               
            }
            else
            {
                // After a timeout the current byte is dropped and the receiver goes idle. The flag
                // stays set until the next 0x7E header clears it.
                if (strCommCtrl.IsOverFlow())
                {
                    strCommCtrl.RxStop();
                }

                else if (strCommCtrl.com_index < 1)      //接收地址
                {
                    
                    strCommFrameRxd.bID = bTempChar;
                    strCommFrameRxd.abFrameBuf[2] = bTempChar;
                    strCommCtrl.com_index += 1;
                }
                else if (strCommCtrl.com_index < 2)      ///接收命令
                {
                    strCommFrameRxd.bCmd = bTempChar;
                    strCommFrameRxd.abFrameBuf[3] = bTempChar;
                    strCommCtrl.com_index += 1;
                    //此时完成帧头接收
                }
                else if (strCommCtrl.com_index < 3)     ////接收包长
                {

                    strCommFrameRxd.bLength = bTempChar;
                    strCommFrameRxd.abFrameBuf[4] = bTempChar;
                    strCommCtrl.com_index += 1;

                    //包长超出数据缓冲区，丢弃该帧
                    if (bTempChar > strCommFrameRxd.abData.Length || 5 + bTempChar > strCommFrameRxd.abFrameBuf.Length)
                    {
                        strCommCtrl.RxStop();
                    }

                }
                else if (strCommCtrl.data_index < strCommFrameRxd.bLength)          //接收数据
                {
                    // With a length of 0 this branch is skipped, and the next byte goes straight
                    // to the CRC.
                    strCommFrameRxd.abData[strCommCtrl.data_index] = bTempChar;
                    strCommFrameRxd.abFrameBuf[5 + strCommCtrl.data_index] = bTempChar;
                    strCommCtrl.data_index++;
                }
                else if (strCommCtrl.len_index < 2)     //接收校验码
                {
                    // The first CRC byte is the low byte, the second the high byte.
                    strCommFrameRxd.abCrc16[strCommCtrl.len_index] = bTempChar;
                    strCommCtrl.len_index++;
                }

                else
                {
                    // The byte after the CRC closes the frame whatever its value, and the frame is
                    // decoded here on the UI thread. A 2-byte payload frame is 10 bytes: AA 7E ID
                    // Cmd 02 d0 d1 CRCl CRCh end.
                    strCommCtrl.RxStop();
                    Ticktimer.Stop();
                    strCommFrameRxd.SetRxNew();
                    DealReceivedFrame(strCommFrameRxd);
                }
            }
        }
                 

        //接收消息事件
        //此时只是移动了数据
        private void showinfo(object o, EventArgs e)     //e传递对象
        {
            // Drains every byte buffered so far on each call; while the port is closed the call
            // does nothing.
            if (serialPort1.IsOpen)
            {
                int byteRead;
                byte tempChar1;

                while (serialPort1.BytesToRead != 0)
                {
                    byteRead = serialPort1.ReadByte();
                    tempChar1 = (byte)byteRead;

                    ReceiveDataISR(tempChar1);
                }

            }
        }


        private void ClrSendBox_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认清空发送区数据？", "Confirm clear send data Message",
            MessageBoxButtons.OKCancel, MessageBoxIcon.Question
             ) == System.Windows.Forms.DialogResult.OK)
            {
                
            }
        }

        //清空接收区
        private void ClrReceiveBox_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认清空接收数据？", "Confirm clear received data Message",
                  MessageBoxButtons.OKCancel, MessageBoxIcon.Question
                   ) == System.Windows.Forms.DialogResult.OK)
            {

                // Replaces the log with a one-character text rather than an empty one.
                ReceiveText.Text = "\0";
            }
        }

        //保存到文件
        private void SaveReceivedButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string FileName = saveFileDialog1.FileName;
                string SaveData = ReceiveText.Text;
                // RichTextBox text uses bare \n line breaks (under Mono it keeps \r\n); this turns
                // either into Windows line breaks for the file.
                SaveData = SaveData.Replace("\r\n", "\n").Replace("\n", "\r\n");		//转换换行符（\n \r \n)
                // File.WriteAllText replaces any existing file and writes UTF-8.
                File.WriteAllText(FileName, SaveData);
            }

        }

        //发送命令
        private void SimpleCmd_Send(byte bCmd)
        {
          
            // Builds the same 8-byte empty frame as ReceiveAnswer, for any command byte, then logs
            // a timestamped line naming the command.
            byte[] writeBuf = new byte[10];
            int i = 0;
            int iCrc16 = 0;


            byte bSenderID = 0;

            byte bDcID = 0;
            byte bDeviceID = 0;

            bDcID = Convert.ToByte(ComBox_DcID.Text);
            bDeviceID = Convert.ToByte(ComBox_DeviceID.Text);
            bSenderID = (byte)(bDeviceID * 16 + bDcID);

            i = 0;
            for (; i < 10; i++)
                writeBuf[i] = 0x00;

            writeBuf[0] = 0xAA;
            writeBuf[1] = 0x7E;

            writeBuf[2] = bSenderID;
            writeBuf[3] = bCmd;
            writeBuf[4] = 0x00;

            iCrc16 = classCrc16.Get_CRC16(writeBuf, 5);
            writeBuf[5] = (byte)(iCrc16 & 0xFF);
            writeBuf[6] = (byte)((iCrc16 >> 8) & 0xFF);
            writeBuf[7] = 0x7E;

            if (IsCommOpen())
            {
                // Together with the pause inside SerialPortDataSend, each command holds the UI
                // thread for about 40 ms before it is written.
                Thread.Sleep(20);
                SerialPortDataSend(writeBuf, 8);
                
                string s1 = System.DateTime.Now.ToString() + " DC节点" + bSenderID.ToString("X") + "指令：";
                display(s1, System.Drawing.Color.Green);
                // For RtcAdjust, DcSetting and any unlisted command, s1 still holds the header
                // text, which is then shown a second time in blue. The three answer names carry no
                // line break.
                switch (bCmd)
                {
                    case CmdRamQuery:
                        s1 = "RAM查询\r\n";
                        break;

                    case CmdFlashQuery:
                        s1 = "Flash查询\r\n";
                        break;

                    case CmdRtcAdjust:
                        break;

                    case CmdErrorQuery:
                        s1 = "错误查询\r\n";
                        break;

                    case CmdFactorySet:
                        s1 = "恢复出厂设置\r\n";
                        break;

                    case CmdStateQuery:
                        s1 = "系统状态查询\r\n";
                        break;

                    case CmdLastQuery:
                        s1 = "累计值查询\r\n";
                        break;

                    case CmdSNQuery:
                        s1 = "SN对码查询\r\n";
                        break;

                    case CmdSNSend:
                        s1 = "SN对码发送\r\n";
                        break;

                    case CmdDcSetting:
                        break;

                    case CmdRamStateQ:
                        s1 = "RAM状态查询\r\n";
                        break;

                    case CmdFlashStateQ:
                        s1 = "Flash状态查询\r\n";
                        break;

                    case CmdRamPakSend:
                        s1 = "RAM 应答";
                        break;

                    case CmdFlashPakSend:
                        s1 = "Flash 应答";
                        break;

                    case CmdLastPakSend:
                        s1 = "Last 应答";
                        break;




                    default:
                        break;
                }
                display(s1, System.Drawing.Color.Blue);
            }

            // Keeps the newest entry in view even when the port was closed and nothing was sent.
            ReceiveText.SelectionStart = ReceiveText.Text.Length;
            ReceiveText.ScrollToCaret();
        }

        //查询RAM
        private void button_RamQuery_Click(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdRamQuery);
        }

        private void button_FlashQuery_Click(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdFlashQuery);
        }

        private void button_LastQuery_Click(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdLastQuery);
        }


        //时间调整
        private void button_TimeAdj_Click(object sender, EventArgs e)
        {
            // Sets the node clock to the PC's current time as six BCD bytes, logs it, then asks
            // for the node's state so its reply shows the time it now holds.
            byte bSenderID = 0;

            byte bDcID = 0;
            byte bDeviceID = 0;

            bDcID = Convert.ToByte(ComBox_DcID.Text);
            bDeviceID = Convert.ToByte(ComBox_DeviceID.Text);
            bSenderID = (byte)(bDeviceID * 16 + bDcID);

            byte[] writeBuf = new byte[15];
            int i = 0;
            int iCrc16 = 0;


            //帧结构：0xAA 0x7E  0x17  0x03 0x06 xx xx xx:xx:xx 0x7E
            i = 0;
            for (; i < 10; i++)
                writeBuf[i] = 0x00;

            writeBuf[0] = 0xAA;
            writeBuf[1] = 0x7E;

            writeBuf[2] = bSenderID;
            writeBuf[3] = CmdRtcAdjust;
            writeBuf[4] = 0x06;

            // Two-digit BCD: tens in the high nibble, units in the low. Hour 17 becomes 1 * 16 + 7
            // = 0x17, and the year is reduced by 2000 first, so only its last two digits are sent.
            writeBuf[5] = (byte)((System.DateTime.Now.Year - 2000) / 10 * 16 + (System.DateTime.Now.Year - 2000) % 10);
            writeBuf[6] = (byte)(System.DateTime.Now.Month / 10 * 16 + System.DateTime.Now.Month % 10);
            writeBuf[7] = (byte)(System.DateTime.Now.Day / 10 * 16 + System.DateTime.Now.Day % 10);

            writeBuf[8] = (byte)(System.DateTime.Now.Hour / 10 * 16 + System.DateTime.Now.Hour % 10);
            writeBuf[9] = (byte)(System.DateTime.Now.Minute / 10 * 16 + System.DateTime.Now.Minute % 10);
            writeBuf[10] = (byte)(System.DateTime.Now.Second / 10 * 16 + System.DateTime.Now.Second % 10);

            // CRC over 11 bytes (5 header bytes plus 6 time bytes); the frame is 14 bytes
            // including the closing 0x7E.
            iCrc16 = classCrc16.Get_CRC16(writeBuf, 11);
            writeBuf[11] = (byte)(iCrc16 & 0xFF);
            writeBuf[12] = (byte)((iCrc16 >> 8) & 0xFF);
            writeBuf[13] = 0x7E;
            if (IsCommOpen())
            {
                Thread.Sleep(20);
                SerialPortDataSend(writeBuf, 14);

                string s1 = System.DateTime.Now.ToString() + " DC节点" + bSenderID.ToString("X") + "指令：";
                display(s1, System.Drawing.Color.Green);

                s1 = "时间设置：" + System.DateTime.Now.ToString() + "\r\n";
                display(s1, System.Drawing.Color.Blue);
            }

            ReceiveText.SelectionStart = ReceiveText.Text.Length;
            ReceiveText.ScrollToCaret();

            // The follow-up state query makes the node report its clock back through
            // DealReceivedFrame.
            SimpleCmd_Send(CmdStateQuery);

        }

        //错误查询
        private void button_ErrQuery_Click(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdErrorQuery);
        }

        //恢复复位
        private void button_Reset_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认复位系统？", "Confirm Rest Message",
                      MessageBoxButtons.OKCancel, MessageBoxIcon.Question
                       ) == System.Windows.Forms.DialogResult.OK)
            {
                SimpleCmd_Send(CmdFactorySet);
            }
        }

        //系统状态查询
        private void button_StateQuery_Click(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdStateQuery);
        }

        private void button_RamStateQuery_Click(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdRamStateQ);
        }

        private void button_FlashStateQuery_Click(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdFlashStateQ);
        }

        //DC工作状态设置
        private void button_DcSet_Click(object sender, EventArgs e)
        {
            // Sends the DC ID from the status box and the RC mask from the eight checkboxes, so a
            // state query reply can be edited and written back.
            byte bSenderID = 0;

            byte bDcID = 0;
            byte bDeviceID = 0;

            bDcID = Convert.ToByte(ComBox_DcID.Text);
            bDeviceID = Convert.ToByte(ComBox_DeviceID.Text);
            bSenderID = (byte)(bDeviceID * 16 + bDcID);

            byte[] writeBuf = new byte[10];
            int i = 0;
            int iCrc16 = 0;


            //帧结构：0xAA 0x7E  0x43  0x08 0x02 RcSum  0x24Crc_l Crc_h 0x7E
           i = 0;
            for (; i < 10; i++)
                writeBuf[i] = 0x00;

            writeBuf[0] = 0xAA;
            writeBuf[1] = 0x7E;

            writeBuf[2] = bSenderID;
            writeBuf[3] = CmdDcSetting;
            writeBuf[4] = 0x02;
            // The DC ID is typed in decimal and sent as BCD: 12 becomes 0x12. Convert.ToInt32
            // throws on text that is not a number.
            writeBuf[5] = (byte)((System.Convert.ToInt32(textBox_disDcID.Text)) & 0xFF);
            writeBuf[5] = (byte)((writeBuf[5] / 10) * 16 + (writeBuf[5] % 10));


            writeBuf[6] = 0;
            // The inverse of the state-query decoding: RC1 is bit 0 through RC8 at bit 7, so RC1
            // and RC3 checked give 0x05.
            if (checkBox_RC8.Checked) writeBuf[6] += 0x80;
            if (checkBox_RC7.Checked) writeBuf[6] += 0x40;
            if (checkBox_RC6.Checked) writeBuf[6] += 0x20;
            if (checkBox_RC5.Checked) writeBuf[6] += 0x10;
            if (checkBox_RC4.Checked) writeBuf[6] += 0x08;
            if (checkBox_RC3.Checked) writeBuf[6] += 0x04;
            if (checkBox_RC2.Checked) writeBuf[6] += 0x02;
            if (checkBox_RC1.Checked) writeBuf[6] += 0x01;

            // CRC over 7 bytes: header, ID, command, length 2, DC ID and mask.
            iCrc16 = classCrc16.Get_CRC16(writeBuf, 7);
            writeBuf[7] = (byte)(iCrc16 & 0xFF);
            writeBuf[8] = (byte)((iCrc16 >> 8) & 0xFF);
            writeBuf[9] = 0x7E;
            if (IsCommOpen())
            {
                Thread.Sleep(20);
                SerialPortDataSend(writeBuf, 10);

                string s1 = System.DateTime.Now.ToString() + " DC节点" + bSenderID.ToString("X") + "指令：";
                display(s1, System.Drawing.Color.Green);

                // The mask is logged in hex, for example 0x05 prints "5".
                s1 = "Dc设置：Rc Number = " + writeBuf[6].ToString("X") + "\r\n";
                display(s1, System.Drawing.Color.Blue);
            }

            ReceiveText.SelectionStart = ReceiveText.Text.Length;
            ReceiveText.ScrollToCaret();
        }

        //控件初始化
        private void InitDateTimePicker1()
        {
            // Quoted text in the format is shown literally around the date and time parts.
            dateTimePicker1.CustomFormat = @"yyyy'年'MM'月'dd'日' dddd, HH:mm:ss ";
            dateTimePicker1.Format = DateTimePickerFormat.Custom;
            dateTimePicker1.ShowUpDown = true;
        }

        //时钟启动
        private void InitSysClockTimer()
        {
            //初始化时钟日历运行定时器
            Clocktimer.Enabled = false;
            // Ticks once per second to copy the PC time into the picker.
            Clocktimer.Interval = 1000;
            Clocktimer.Start();

        }
        
        private void Clocktimer_Tick(object sender, EventArgs e)
        {
            dateTimePicker1.Value = System.DateTime.Now;
        }

        //中断接收定时器处理函数
        private void InitSysTickTimer()
        {
            //初始化接收线程延时触发定时器
            Ticktimer.Enabled = true;    //启动接收线程的定时器
            Ticktimer.Interval = 1000;    //延时1s，以确保可以接收完一帧数据再进行显示处理
            // Enabling and then stopping leaves the timer idle with its interval set.
            // ReceiveDataISR restarts it at each header.
            Ticktimer.Stop();

            return;
        }
        /// <summary>
        /// Fires 1 s after a frame header arrives while that frame is still incomplete; a completed
        /// frame stops it. It sets the overflow flag, which the receiver checks on the next byte,
        /// and throws away any bytes still buffered.
        /// </summary>
        private void Ticktimer_Tick(object sender, EventArgs e)
        {
            strCommCtrl.SetTimeOverFlow(true);
            Ticktimer.Stop();

            if (serialPort1.IsOpen)
                serialPort1.DiscardInBuffer();	//丢掉串口沉余数据
        }

        private void AutoSendTimer_Tick(object sender, EventArgs e)
        {
            // Tick handler of AutoSendTimer1, started by step one. The count rises once per
            // second, and on reaching 121 the timer stops, the count resets and the label prompts
            // for step two.
            iStep1Seconds++;
            LBL_2minute.Text = iStep1Seconds.ToString();
            if (iStep1Seconds > 120)
            {
                AutoSendTimer1.Stop();
                iStep1Seconds = 0;
                LBL_Step1.Text = "时间到，请开始第二步测试！";
               
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Killing the process skips FormClosing, so ClosePort does not run on this path.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }


        private void FluxDetailDeleteAll()
        {
        }

        private void buttonAccessClr_Click(object sender, EventArgs e)
        {
        }



        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        private void CommOprGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Switching ports closes the current one, stops the step-one countdown and opens the newly
        /// selected name.
        /// </summary>
        private void CommNameBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClosePort();
            AutoSendTimer1.Stop();
            //串口操作.
            if (serialPort1.IsOpen)
            {
                MessageBox.Show("串口已经打开！");
                CommState.Text = "打开";
                CommState.ForeColor = System.Drawing.Color.Red;

            }
            else  //检测不到串口，也会弹出提示框
            {
                OpenPort();
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;

                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                    this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    MessageBox.Show("串口打开失败！");
                }

            }
        }

        /// <summary>
        /// Refills the list without selecting anything, so the open port is left as it is.
        /// </summary>
        private void Btn_Refresh_Click(object sender, EventArgs e)
        {
            CommNameBox.Items.Clear();
            //串口操作.
           
            //动态获取本机串口号
            string[] sSerialPortName = SerialPort.GetPortNames();
            foreach (string name in sSerialPortName)
            {
                CommNameBox.Items.Add(name);
                
            }
            label8.Text = sSerialPortName.Length.ToString();
           
        }

        /// <summary>
        /// Batch step one: starts the 120 s countdown, then for each port opens it, sets the node
        /// time and asks for its state. Afterwards it judges success by how much text the log
        /// holds.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ReceiveText.Text = "\0";
            AutoSendTimer1.Enabled = false;
            AutoSendTimer1.Interval = 1000;
            AutoSendTimer1.Start();
            // With the list emptied, CommNameBox.Text is what carries each port name to OpenPort.
            CommNameBox.Items.Clear();

            string[] sSerialPortName = SerialPort.GetPortNames();
            label8.Text = sSerialPortName.Length.ToString();
            foreach (string name in sSerialPortName)
            {
                CommNameBox.Text = name;
                LBL_Step1.Text = name + ">>>";
                // Closing first clears the previous port and its thread, and lets OpenPort change
                // the buffer sizes.
                ClosePort();
                //串口操作.
                OpenPort();
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;

                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                    this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    // A failed open is reported and the loop goes on; the sends that follow then
                    // raise their own port-closed box.
                    MessageBox.Show("串口打开失败！");


                }

               



                byte bSenderID = 0;

                byte bDcID = 0;
                byte bDeviceID = 0;

                bDcID = Convert.ToByte(ComBox_DcID.Text);
                bDeviceID = Convert.ToByte(ComBox_DeviceID.Text);
                bSenderID = (byte)(bDeviceID * 16 + bDcID);

                byte[] writeBuf = new byte[15];
                int i = 0;
                int iCrc16 = 0;


                //帧结构：0xAA 0x7E  0x17  0x03 0x06 xx xx xx:xx:xx 0x7E
                i = 0;
                for (; i < 10; i++)
                    writeBuf[i] = 0x00;

                writeBuf[0] = 0xAA;
                writeBuf[1] = 0x7E;

                writeBuf[2] = bSenderID;
                writeBuf[3] = CmdRtcAdjust;
                writeBuf[4] = 0x06;

                writeBuf[5] = (byte)((System.DateTime.Now.Year - 2000) / 10 * 16 + (System.DateTime.Now.Year - 2000) % 10);
                writeBuf[6] = (byte)(System.DateTime.Now.Month / 10 * 16 + System.DateTime.Now.Month % 10);
                writeBuf[7] = (byte)(System.DateTime.Now.Day / 10 * 16 + System.DateTime.Now.Day % 10);

                writeBuf[8] = (byte)(System.DateTime.Now.Hour / 10 * 16 + System.DateTime.Now.Hour % 10);
                writeBuf[9] = (byte)(System.DateTime.Now.Minute / 10 * 16 + System.DateTime.Now.Minute % 10);
                writeBuf[10] = (byte)(System.DateTime.Now.Second / 10 * 16 + System.DateTime.Now.Second % 10);

                iCrc16 = classCrc16.Get_CRC16(writeBuf, 11);
                writeBuf[11] = (byte)(iCrc16 & 0xFF);
                writeBuf[12] = (byte)((iCrc16 >> 8) & 0xFF);
                writeBuf[13] = 0x7E;
                if (IsCommOpen())
                {
                     Thread.Sleep(20);
                    SerialPortDataSend(writeBuf, 14);

                    string s1 = name + "\r\n" + System.DateTime.Now.ToString() + " DC节点" + bSenderID.ToString("X") + "指令：";
                    display(s1, System.Drawing.Color.Green);

                    s1 = "时间设置：" + System.DateTime.Now.ToString() + "\r\n";
                    display(s1, System.Drawing.Color.Blue);
                }

                ReceiveText.SelectionStart = ReceiveText.Text.Length;
                ReceiveText.ScrollToCaret();
                int k = ReceiveText.TextLength;

                SimpleCmd_Send(CmdStateQuery);

                // Sleep blocks the UI thread while the polling thread keeps queuing showinfo
                // calls. The single DoEvents then runs them, so only replies that arrived within
                // 1.5 s are decoded and logged for this port.
                Thread.Sleep(1500);
                Application.DoEvents();
            }
            // Needs at least 180 characters of log per port, so 3 ports need 540. The count
            // includes the tool's own command lines as well as the replies.
            if (ReceiveText.Text.Length < (180 * sSerialPortName.Length))
            {
                txtlen.ForeColor = Color.Red;
                txtlen.Text = txtlen.Text + " ERR请检查";
                MessageBox.Show("有异常，请确认！");
            }
            else
            {
                txtlen.Text = txtlen.Text + " OK正常";
            }
           
            LBL_Step1.Text = "第一步完成!\r\nDC断电后，等待两分钟后开始第二步测试";
            // Closes the last port opened by the loop.
            ClosePort();
        }

        private void LBL_Step1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Batch RAM query, one port after another. Delay pumps messages for 3 s, so replies are
        /// decoded as they arrive during each wait.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            ReceiveText.Text = "\0";
            CommNameBox.Items.Clear();

            string s1;
            string[] sSerialPortName = SerialPort.GetPortNames();


            foreach (string name in sSerialPortName)
            {
                CommNameBox.Text = name;
                LBL_Step1.Text = name + ">>>";
                ClosePort();
                //串口操作.
                OpenPort();
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;

                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                    this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    MessageBox.Show("串口打开失败！");


                }

                s1 = name + "\r\n";
                display(s1, System.Drawing.Color.Blue);
                SimpleCmd_Send(CmdRamQuery);
                Delay(3000);
            }

            s1 = "RAM查询完成! 开始下一步测试\r\n";
            display(s1, System.Drawing.Color.Blue);

            LBL_Step1.Text = "第二步RAM查询完成!\r\n开始第三步测试";   
        }

        /// <summary>
        /// Batch Flash query. The modal message box after each port keeps the message loop running,
        /// so that port's replies are decoded until the box is dismissed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ReceiveText.Text = "\0";
            CommNameBox.Items.Clear();

            string[] sSerialPortName = SerialPort.GetPortNames();


            foreach (string name in sSerialPortName)
            {
                CommNameBox.Text = name;
                LBL_Step1.Text = name + ">>>";
                ClosePort();
                //串口操作.
                OpenPort();
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;

                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                    this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    MessageBox.Show("串口打开失败！");


                }

                SimpleCmd_Send(CmdFlashQuery);
                MessageBox.Show(name + "Flash查询完成，开始下一个！");
            }

            LBL_Step1.Text = "第三步flash查询完成!";   
        }

        /// <summary>
        /// Batch factory reset. A success reply decoded during Delay also sends a time adjustment
        /// and a state query to the port that is open at that moment.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ReceiveText.Text = "\0";
            CommNameBox.Items.Clear();

            string[] sSerialPortName = SerialPort.GetPortNames();


            foreach (string name in sSerialPortName)
            {
                CommNameBox.Text = name;
                LBL_Step1.Text = name + ">>>";
                ClosePort();
                //串口操作.
                OpenPort();
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;

                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                    this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    MessageBox.Show("串口打开失败！");


                }

                sSystemAdd = name + "\r\n";
                display(sSystemAdd, System.Drawing.Color.Blue);
                SimpleCmd_Send(CmdFactorySet);

                Delay(3000);
            }
            // The final pause and pump let the last replies be processed before the port is
            // closed.
            Thread.Sleep(2000);
            Application.DoEvents();
            ClosePort();
            sSystemAdd = "批量初始化完成！";
            display(sSystemAdd, System.Drawing.Color.Blue);
            LBL_Step1.Text = "批量初始化完成！";  
        }

        /// <summary>
        /// Busy wait that pumps messages for the given number of milliseconds. Queued showinfo
        /// calls and other clicks run during the wait, and the loop keeps one core busy.
        /// </summary>
        public static void Delay(int milliSecond)
        {
            int start = Environment.TickCount;
            while (Math.Abs(Environment.TickCount - start) < milliSecond)
            {
                Application.DoEvents(); 
            }
        }

        private void button_SNQuery_Click_1(object sender, EventArgs e)
        {
            SimpleCmd_Send(CmdSNQuery);
        }

        /// <summary>
        /// Encodes the ten-digit pairing code as five bytes of two decimal digits each and sends it
        /// with the Set command.
        /// </summary>
        private void button_SNSet_Click_1(object sender, EventArgs e)
        {
            byte bSenderID = 0;

            byte bDcID = 0;
            byte bDeviceID = 0;

            // Exactly ten characters are required; KeyPress and MaxLength restrict typing to up to
            // ten digits.
            if (textBox_SN.Text.Length != 10)
            {
                MessageBox.Show("SN码输入长度有误，请输入10位十进制SN码！");
                return;
            }

            char[] cDispchar = textBox_SN.Text.ToCharArray();

            bDcID = Convert.ToByte(ComBox_DcID.Text);
            bDeviceID = Convert.ToByte(ComBox_DeviceID.Text);
            bSenderID = (byte)(bDeviceID * 16 + bDcID);

            byte[] writeBuf = new byte[13];
            int i = 0;
            int iCrc16 = 0;


            //帧结构：0xAA 0x7E  0x43  0x20 0x05 SN1..SN5 Crc_l Crc_h 0x7E
            i = 0;
            for (; i < 10; i++)
                writeBuf[i] = 0x00;

            writeBuf[0] = 0xAA;
            writeBuf[1] = 0x7E;

            writeBuf[2] = bSenderID;
            writeBuf[3] = CmdSNSet;
            writeBuf[4] = 0x05;
            // Subtracting 48 turns an ASCII digit into its value, and each pair becomes one byte
            // from 0 to 99: "1234567890" gives 12, 34, 56, 78, 90.
            writeBuf[5] = (byte)((Convert.ToByte(cDispchar[0]) - 48) * 10 + (Convert.ToByte(cDispchar[1]) - 48));
            writeBuf[6] = (byte)((Convert.ToByte(cDispchar[2]) - 48) * 10 + (Convert.ToByte(cDispchar[3]) - 48));
            writeBuf[7] = (byte)((Convert.ToByte(cDispchar[4]) - 48) * 10 + (Convert.ToByte(cDispchar[5]) - 48));
            writeBuf[8] = (byte)((Convert.ToByte(cDispchar[6]) - 48) * 10 + (Convert.ToByte(cDispchar[7]) - 48));
            writeBuf[9] = (byte)((Convert.ToByte(cDispchar[8]) - 48) * 10 + (Convert.ToByte(cDispchar[9]) - 48));

            // CRC over 10 bytes: five header bytes plus five code bytes; the frame is 13 bytes in
            // all.
            iCrc16 = classCrc16.Get_CRC16(writeBuf, 10);
            writeBuf[10] = (byte)(iCrc16 & 0xFF);
            writeBuf[11] = (byte)((iCrc16 >> 8) & 0xFF);
            writeBuf[12] = 0x7E;
            if (IsCommOpen())
            {
                Thread.Sleep(20);
                SerialPortDataSend(writeBuf, 13);

                sSystemAdd = System.DateTime.Now.ToString() + " DC节点" + bSenderID.ToString("X") + "指令：";
                display(sSystemAdd, System.Drawing.Color.Green);

                // Logs the code in the same two-digit form that the SN query reply is decoded
                // into.
                sSystemAdd = "SN设置：SN = " + writeBuf[5].ToString("d2") + writeBuf[6].ToString("d2")
                                             + writeBuf[7].ToString("d2") + writeBuf[8].ToString("d2")
                                             + writeBuf[9].ToString("d2") + "\r\n";
                display(sSystemAdd, System.Drawing.Color.Blue);
            }

            ReceiveText.SelectionStart = ReceiveText.Text.Length;
            ReceiveText.ScrollToCaret();
        }

        /// <summary>
        /// Starts sending pairing frames every second and swaps which of the two buttons is
        /// enabled.
        /// </summary>
        private void button_SNSendStart_Click_1(object sender, EventArgs e)
        {
            if (IsCommOpen())
            {
                AutoSendTimer.Start();

                button_SNSendStop.Enabled = true;
                button_SNSendStart.Enabled = false;
            }
        }

        private void button_SNSendStop_Click(object sender, EventArgs e)
        {
            AutoSendTimer.Stop();

            button_SNSendStop.Enabled = false;
            button_SNSendStart.Enabled = true;
        }

        private void textBox_SN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 8 is backspace, so only digits and backspace reach the box.
            if (!(e.KeyChar == 8))
            {
                if (e.KeyChar < '0' || e.KeyChar > '9')
                {
                    e.Handled = true;
                }
            }
        }
        
        /// <summary>
        /// Same pattern as InitSysTickTimer: sets the interval and leaves the timer idle.
        /// </summary>
        private void InitAutoSendTimer()
        {
            AutoSendTimer.Enabled = true;
            AutoSendTimer.Interval = 1000;
            AutoSendTimer.Stop();
        }
        private void AutoSendTimer_Tick_1(object sender, EventArgs e)
        {
            // Sends an SN pairing frame every second while the port stays open. Once it is closed,
            // the timer stops itself before its one box and restores the buttons.
            if (!serialPort1.IsOpen)
                AutoSendTimer.Stop();
            if (IsCommOpen())
            {
                SimpleCmd_Send(CmdSNSend);
            }
            else
            {
                AutoSendTimer.Stop();
                button_SNSendStop.Enabled = false;
                button_SNSendStart.Enabled = true;
            }
        }

        private void textBox_SN_TextChanged(object sender, EventArgs e)
        {

        }


        private void ReceiveText_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Batch count check: asks each port for its RAM and Flash state, waits 1.5 s, then pumps
        /// the queued replies. It needs at least 130 characters of log per port.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            ReceiveText.Text = "\0";
            CommNameBox.Items.Clear();

            string[] sSerialPortName = SerialPort.GetPortNames();


            foreach (string name in sSerialPortName)
            {
                CommNameBox.Text = name;
                LBL_Step1.Text = name + ">>>";
                ClosePort();
                //串口操作.
                OpenPort();
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;

                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                    this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    MessageBox.Show("串口打开失败！");


                }
                sSystemAdd = name + "\r\n";
                display(sSystemAdd, System.Drawing.Color.Green);

                // The two commands go out back to back, each after about 40 ms of pauses.
                SimpleCmd_Send(CmdRamStateQ);
                SimpleCmd_Send(CmdFlashStateQ);

             
                Thread.Sleep(1500);
                Application.DoEvents();
            }
            if (ReceiveText.Text.Length < (130 * sSerialPortName.Length))
            {
                txtlen.ForeColor = Color.Red;
                txtlen.Text = txtlen.Text + " ERR";
            }
            else
            {
                txtlen.ForeColor = Color.Green;
                txtlen.Text = txtlen.Text + " OK";
            }
      
            Thread.Sleep(1500);
            Application.DoEvents();
            ClosePort();
        }

        /// <summary>
        /// Batch state query for each port, with the same wait-then-pump pattern and a minimum of
        /// 128 log characters per port.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            ReceiveText.Text = "\0";
            CommNameBox.Items.Clear();

            string[] sSerialPortName = SerialPort.GetPortNames();


            foreach (string name in sSerialPortName)
            {
                CommNameBox.Text = name;
                LBL_Step1.Text = name + ">>>";
                ClosePort();
                //串口操作.
                OpenPort();
                if (serialPort1.IsOpen)
                {
                    CommState.Text = "打开";
                    CommState.ForeColor = System.Drawing.Color.Red;

                    //确保启动接收线程

                    while (!ReceiveThread.IsAlive)
                    {
                    }

                    this.serialPort1.DataReceived += new SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
                }
                else
                {
                    CommState.Text = "关闭";
                    CommState.ForeColor = System.Drawing.Color.Black;
                    MessageBox.Show("串口打开失败！");


                }
                sSystemAdd = name + "\r\n";
                display(sSystemAdd, System.Drawing.Color.Green);
                SimpleCmd_Send(CmdStateQuery);
                Thread.Sleep(1500);
                Application.DoEvents();
            }
            if (ReceiveText.Text.Length < (128 * sSerialPortName.Length))
            {
                txtlen.ForeColor = Color.Red;
                txtlen.Text = txtlen.Text + " ERR";
            }
            else
            {
                txtlen.ForeColor = Color.Green;
                txtlen.Text = txtlen.Text + " OK";
            }
          
            Thread.Sleep(1500);
            Application.DoEvents();
            ClosePort();
        }

        private void checkBox_RC1_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // The box drives timer1, which sends a Last query every 2 s while checked; the log
            // font switches between 16 and 9 points.
            timer1.Enabled = checkBox1.Checked;
            if (checkBox1.Checked)
                ReceiveText.Font = new Font(ReceiveText.Font.FontFamily, 16, ReceiveText.Font.Style);
            else
                ReceiveText.Font = new Font(ReceiveText.Font.FontFamily, 9, ReceiveText.Font.Style);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // A closed port unchecks the box, which stops the repeat before its one box.
            if (!serialPort1.IsOpen)
                checkBox1.Checked = false;
            SimpleCmd_Send(CmdLastQuery);
        }

        /// <summary>
        /// Copies the template database when the data copy is missing. File.Copy throws if the
        /// template or the target folder does not exist.
        /// </summary>
        public void LoadmdbFile()
        {
            if (!File.Exists(sourcePath))
            {
                File.Copy(InitDBPath, sourcePath);	//从程序的启动目录下找，str为数据库文件名
            }
        }

    }
}
