/*
 * Shows the live state of a controller connected over a serial port. A background thread, started
 * when the form loads, reads incoming bytes into a 9-byte sliding window, checks each window for a
 * framed, checksummed packet, and decodes it into the Remote_* fields. On the UI thread, the timer
 * sends a one-byte poll on each tick and copies those fields into picture-box visibility and stick
 * positions. The connect button opens or closes the port chosen from a registry-built list. Every
 * failure path stops the timer, closes the port and restores the disconnected controls; the
 * receive thread reports its failures through UnitException, which the timer handles.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Mini_RC
{
    public partial class Form :System.Windows.Forms.Form
    {
        /// <summary>
        /// Created once in Form_Load and marked as a background thread, so it does not keep the
        /// process alive after the form closes.
        /// </summary>
        Thread receiveThread;

        #region API声明
        /// <summary>
        /// Registry functions from advapi32 used only by GetSerialPortNames; key handles are passed
        /// as Int32.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegCloseKey", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern Int32 RegCloseKey(Int32 hKey);

        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegOpenKeyA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern Int32 RegOpenKey(UInt32 hKey, String lpSubKey, ref Int32 phkResult);

        /// <summary>
        /// VBByRefStr lets the native call write into the space-padded strings passed in. Each
        /// by-ref length goes in as the buffer capacity and comes back as the number of characters
        /// written.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("advapi32.dll", EntryPoint = "RegEnumValueA", CharSet = System.Runtime.InteropServices.CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        private static extern Int32 RegEnumValue(Int32 hKey, Int32 dwIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref String lpValueName, ref Int32 lpcbValueName, Int32 lpReserved, Int32 lpType, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.VBByRefStr)]ref String lpData, ref Int32 lpcbData);

        #endregion

        #region 成员声明
        /// <summary>
        /// Selects which branch connect_Click takes; every error path sets it back to false.
        /// </summary>
        private bool Connect_State = false;

        #endregion

        #region 获取串口名

        /// <summary>
        /// Reads every value under HKLM\Hardware\DEVICEMAP\SERIALCOMM and collects each value's
        /// data as a port name. It returns an empty array, not null, when the key cannot be opened
        /// or holds no values. An exception during enumeration is swallowed and the names gathered
        /// so far are returned.
        /// </summary>
        public static String[] GetSerialPortNames()
        {
            String[] portNames = null;

            List<String> portNameList = new List<String>();    //值数组
            UInt32 HKEY_LOCAL_MACHINE = 0x80000002; //注册表项

            Int32 appKey = -1;
            Int32 errCode = RegOpenKey(HKEY_LOCAL_MACHINE, "Hardware\\DEVICEMAP\\SERIALCOMM", ref appKey);

            try
            {
                if (errCode == 0)   //开启注册表项
                {
                    Int32 registryValueNameIndex = 0;
                    Int32 registryValueNameSize = 255;
                    Int32 ERROR_NO_MORE_ITEMS = 259;    //枚举结束
                    // Both buffers start as 255 spaces so the native call has room to write into.
                    String registryValueNameStore = "".PadRight(registryValueNameSize, ' ');
                    Int32 registryValueNameLength = registryValueNameSize;
                    Int32 registryDataLength = registryValueNameSize;
                    String registryData = "".PadRight(registryValueNameSize, ' ');
                    while (RegEnumValue(appKey, registryValueNameIndex, ref registryValueNameStore, ref registryValueNameLength, 0, 0, ref registryData, ref registryDataLength) != ERROR_NO_MORE_ITEMS)
                    {
                        if (registryDataLength > 0)
                        {
                            if (registryData[registryDataLength - 1] == '\0')   //Windows默认语言不同，返回数据最后一个字符不同：是否为空
                                registryDataLength--;
                            // For data COM3 reported with a length of 5, the terminator check
                            // lowers the length to 4 and Substring yields COM3.
                            portNameList.Add(registryData.Substring(0, registryDataLength));    //字符串截断
                        }

                        // The lengths must be reset before the next index, because the previous
                        // call replaced them with the sizes of the value it just read.
                        registryValueNameIndex++;
                        registryValueNameStore = "".PadRight(registryValueNameSize, ' ');
                        registryValueNameLength = registryValueNameSize;
                        registryDataLength = registryValueNameSize;
                    }
                }
            }
            catch(Exception e)
            {

            }
            finally //释放资源
            {
                // appKey holds a valid handle only when the open succeeded, so the key is closed
                // only in that case.
                if (errCode == 0)
                    RegCloseKey(appKey);
            }

            if (portNameList.Count == 0)   //没有检测到可用串口
                portNames = new String[0];
            else
                portNames = portNameList.ToArray();    //列表转换为动态数组

            return portNames;
        }
        #endregion

        #region 组件函数
        /// <summary>
        /// Rebuilds the list each time the drop-down opens, so ports attached after start-up
        /// appear. The string sort puts COM10 before COM2, because '1' sorts before '2'.
        /// </summary>
        private void comboBox_COM_DropDown(object sender, EventArgs e)
        {
            comboBox_COM.Items.Clear();

            String[] portNames = GetSerialPortNames();

            if (portNames.Length != 0)
            {
                Array.Sort(portNames);
                comboBox_COM.Items.AddRange(portNames);              
            }
        }

        /// <summary>
        /// The combo box text is used directly as the port name; an empty or unknown name makes
        /// Open throw and the catch restores the controls. UnitException is cleared before the
        /// timer starts, so a flag left from an earlier read failure cannot close the new
        /// connection on its first tick.
        /// </summary>
        private void connect_Click(object sender, EventArgs e)
        {
            if (Connect_State == false)
            {
                try
                {
                    serialPort.PortName = comboBox_COM.Text;    //串口名
                    serialPort.BaudRate = 115200;    //波特率                  
                    serialPort.Open();
                    Connect_State = true;
                    connect.Text = "断开连接";
                    comboBox_COM.Enabled = false;
                    UnitException = false;
                    timer.Start();
                }
                catch
                {
                    timer.Stop();
                    Connect_State = false;
                    connect.Text = "连接设备";
                    comboBox_COM.Enabled = true;
                    System.Windows.Forms.MessageBox.Show("设备连接异常");
                }
            }
            else
            {
                // Errors while closing are ignored so the controls always return to the
                // disconnected state. The timer stops with the port.
                timer.Stop();
                try
                {
                    serialPort.Close();
                }
                catch
                {
                }
                Connect_State = false;
                connect.Text = "连接设备";
                comboBox_COM.Enabled = true;
            }
        }
        /// <summary>
        /// Set by ReceiveThread when a serial operation throws. Only timer_Tick reads and clears
        /// it, closing the port on the UI thread.
        /// </summary>
        bool UnitException = false;

        /// <summary>
        /// Runs on the UI thread. It sends one 0xff byte per tick to poll the controller, then
        /// draws the last state decoded by ReceiveThread.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Any exception while polling or drawing, such as a removed device, takes the
            // disconnect path in the catch.
            try
            {
                if (serialPort.IsOpen)
                {
                    Byte[] buff = { 0xff };
                    serialPort.Write(buff, 0, 1);

                    // Device type codes 1 to 4 come from the low nibble of frame byte 7; any other
                    // value leaves the label as it was.
                    switch (Remote_DeviceType)
                    {
                        case 1:
                            label.Text = "IC Blocks";
                            break;
                        case 2:
                            label.Text = "IC RobotMega";
                            break;
                        case 3:
                            label.Text = "Scratch";
                            break;
                        case 4:
                            label.Text = "Transportation";
                            break;
                    }


                    pictureBoxA.Visible = Remote_L_D_K;
                    pictureBoxB.Visible = Remote_R_D_K;
                    pictureBoxC.Visible = Remote_L_U_K;
                    pictureBoxD.Visible = Remote_R_U_K;
                    pictureBoxE.Visible = Remote_Power_L;
                    pictureBoxG.Visible = Remote_Power_R;
                    pictureBoxH.Visible = Remote_X;
                    pictureBoxI.Visible = Remote_Y;
                    pictureBoxJ.Visible = Remote_A;
                    pictureBoxK.Visible = Remote_T;
                    pictureBoxL.Visible = Remote_O;
                    pictureBoxM.Visible = Remote_B;
                    pictureBoxN.Visible = Remote_UP;
                    pictureBoxO.Visible = Remote_TL;
                    pictureBoxP.Visible = Remote_TR;
                    pictureBoxQ.Visible = Remote_DO;
                    // The stick knobs work the other way from the buttons: each is hidden while
                    // its press bit is set.
                    pictureBoxRR.Visible = !Remote_R_K;
                    pictureBoxRL.Visible = !Remote_L_K;

                    // Stick values range from -128 to 127, and integer division by 4 gives offsets
                    // from -32 to 31 pixels. Y is subtracted, so positive Y moves the knob up.
                    // With L_X of 40 and L_Y of -20, the knob lands at (172, 176).
                    pictureBoxRL.Location = new Point(162 + Remote_Rocker_L_X / 4, 171 - Remote_Rocker_L_Y / 4);
                    pictureBoxRR.Location = new Point(341 + Remote_Rocker_R_X / 4, 214 - Remote_Rocker_R_Y / 4);
                }
            }
            catch
            {
                // The timer stops before the port closes, so no further tick writes to it; errors
                // from Close are ignored so the controls always reset.
                timer.Stop();
                try
                {
                    serialPort.Close();
                }
                catch
                {
                }
                Connect_State = false;
                connect.Text = "连接设备";
                comboBox_COM.Enabled = true;
                System.Windows.Forms.MessageBox.Show("设备连接异常");
                label.Text = "未连接";
            }
            // Checked after the try block, so a receive-side failure is handled even on a tick
            // whose own write succeeded.
            if (UnitException) //(串口接收异常中断
            {
                UnitException = false;
                timer.Stop();
                try
                {
                    serialPort.Close();
                }
                catch
                {
                }
                Connect_State = false;
                connect.Text = "连接设备";
                comboBox_COM.Enabled = true;
                System.Windows.Forms.MessageBox.Show("设备连接异常");
            }
        }

        /// <summary>
        /// Written only by ReceiveThread and read by timer_Tick on the UI thread; each is a single
        /// primitive field updated from one decoded frame.
        /// </summary>
        sbyte Remote_Rocker_L_X;
        sbyte Remote_Rocker_L_Y;
        sbyte Remote_Rocker_R_X;
        sbyte Remote_Rocker_R_Y;
        bool Remote_T;
        bool Remote_O;
        bool Remote_Power_L;
        bool Remote_Power_R;
        bool Remote_UP;
        bool Remote_DO;
        bool Remote_TL;
        bool Remote_TR;
        bool Remote_X;
        bool Remote_Y;
        bool Remote_A;
        bool Remote_B;
        bool Remote_L_K;
        bool Remote_R_K;
        bool Remote_L_U_K;
        bool Remote_L_D_K;
        bool Remote_R_U_K;
        bool Remote_R_D_K;
        int Remote_DeviceType;

        /// <summary>
        /// The receive thread is started once, here. It tests serialPort.IsOpen on each pass, so it
        /// can run before any connection and across reconnects.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            receiveThread = new Thread(new ThreadStart(ReceiveThread));//实例化线程
            receiveThread.IsBackground = true;
            receiveThread.Start();//运行线程   
        }
        /// <summary>
        /// Plain integer equality, used here to test whether an isolated bit equals 1.
        /// </summary>
        bool Equivalence(int Data1, int Data2)
        {
            return Data1 == Data2;

        }
        /// <summary>
        /// Holds the last nine bytes received. The frame layout is: a 0xff header, four stick bytes
        /// (R_X, R_Y, L_X, L_Y), three flag bytes, then a checksum. It starts zeroed, so nothing
        /// matches until nine bytes have arrived with the header in front.
        /// </summary>
        byte[] RX_Buff= new byte[9];
        /// <summary>
        /// Loops without end, reading at most one byte per pass, shifting the window left by one
        /// and then testing it. Because the test runs after every byte, a frame is found at
        /// whatever offset it arrives, and the reader regains sync after lost bytes.
        /// </summary>
        public void ReceiveThread()
        {
            while (true)
            {
                try
                {
                    if (serialPort.IsOpen)
                    {
                        if (serialPort.BytesToRead != 0)
                        {
                            RX_Buff[0] = RX_Buff[1];
                            RX_Buff[1] = RX_Buff[2];
                            RX_Buff[2] = RX_Buff[3];
                            RX_Buff[3] = RX_Buff[4];
                            RX_Buff[4] = RX_Buff[5];
                            RX_Buff[5] = RX_Buff[6];
                            RX_Buff[6] = RX_Buff[7];
                            RX_Buff[7] = RX_Buff[8];
                            RX_Buff[8] = (Byte)serialPort.ReadByte();

                            if (RX_Buff[0] == 0xff)
                            {
                                // The checksum is the sum of bytes 1 to 7 modulo 256. For 10, 20,
                                // 30, 40, 0x80, 0 and 0x21, the sum is 261, so byte 8 must be 5.
                                if (RX_Buff[8] == ((RX_Buff[1] + RX_Buff[2] + RX_Buff[3] + RX_Buff[4] + RX_Buff[5] + RX_Buff[6] + RX_Buff[7]) & 0xff))
                                {
                                    // The sbyte cast reads 0x80 to 0xff as negative; for example,
                                    // 0xf0 becomes -16.
                                    Remote_Rocker_R_X = (sbyte)RX_Buff[1];
                                    Remote_Rocker_R_Y = (sbyte)RX_Buff[2];
                                    Remote_Rocker_L_X = (sbyte)RX_Buff[3];
                                    Remote_Rocker_L_Y = (sbyte)RX_Buff[4];
                                    // Each flag is its own bit: true when the byte, shifted right
                                    // by that amount, has its lowest bit set.
                                    Remote_T = Equivalence(RX_Buff[5] >> 7, 1);
                                    Remote_O = Equivalence((RX_Buff[5] >> 6) & 1, 1);
                                    Remote_Power_L = Equivalence((RX_Buff[5] >> 5) & 1, 1);
                                    Remote_Power_R = Equivalence((RX_Buff[5] >> 4) & 1, 1);
                                    Remote_L_U_K = Equivalence((RX_Buff[5] >> 3) & 1, 1);
                                    Remote_R_U_K = Equivalence((RX_Buff[5] >> 2) & 1, 1);
                                    Remote_L_D_K = Equivalence((RX_Buff[5] >> 1) & 1, 1);
                                    Remote_R_D_K = Equivalence(RX_Buff[5] & 1, 1);

                                    Remote_UP = Equivalence(RX_Buff[6] >> 7, 1);
                                    Remote_DO = Equivalence((RX_Buff[6] >> 6) & 1, 1);
                                    Remote_TL = Equivalence((RX_Buff[6] >> 5) & 1, 1);
                                    Remote_TR = Equivalence((RX_Buff[6] >> 4) & 1, 1);
                                    Remote_A = Equivalence((RX_Buff[6] >> 3) & 1, 1);
                                    Remote_B = Equivalence((RX_Buff[6] >> 2) & 1, 1);
                                    Remote_X = Equivalence((RX_Buff[6] >> 1) & 1, 1);
                                    Remote_Y = Equivalence(RX_Buff[6] & 1, 1);

                                    // Bits 7 and 6 of byte 7 are the stick presses and its low
                                    // four bits give the device type. For example, 0x83 means left
                                    // press set, right press clear, type 3.
                                    Remote_L_K = Equivalence(RX_Buff[7] >> 7, 1);
                                    Remote_R_K = Equivalence((RX_Buff[7] >> 6) & 1, 1);

                                    Remote_DeviceType = RX_Buff[7] & 0x0F;
                                }
                            }

                        }
                    }
                }
                catch
                {
                    // The loop keeps running after a failure; once timer_Tick closes the port,
                    // IsOpen is false and reading stops.
                    UnitException = true;//(发生异常
                }
            }



        }

        /// <summary>
        /// Sends one byte, 1 to 4, for the selected item; these are the same codes that timer_Tick
        /// turns back into label text. The text must match an item exactly, or nothing is sent.
        /// Nothing is sent while the port is closed.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort.IsOpen)
                {
                    if (comboBoxSet.Text == "IC Blocks")//这是一个设置连接类型的函数，请忽略
                    {
                        Byte[] buff = { 1 };
                        serialPort.Write(buff, 0, 1);
                    }

                    if (comboBoxSet.Text == "IC RobotMega")//这是一个设置连接类型的函数，请忽略
                    {
                        Byte[] buff = { 2 };
                        serialPort.Write(buff, 0, 1);
                    }

                    if (comboBoxSet.Text == "Scratch")//这是一个设置连接类型的函数，请忽略
                    {
                        Byte[] buff = { 3 };
                        serialPort.Write(buff, 0, 1);
                    }
                    if (comboBoxSet.Text == "Transportation")//这是一个设置连接类型的函数，请忽略
                    {
                        Byte[] buff = { 4 };
                        serialPort.Write(buff, 0, 1);
                    }
                }

            }
            catch
            {
                timer.Stop();
                try
                {
                    serialPort.Close();
                }
                catch
                {
                }
                Connect_State = false;
                connect.Text = "连接设备";
                comboBox_COM.Enabled = true;
                System.Windows.Forms.MessageBox.Show("设备连接异常");
                label.Text = "未连接";
            }
        }
        #endregion

        /// <summary>
        /// Only builds the controls; the receive thread starts later, in Form_Load.
        /// </summary>
        public Form()
        {
            InitializeComponent();
        }
    }
}
