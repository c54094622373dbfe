using System;
using System.Windows.Forms;

namespace DeviceConnect
{
    public partial class Form_GL : Form
    {
        private Device MyDevice_GL;

        public Form_GL()
        {
            InitializeComponent();
            MyDevice_GL = new Device();
        }

        private void Set_Device()
        {
            string IP_Adress = TBox_IP_00.Text + "." + TBox_IP_01.Text + "." + TBox_IP_02.Text + "." + TBox_IP_03.Text;
            // Item order is positional for Start_Device: the IP text goes in the fourth slot and
            // the port in the fifth.
            string[] Items = { "0", "GL_UDP", "11", IP_Adress, TBox_Port.Text, "0", "0", "0", "0" };
            MyDevice_GL.Start_Device(Items);
        }

        private void Btn_UDP_03_Click(object sender, EventArgs e)
        {
            Set_Device();
            MyDevice_GL.Flag_Try_Connect = true;
            // This blocks the UI thread, polling every 100 ms, until Message is non-empty or 5 s
            // have passed; with no reply by then the box shows the empty Message.
            DateTime Time_End = DateTime.Now.AddSeconds(5);
            while (MyDevice_GL.Message.Length == 0 && DateTime.Now < Time_End)
            {
                System.Threading.Thread.Sleep(100);
            }
            RTBox_GL.Text = MyDevice_GL.Message;
        }

        private void Btn_UDP_NOP_Click(object sender, EventArgs e)
        {

        }

        private void Btn_UDP_02_Click(object sender, EventArgs e)
        {

        }

    }
}
