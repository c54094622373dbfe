/*
 * Runs each job end to end on a UI thread. Connect types the loopback address and a
 * ControllerStub's port into Form_Main, may pick an adapter, and ticks Check_Connect. Row and Send
 * then drive read row 0 and the write row, and the asserts compare the window's labels with the
 * stub's word memory. The Form_GL tests point the window at a RecorderStub, or at a port nothing
 * listens on. Each window has its connection switched off and is disposed inside the job, before
 * the stub it used is closed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DeviceStubs;
using Xunit;

namespace DeviceConnect.Tests
{
    /// <summary>
    /// One test a job, through Form_Main and Form_GL against the device stand-ins.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The code byte DM addresses carry, as DataChange gives it in the rule tests; the stub
        /// indexer pairs it with a word number, so plc[DM, 20] is DM 20.
        /// </summary>
        private const byte DM = 0xa8;

        // Opens the main window on the controller stand-in and connects to it.
        private static Form_Main Connect(ControllerStub _plc, bool _firstAdapter)
        {
            Form_Main form = new Form_Main();
            form.Show();
            Ui.Type(form, "127.0.0.1", _plc.Port);
            // The user picks an adapter that has an IPv4 address, which writes bind to, or keeps
            // the first one, which may have none.
            NetworkInterface[] found = Ui.Get<NetworkInterface[]>(form, "Array_MyNetInterface");
            // found may be null, and with _firstAdapter the selection made at start stays.
            // FindIndex gives -1 when no adapter has an IPv4 address, which leaves the combo box
            // with no selection.
            if (found != null && !_firstAdapter)
            {
                Ui.Get<ComboBox>(form, "CBox_NetAdapter").SelectedIndex = Array.FindIndex(found,
                    n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.AddressFamily == AddressFamily.InterNetwork));
            }
            // Until pumps messages for up to 10 s, so the connect started by the tick can update
            // the label on this same thread.
            Ui.Get<CheckBox>(form, "Check_Connect").Checked = true;
            Assert.True(Ui.Until(() => Ui.Get<Label>(form, "Label_Connect").Text.StartsWith("●接続中")));
            return form;
        }

        // Runs a job in the main window, connected to a controller stand-in that holds _value at DM _no.
        private static void Connected(Action<Form_Main, ControllerStub> _job, uint _no = 0, ushort _value = 0, bool _firstAdapter = false)
        {
            // Port 0 lets the system pick a free port, which Port reads back; the using block
            // stops the listener only after Ui.Run has returned.
            using (ControllerStub plc = new ControllerStub(0))
            {
                // The word is stored before the window connects, so the first read of row 0
                // already finds it.
                plc[DM, _no] = _value;
                // Ui.Run gives the job its own STA thread, waits up to 30 s and rethrows any
                // assertion failure here.
                Ui.Run(() =>
                {
                    Form_Main form = Connect(plc, _firstAdapter);
                    _job(form, plc);
                    // Unticked before Dispose, while the stub is still listening.
                    Ui.Get<CheckBox>(form, "Check_Connect").Checked = false;
                    form.Dispose();
                });
            }
        }

        // Puts row 0 on an address; the type index is that of CBox_Type_00.
        private static CheckBox Row(Form_Main _form, string _kind, string _no, int _type)
        {
            // The address fields are set before the enable box is ticked, since the tick is where
            // the address is checked, as BadAddress_IsRefusedWithAWarning shows.
            Ui.Get<ComboBox>(_form, "CBox_Address_Type_00").Text = _kind;
            Ui.Get<TextBox>(_form, "TBox_Address_No_00").Text = _no;
            Ui.Get<ComboBox>(_form, "CBox_Type_00").SelectedIndex = _type;
            CheckBox enable = Ui.Get<CheckBox>(_form, "Check_Enable_00");
            enable.Checked = true;
            return enable;
        }

        // Writes a 16-bit value from the write row.
        private static void Send(Form_Main _form, string _kind, string _no, string _value)
        {
            // Btn_Send stays disabled until the connection is up, so Send first waits for it.
            Assert.True(Ui.Until(() => Ui.Get<Button>(_form, "Btn_Send").Enabled));
            // Index 1 is the 16-bit type; "500" sent through it arrives in the stub as the word
            // 500.
            Ui.Get<ComboBox>(_form, "CBox_Type_Send").SelectedIndex = 1;
            Ui.Get<ComboBox>(_form, "CBox_Address_Type_Send").Text = _kind;
            Ui.Get<TextBox>(_form, "TBox_Address_No_Send").Text = _no;
            Ui.Get<TextBox>(_form, "TBox_Value_Send").Text = _value;
            // Ui.Click calls Btn_Send_Click through reflection, so the handler runs to its end
            // before Send returns.
            Ui.Click(_form, "Btn_Send");
        }

        [Fact]
        public void Connect_ShowsConnectedInLime()
        {
            Connected((form, plc) =>
            {
                Label status = Ui.Get<Label>(form, "Label_Connect");
                Assert.True(Ui.Until(() => status.BackColor == Color.Lime));
                Assert.True(Ui.Until(() => Ui.Get<Button>(form, "Btn_Send").Enabled));
            });
        }

        [Fact]
        public void ReadRow_ShowsTheControllersValue()
        {
            Connected((form, plc) =>
            {
                // Type index 1 reads one unsigned word; the accepted row shows "[ON]" on its
                // enable box, and the label then shows the seeded 1234 in decimal.
                Assert.Equal("[ON]", Row(form, "DM", "10", 1).Text);
                Assert.True(Ui.Until(() => Ui.Get<Label>(form, "Label_Value_00").Text == "1234"));
            }, 10, 1234);
        }

        [Fact]
        public void BadAddress_IsRefusedWithAWarning()
        {
            Ui.Run(() =>
            {
                Form_Main form = new Form_Main();
                form.Show();
                // Assigned inside the lambda because Warns takes an Action; the warning holds Row
                // up until Warns' timer closes it.
                CheckBox enable = null;
                // R numbers end in two decimal digits for the bit, which runs to 15 only.
                Assert.True(Ui.Warns(form, () => enable = Row(form, "R", "00116", 1)));
                // The refused row is unticked again, and its address type box stays editable.
                Assert.False(enable.Checked);
                Assert.Equal("[OFF]", enable.Text);
                Assert.True(Ui.Get<ComboBox>(form, "CBox_Address_Type_00").Enabled);
                form.Dispose();
            });
        }

        [Fact]
        public void BadPortOrStation_IsRefused()
        {
            Ui.Run(() =>
            {
                Form_Main form = new Form_Main();
                form.Show();
                // IO_B takes two hex digits at most, as the other station boxes do.
                TextBox ioB = Ui.Get<TextBox>(form, "TBox_No_IO_B");
                // OnKeyPress is protected, so it is invoked through reflection; Handled set to
                // true means the non-hex key 'G' is dropped.
                KeyPressEventArgs key = new KeyPressEventArgs('G');
                typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ioB, new object[] { key });
                Assert.True(key.Handled);
                Assert.Equal(2, ioB.MaxLength);
                TextBox port = Ui.Get<TextBox>(form, "TBox_Port");
                // With an empty port, the tick raises a warning and is reverted, and the shared
                // static device never starts a connect.
                port.Text = "";
                CheckBox connect = Ui.Get<CheckBox>(form, "Check_Connect");
                Assert.True(Ui.Warns(form, () => connect.Checked = true));
                Assert.False(connect.Checked);
                Assert.True(port.Enabled);
                Assert.False(Form_Main.MyDevice.Flag_Try_Connect);
                form.Dispose();
            });
        }

        [Fact]
        public void Write_ThenReadBack()
        {
            Connected((form, plc) =>
            {
                Send(form, "DM", "20", "500");
                // Read straight after Send with no wait, so the write must already be in the
                // stub's memory.
                Assert.Equal(500, plc[DM, 20]);
                // Reading the same word back through row 0 checks the read path on the value just
                // written.
                Row(form, "DM", "20", 1);
                Assert.True(Ui.Until(() => Ui.Get<Label>(form, "Label_Value_00").Text == "500"));
            });
        }

        [Fact]
        public void Write_ThroughTheFirstAdapter_ReachesTheController()
        {
            // The adapter chosen at start may have no IPv4 address for the write to bind to.
            Connected((form, plc) =>
            {
                // With _firstAdapter, the adapter kept from the start is used, whether or not it
                // has an IPv4 address.
                Send(form, "DM", "30", "700");
                Assert.Equal(700, plc[DM, 30]);
            }, _firstAdapter: true);
        }

        [Fact]
        public void GlQuery_ShowsTheRecordersReplyAsDecimalBytes()
        {
            using (RecorderStub recorder = new RecorderStub(0))
            {
                // Readings[2] is reading 3, the one the third frame of Make_Command asks for;
                // Btn_UDP_03 sends that query.
                recorder.Readings[2] = 0x1234;
                Device udp = new Device();
                udp.Type_Protcol = 11;
                byte[] asked = Protocol.Make_Command(udp)[2];
                // string.Concat writes each byte in decimal with no separator: the 28 echoed
                // request bytes, then 0x1234 low byte first as 52 and 18, then a colon.
                string expected = string.Concat(asked.Take(28)) + "52" + "18" + ":";
                Ui.Run(() =>
                {
                    Form_GL form = new Form_GL();
                    form.Show();
                    Ui.Type(form, "127.0.0.1", recorder.Port);
                    Ui.Click(form, "Btn_UDP_03");
                    // Checked straight after the click, so the click handler itself waits for the
                    // reply.
                    Assert.Equal(expected, Ui.Get<RichTextBox>(form, "RTBox_GL").Text);
                    // Cleared before Dispose, as Check_Connect is in the Form_Main tests.
                    Ui.Get<Device>(form, "MyDevice_GL").Flag_Try_Connect = false;
                    form.Dispose();
                });
            }
        }

        [Fact]
        public void GlQuery_WithNoReply_GivesUpWithAnEmptyBox()
        {
            int port;
            // Binding to port 0 and closing at once yields a port that nothing listens on, so the
            // query gets no reply.
            using (UdpClient gone = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                port = ((IPEndPoint)gone.Client.LocalEndPoint).Port;
            }
            Ui.Run(() =>
            {
                Form_GL form = new Form_GL();
                form.Show();
                Ui.Type(form, "127.0.0.1", port);
                Ui.Click(form, "Btn_UDP_03");
                // With no reply, the box stays empty rather than showing the request.
                Assert.Equal("", Ui.Get<RichTextBox>(form, "RTBox_GL").Text);
                Ui.Get<Device>(form, "MyDevice_GL").Flag_Try_Connect = false;
                form.Dispose();
            });
        }
    }
}
