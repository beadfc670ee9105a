/*
 * Lets the user open a serial port, polls it every 100 ms on the UI thread, and rebuilds frames
 * from bytes that may arrive split in any way. receivedBytes carries partial frames from one tick
 * to the next. Each complete frame goes through the one AnalyzeData instance, and its readings are
 * appended to tabPageinfo1's list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using iLDM_150;

namespace RadiationMeter
{
    public partial class Form1 : Form
    {
        //保存文件名，也是打印标题
        public static string saveFileStr = "RadiationData";

        private AnalyzeData analyzeData = new AnalyzeData();
        //收到而未成帧的字节
        private List<byte> receivedBytes = new List<byte>();

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            comboBoxPort.Items.AddRange(Comstatic.GetSerialPortNames());
            // With no ports found nothing is selected and the port name stays empty, so Connect
            // ends in the error box.
            if (comboBoxPort.Items.Count > 0)
            {
                comboBoxPort.SelectedIndex = 0;
            }
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            // The one button toggles: while the port is open it closes it and offers Connect
            // again.
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
                buttonConnect.Text = "Connect";
                return;
            }
            try
            {
                serialPort1.PortName = comboBoxPort.Text;
                // A failure here, from an empty, unknown or busy port, lands in the catch, which
                // shows the message and leaves the button on Connect.
                serialPort1.Open();
                buttonConnect.Text = "Disconnect";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Err");
            }
        }

        /// <summary>
        /// Polls the port: Mono raises no DataReceived on Linux, and the timer keeps the list on
        /// the UI thread.
        /// </summary>
        private void timerRead_Tick(object sender, EventArgs e)
        {
            if (!serialPort1.IsOpen || serialPort1.BytesToRead == 0)
            {
                return;
            }
            byte[] buffer = new byte[serialPort1.BytesToRead];
            // Read may return fewer bytes than were counted, so only count bytes are passed on.
            int count = serialPort1.Read(buffer, 0, buffer.Length);
            receiveData(buffer, count);
        }

        /// <summary>
        /// Collects received bytes and cuts out each complete frame: header, type, a big-endian
        /// byte count N at bytes 2-3, N bytes of records and one closing byte, N + 5 in all.
        /// </summary>
        internal void receiveData(byte[] data, int count)
        {
            for (int i = 0; i < count; i++)
            {
                receivedBytes.Add(data[i]);
            }
            // Four bytes are needed before the length field can be read. Example: 0x00, 0x0A in
            // bytes 2-3 gives 10 + 5 = 15 bytes for the frame.
            while (receivedBytes.Count >= 4)
            {
                int frameLength = ((receivedBytes[2] << 8) | receivedBytes[3]) + 5;
                if (receivedBytes.Count < frameLength)
                {
                    // The frame is incomplete, so its bytes stay buffered for the next read.
                    break;
                }
                List<RadiationObj> listOutAnalyzeData = new List<RadiationObj>();
                analyzeData.listdata(ref listOutAnalyzeData, receivedBytes.GetRange(0, frameLength).ToArray());
                // Removing the frame lets the loop cut several frames out of one read.
                receivedBytes.RemoveRange(0, frameLength);
                tabPageinfo1.addDataTolistviewAndChar(listOutAnalyzeData);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                serialPort1.Close();
            }
        }
    }
}
