/*
 * Keeps one controller's connection settings, polls its registered items and writes values back to
 * it. A background loop, started by the constructor or by Start_Device, compares the requested
 * Flag_Try_Connect with the actual Flag_Connect, calls Connect or Down, and raises MyEvent after
 * each attempt. Connect builds request frames with Protocol.Make_Command, opens a TCP or UDP
 * socket and starts a poll thread. The loops for protocols 0 and 11 hold MyLock while they send
 * frames, store replies in the item lists or in Message, and time the cycle. Set_Item fills the
 * lists and flags them so frames get rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Timers;

namespace DeviceConnect
{
    public class Device
    {
        // 通信中断時に発生させるアラームイベント
        // Event generated at communication interruption
        public event MyDelegate MyEvent;

        // PLC と通信するネットワークインターフェイス
        // Interface of PLC communication network
        public NetworkInterface MyNetInterface { get; private set; }

        // デバイス変数
        // デバイスの IPアドレス ex)192.168.0.1
        public byte[] IP { get; private set; }
        public string IP_String
        {
            get
            {
                if (IP != null)
                {
                    return IP[0].ToString() + "." + IP[1].ToString() + "." + IP[2].ToString() + "." + IP[3].ToString();
                }
                else
                {
                    return "0.0.0.0";
                }
            }
        }
        // デバイスのポート番号
        public int Port { get; private set; }
        // ネットワーク番号
        public byte No_NetWork { get; private set; }
        // PC番号  255 は制限なし
        public byte No_PC { get; private set; }
        // I/O 番号
        public int No_IO { get; private set; }
        // マルチドロップ局番号
        public byte No_Unit { get; private set; }
        // データ要求先ステーション
        public byte No_CHP;
        // データ返送局
        public byte No_Logic;
        // 送信ジョブの局選択
        public byte No_CH = 20;
        /// <summary>
        /// A 1024-byte receive buffer reused by every poll request. Each reply overwrites the
        /// previous one, and item unpacking reads straight from it.
        /// </summary>
        private byte[] Response = new byte[1024];
        // デバイスの ID
        public byte ID;
        // デバイス名
        public string Name;
        // デバイスのプロトコル
        public byte Type_Protcol;
        // 接続要求フラグ
        public bool Flag_Try_Connect;
        // 接続状態フラグ
        public bool Flag_Connect { get; private set; }
        // デバイスの状態を文字列表現
        public string Status
        {
            get
            {
                // While the requested and actual flags differ, the monitor thread still has a
                // connect or disconnect pending, so the text shows "in progress" rather than
                // "connected" or "not connected".
                if (Flag_Try_Connect != Flag_Connect)
                {
                    return ("△処理中:" + ID.ToString() + ":" + Name);
                }
                else
                {
                    if (Flag_Connect)
                    {
                        return ("●接続中:" + ID.ToString() + ":" + Name);
                    }
                    return ("×未接続:" + ID.ToString() + ":" + Name);
                }
            }
        }
        // 変数更新スピード
        private double timeCount_Scan;
        /// <summary>
        /// Reports the last poll cycle's duration in milliseconds, or 0 whenever not connected. A
        /// failed cycle also resets it to 0.
        /// </summary>
        public double TimeCount_Scan { get { if (Flag_Connect) { return timeCount_Scan; } return 0; } }
        /// <summary>
        /// Written only by the UDP poll loop, which stores the decimal text of its last kept reply
        /// here.
        /// </summary>
        public string Message = String.Empty;

        // 読み取り用ソケット
        private Socket Connect_Socket_Read = null;
        // 書き込み用ソケット
        internal Socket Socket_Write = null;

        // データ送信バッファ
        private byte[][] Array_Send = null;

        // アイテムリストのロック
        private object MyLock = new object();
        // 値書き込みスレッド
        private Thread Thread_Value_Read = null;
        /// <summary>
        /// The monitor thread running Check_Status. Start_Device uses its null state so monitoring
        /// is started at most once.
        /// </summary>
        private Thread Thread_Check = null;

        // 16 ビットアイテムリスト
        internal List<ItemData> List_Item_16bit = null;
        // 32 ビットアイテムリスト
        internal List<ItemData> List_Item_32bit = null;

        // 16 ビットアイテムの数
        public int Count_16Bit { get; private set; }
        // 32 ビットアイテムの数
        public int Count_32Bit { get; private set; }
        // アイテムの数
        public int Count_Items { get { return Count_16Bit + Count_32Bit; } }

        // サーバー側にバインドする EndPointオブジェクト
        internal IPEndPoint EP_Server = null;
        // クライアント側にバインドする EndPointオブジェクト
        private IPEndPoint EP_Local = null;

        // アイテムの増減アラームフラグ
        private bool Flag_Change_Item = false;

        // 確認用コンストラクタ
        // IP、ポート番号代入用
        public Device(String[] _DataArray)
        {
            // Settings are parsed before the monitor thread starts. A bad ID, protocol or port
            // throws out of the constructor, and in that case no thread is started.
            IP = new byte[4];
            Port = 0;

            UpDate(_DataArray);

            Thread_Check = new Thread(Check_Status);
            Thread_Check.IsBackground = true;
            Thread_Check.Start();
        }
        public Device()
        {
            // Leaves IP as zeros with no monitor running. Start_Device must be called to parse the
            // settings and begin connecting.
            IP = new byte[4];
            Port = 0;
        }
        public void Start_Device(string[] _DataArray)
        {
            // Only the first call takes effect. Once Thread_Check exists, later calls ignore their
            // data, and so does any call on an instance built with the array constructor.
            if (Thread_Check == null)
            {
                UpDate(_DataArray);

                Thread_Check = new Thread(Check_Status);
                Thread_Check.IsBackground = true;
                Thread_Check.Start();
            }
        }
        private void UpDate(string[] _Data)
        {
            // 先頭はデバイス番号
            ID = byte.Parse(_Data[0]);
            // 2 番目はデバイス名
            Name = _Data[1];
            // 3 番目はデバイスのプロトコル
            Type_Protcol = byte.Parse(_Data[2]);
            // Protocols 0 and 20 read network, PC, I/O and unit numbers; 10 and 11 read the job
            // station and return station; any other value keeps only ID, name and protocol. Each
            // field from index 5 onward is parsed in its own try, so a missing or malformed entry
            // just gets that field's default.
            if ((Type_Protcol == 0) || (Type_Protcol == 20))
            {
                // 4 番目は IPアドレス を指定
                // 5 番目はポート番号
                if (Set_Address(_Data[3], _Data[4]) == 1)
                {
                    // パースに失敗したら、デフォルトの IPアドレスに設定
                    IP[0] = 192;
                    IP[1] = 168;
                    IP[2] = 0;
                    IP[3] = 1;
                    // Together with the bytes above, the fallback replaces the whole address and
                    // port, because a failed parse may already have overwritten some IP bytes.
                    // 5000 is the fallback port for protocols 0 and 20.
                    Port = 5000;
                }
                // 6 番目はネットワーク番号
                try
                {
                    No_NetWork = byte.Parse(_Data[5]);
                }
                catch
                {
                    No_NetWork = 0;
                }
                // 7 番目はPC 番号 
                try
                {
                    No_PC = byte.Parse(_Data[6]);
                }
                catch
                {
                    No_PC = 255;
                }
                // 8 番目は I/O 番号
                try
                {
                    No_IO = Int32.Parse(_Data[7]);
                }
                catch
                {
                    No_IO = 1023;
                }
                // 9 番目はマルチドロップ局番号
                try
                {
                    No_Unit = byte.Parse(_Data[8]);
                }
                catch
                {
                    No_Unit = 0;
                }
            }
            else if (Type_Protcol == 10 || Type_Protcol == 11)
            {
                // 4 番目は IPアドレス を指定
                // 5 番目はポート番号
                if (Set_Address(_Data[3], _Data[4]) == 1)
                {
                    // パースに失敗したら、デフォルトの IPアドレスに設定
                    IP[0] = 192;
                    IP[1] = 168;
                    IP[2] = 0;
                    IP[3] = 1;
                    // Protocols 10 and 11 fall back to port 8023 instead.
                    Port = 8023;
                }
                // 6 番目は 送信ジョブの局選択 
                try
                {
                    No_CH = byte.Parse(_Data[5]);
                }
                catch
                {
                    No_CH = 20;
                }
                // 7 番目は データ返送局
                try
                {
                    No_CHP = byte.Parse(_Data[6]);
                }
                catch
                {
                    No_CHP = 0;
                }
            }
        }
        // ネットワークインターフェイスのセッター
        public int Set_NetworkInterface(NetworkInterface _myInterface)
        {
            // The interface chosen here is read at the next connect or write, to bind the local
            // end of the socket. It has no effect on a socket that is already open.
            MyNetInterface = _myInterface;

            return 0;
        }
        // デバイス変数の設定 ネットワーク番号
        public int Set_NetWork(byte _value)
        {
            // These setters only store the value and return 0; nothing here rebuilds the request
            // frames in Array_Send.
            No_NetWork = _value;

            return 0;
        }
        // デバイス変数の設定 I/O 番号
        public int Set_No_IO(int _value)
        {
            No_IO = _value;

            return 0;
        }
        // デバイス変数の設定 マルチドロップ局番号
        public int Set_No_Unit(byte _value)
        {
            No_Unit = _value;

            return 0;
        }
        // デバイス変数の設定 PC 番号
        public int Set_No_PC(byte _value)
        {
            No_PC = _value;

            return 0;
        }
        // Sting IPアドレスからバイト IPアドレスへ
        public int Set_Address(string _address, string _port)
        {
            // The port string must parse as an int. int.Parse runs before the other overload's
            // try, so a bad port throws to the caller, and only address errors return 1.
            return Set_Address(_address, int.Parse(_port));
        }
        public int Set_Address(string _address, int _port)
        {
            try
            {
                String[] tmp;
                // Fewer than four dot-separated parts throws inside the try and returns 1. Extra
                // parts are ignored, so "10.0.0.5.9" is taken as 10.0.0.5. A failure part way
                // through leaves the earlier bytes already overwritten and Port unchanged.
                tmp = _address.Split('.');
                IP[0] = byte.Parse(tmp[0]);
                IP[1] = byte.Parse(tmp[1]);
                IP[2] = byte.Parse(tmp[2]);
                IP[3] = byte.Parse(tmp[3]);
                Port = _port;

                return 0;
            }
            catch
            {
                return 1;
            }

        }
        public int Set_Address(byte[] _address, int _port)
        {
            // Anything other than exactly four bytes returns 1 and changes nothing.
            if (_address.Length == 4)
            {
                IP[0] = _address[0];
                IP[1] = _address[1];
                IP[2] = _address[2];
                IP[3] = _address[3];
                Port = _port;
                return 0;
            }
            else
            {
                return 1;
            }
        }
        // ステータス監視スレッド関数
        private void Check_Status()
        {
            // Runs as a background thread for the life of the process. When the flags differ it
            // acts without sleeping, so a connect that keeps failing, or a protocol that opens no
            // socket, is retried back to back.
            while (true)
            {
                if (Flag_Try_Connect != Flag_Connect)
                {
                    if (Flag_Connect)
                    {
                        Down();
                    }
                    else
                    {
                        Connect();
                    }

                    // MyEvent is raised after every connect or disconnect attempt, successful or
                    // not. It runs on the monitor thread, so a slow handler delays the next check.
                    if (MyEvent != null)
                    {
                        MyEvent.Invoke();
                    }
                }
                else
                {
                    Thread.Sleep(20);
                }
            }
        }
        // アイテムリストへ値の登録 アイテム単位
        public void Set_Item(ItemData _item)
        {
            // The lists are created lazily outside the lock. Entries are added under MyLock, so a
            // running poll cycle finishes before the lists change.
            if (List_Item_16bit == null)
            {
                List_Item_16bit = new List<ItemData>();
            }
            if (List_Item_32bit == null)
            {
                List_Item_32bit = new List<ItemData>();
            }
            byte CheckByte = _item.Type_Value;
            try
            {
                Monitor.Enter(MyLock);
                {
                    // Type_Value 0 to 2 goes to the 16-bit list and 3 to 5 to the 32-bit list; any
                    // other value is dropped without notice. Each list keeps insertion order, and
                    // that is the order in which the poll loop assigns reply data.
                    if (CheckByte == 0 || (CheckByte == 1) || CheckByte == 2)
                    {
                        List_Item_16bit.Add(_item);
                        Count_16Bit = List_Item_16bit.Count;
                    }
                    else if (CheckByte == 3 || CheckByte == 4 || CheckByte == 5)
                    {
                        List_Item_32bit.Add(_item);
                        Count_32Bit = List_Item_32bit.Count;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // Set in finally even when nothing was added, so the poll loop rebuilds its frames
                // on its next cycle.
                Flag_Change_Item = true;
                Monitor.Exit(MyLock);
            }
        }
        // アイテムリストへ値の登録 アイテムのリスト
        public void Set_Item(List<ItemData> _list)
        {
            if (List_Item_16bit == null)
            {
                List_Item_16bit = new List<ItemData>();
            }
            if (List_Item_32bit == null)
            {
                List_Item_32bit = new List<ItemData>();
            }
            // Appends to the existing lists, as the single-item overload does.
            int CheckVal = _list.Count;
            try
            {
                Monitor.Enter(MyLock);
                {
                    for (int loop = 0; loop < CheckVal; loop++)
                    {
                        ItemData Temp = _list[loop];
                        byte CheckByte = Temp.Type_Value;
                        if (CheckByte == 0 || (CheckByte == 1) || CheckByte == 2)
                        {
                            List_Item_16bit.Add(Temp);
                            Count_16Bit = List_Item_16bit.Count;
                        }
                        else if (CheckByte == 3 || CheckByte == 4 || CheckByte == 5)
                        {
                            List_Item_32bit.Add(Temp);
                            Count_32Bit = List_Item_32bit.Count;
                        }
                        Temp = null;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                Flag_Change_Item = true;
                Monitor.Exit(MyLock);
            }
        }
        // アイテムリストへ値の登録 アイテムの配列
        public void Set_Item(ItemData[] _array)
        {
            if (List_Item_16bit == null)
            {
                List_Item_16bit = new List<ItemData>();
            }
            if (List_Item_32bit == null)
            {
                List_Item_32bit = new List<ItemData>();
            }
            int CheckVal = _array.Length;
            try
            {
                Monitor.Enter(MyLock);
                // Unlike the other two overloads, the array form clears both lists first, so it
                // replaces the whole item set.
                List_Item_16bit.Clear();
                List_Item_32bit.Clear();
                for (int loop = 0; loop < CheckVal; loop++)
                {
                    ItemData Temp = _array[loop];
                    byte CheckByte = Temp.Type_Value;
                    if (CheckByte == 0 || (CheckByte == 1) || CheckByte == 2)
                    {
                        List_Item_16bit.Add(Temp);
                        Count_16Bit = List_Item_16bit.Count;
                    }
                    else if (CheckByte == 3 || CheckByte == 4 || CheckByte == 5)
                    {
                        List_Item_32bit.Add(Temp);
                        Count_32Bit = List_Item_32bit.Count;
                    }
                    Temp = null;
                }
            }
            catch
            {
            }
            finally
            {
                Flag_Change_Item = true;
                Monitor.Exit(MyLock);
            }
        }
        // 接続
        public void Connect()
        {
            // Frames are built before any socket opens, so the poll thread starts with Array_Send
            // ready. For protocol 20, or any value other than 0, 10 and 11, only the frames are
            // built: no socket opens and Flag_Connect stays false.
            Make_Command();
            switch (Type_Protcol)
            {
                // Binary TCP
                case 00:
                    Connect_TCP();
                    break;
                case 10:
                    Connect_TCP();
                    break;
                case 11:
                    Connect_UDP();
                    break;
            }
        }
        // TCP通信開始
        private void Connect_TCP()
        {
            try
            {
                // 指定したアドレスとポート番号と TCPで通信する
                Connect_Socket_Read = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // ローカル側でバインドするインターフェイスをセットする。
                try
                {
                    // Binds to the chosen interface's first IPv4 unicast address with port 0, so
                    // the system picks the local port. Any error here is swallowed and the socket
                    // connects unbound. EP_Local is kept for later writes.
                    if (MyNetInterface != null)
                    {
                        IPInterfaceProperties ipProperties = MyNetInterface.GetIPProperties();
                        int Count_InterfaceProperties = ipProperties.UnicastAddresses.Count;
                        for (int i = 0; i < Count_InterfaceProperties; i++)
                        {
                            if (ipProperties.UnicastAddresses[i].Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // ローカルの IPと port を指定
                                EP_Local = new IPEndPoint(ipProperties.UnicastAddresses[i].Address, 0);
                                Connect_Socket_Read.Bind(EP_Local);
                                break;
                            }
                        }
                        ipProperties = null;
                    }
                }
                catch
                {

                }
                EP_Server = new IPEndPoint(new IPAddress(IP), Port);
                // A failed connect throws to the outer catch, which calls Down and leaves
                // Flag_Connect false for the monitor to retry.
                Connect_Socket_Read.Connect(EP_Server);
                // 接続が繋がると接続フラグを立てる
                Flag_Connect = true;
                // Any poll thread from an earlier connection is aborted before the new one starts,
                // so both cannot read into the same Response buffer.
                if (Thread_Value_Read != null)
                {
                    Thread_Value_Read.Abort();
                    Thread_Value_Read = null;
                }
                if (Type_Protcol == 0)
                {
                    Thread_Value_Read = new Thread(Get_Value_00);
                }
                if (Type_Protcol == 10)
                {
                    Thread_Value_Read = new Thread(Get_Value_10);
                }
                Thread_Value_Read.IsBackground = true;
                Thread_Value_Read.Start();
                EP_Server = null;
            }
            catch
            {
                Down();
            }
        }
        private void Connect_UDP()
        {
            try
            {
                // 指定したアドレスとポート番号と UDPで通信する
                Connect_Socket_Read = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // UDP mode opens a second socket, held in Socket_Write, which the bit-list
                // Send_Write overload needs.
                Socket_Write = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // ローカル側でバインドするインターフェイスをセットする。
                try
                {
                    if (MyNetInterface != null)
                    {
                        IPInterfaceProperties ipProperties = MyNetInterface.GetIPProperties();
                        UnicastIPAddressInformationCollection ipAddr = ipProperties.UnicastAddresses;
                        // Both sockets are IPv4, so they bind to the first IPv4 address, as in
                        // Connect_TCP.
                        for (int i = 0; i < ipAddr.Count; i++)
                        {
                            if (ipAddr[i].Address.AddressFamily == AddressFamily.InterNetwork)
                            {
                                // ローカルの IPと port を指定
                                EP_Local = new IPEndPoint(ipAddr[i].Address, 0);
                                Connect_Socket_Read.Bind(EP_Local);
                                Socket_Write.Bind(EP_Local);
                                break;
                            }
                        }
                        ipProperties = null;
                    }
                }
                catch
                {

                }
                // For UDP, Connect only fixes the default remote endpoint and sends nothing, so
                // Flag_Connect becomes true whether or not the device answers.
                EP_Server = new IPEndPoint(new IPAddress(IP), Port);
                // ソケットをサーバーのものと繋げる
                Connect_Socket_Read.Connect(EP_Server);
                // 接続が繋がると接続フラグを立てる
                Flag_Connect = true;
                if (Thread_Value_Read != null)
                {
                    Thread_Value_Read.Abort();
                    Thread_Value_Read = null;
                }
                Thread_Value_Read = new Thread(Get_Value_11);
                Thread_Value_Read.IsBackground = true;
                Thread_Value_Read.Start();
                EP_Server = null;
            }
            catch
            {
                Down();
            }
        }
        // 送信データの生成
        public void Make_Command()
        {
            // Array_Send holds one frame per request, and the poll loops index it as
            // Array_Send[i].
            Array_Send = Protocol.Make_Command(this);
        }
        // 切断
        private void Down()
        {
            try
            {
                // Shutdown errors are ignored, and the socket is closed either way, with the UDP
                // write socket that Connect_UDP opened. Setting Connect_Socket_Read to null ends
                // the poll loop, whose while condition tests it. Clearing Flag_Connect lets the
                // monitor reconnect if a connection is still requested.
                if (Connect_Socket_Read != null)
                {
                    Connect_Socket_Read.Shutdown(SocketShutdown.Both);
                }
            }
            catch
            {
            }
            finally
            {
                if (Connect_Socket_Read != null)
                {
                    Connect_Socket_Read.Close();
                }
                if (Type_Protcol == 11 && Socket_Write != null)
                {
                    Socket_Write.Close();
                    Socket_Write = null;
                }
                Connect_Socket_Read = null;
                Flag_Connect = false;
            }
        }
        // 値書き込みスレッド関数 mitsubishi
        private void Get_Value_00()
        {
            // A one-shot 60-second timer is started before each cycle and stopped after it.
            // Stopping and starting again resets the countdown, so only a single cycle that blocks
            // for longer than 60 s fires TimeOut_00.
            System.Timers.Timer Timer_TimeOut = new System.Timers.Timer();
            Timer_TimeOut.Elapsed += TimeOut_00;
            Timer_TimeOut.Interval = 60000;
            Timer_TimeOut.AutoReset = false;
            DateTime TimeStart;
            DateTime TimeNow;
            int Index_Response_Temp = 0;
            int Count_Data = 0;
            int Index_Array = 0;
            int Limit = 0;

            if (Array_Send != null)
            {
                Count_Data = Array_Send.Length;
            }

            // Holds MyLock for a whole cycle, so Set_Item callers wait for the cycle to end, and
            // Flag_Change_Item is only checked while no request is in flight.
            while (Connect_Socket_Read != null)
            {
                try
                {
                    Monitor.Enter(MyLock);
                    {
                        // アイテムの増減に伴い、送信リクエストを再作成
                        if (Flag_Change_Item)
                        {
                            Array_Send = Protocol.Make_Command(this);
                            if (Array_Send != null)
                            {
                                Count_Data = Array_Send.Length;
                            }
                            else
                            {
                                Count_Data = 0;
                            }
                            Flag_Change_Item = false;
                        }
                        TimeStart = DateTime.Now;

                        Timer_TimeOut.Start();
                        // サーバーへデータを送信する
                        for (int i = 0; i < Count_Data; i++)
                        {
                            Connect_Socket_Read.Send(Array_Send[i], Array_Send[i].Length, SocketFlags.None);
                            // サーバーから受け取ったデータ保管先を用意する
                            Connect_Socket_Read.Receive(Response, Response.Length, SocketFlags.None);

                            // Each frame covers up to 190 items, numbered across both lists with
                            // all 16-bit items first. The last frame takes whatever remains of
                            // Count_Items.
                            Index_Array = i * Protocol.MaxItem_Keyence_TCP;
                            if (i == Count_Data - 1)
                            {
                                Limit = Count_Items - Index_Array;
                            }
                            else
                            {
                                Limit = Protocol.MaxItem_Keyence_TCP;
                            }
                            for (int j = 0; j < Limit; j++)
                            {
                                // 16-bit items take two bytes each, so the j-th item in a frame
                                // starts at 11 + 2j.
                                if ((j + Index_Array) < Count_16Bit)
                                {
                                    // Response 配列の 11 番から
                                    Index_Response_Temp = 11 + (2 * j);
                                    List_Item_16bit[Index_Array + j].Set_Value(Response, Index_Response_Temp);
                                }
                                else
                                {
                                    if (Count_16Bit - Index_Array > 0)
                                    {
                                        // A 32-bit item comes after the frame's n16 16-bit items
                                        // (n16 = Count_16Bit - Index_Array) and after j - n16
                                        // earlier 32-bit items, giving 11 + 2*n16 + 4*(j - n16) =
                                        // 11 + 4j - 2*n16. Example: with Count_16Bit 200 and
                                        // Count_32Bit 10, frame 1 has Index_Array 190, Limit 20
                                        // and n16 10, so j = 10 reads List_Item_32bit[0] at offset
                                        // 31.
                                        Index_Response_Temp = 11 + (4 * j) - 2 * (Count_16Bit - Index_Array);
                                    }
                                    else
                                    {
                                        // When earlier frames already held every 16-bit item, this
                                        // frame holds only 32-bit values, at four bytes each.
                                        Index_Response_Temp = 11 + (4 * j);
                                    }
                                    List_Item_32bit[Index_Array + j - Count_16Bit].Set_Value(Response, Index_Response_Temp);
                                }
                            }
                        }
                        Timer_TimeOut.Stop();
                        TimeNow = DateTime.Now;
                        // Scan time runs from the first send to the last reply of the cycle, in
                        // milliseconds.
                        timeCount_Scan = (TimeNow - TimeStart).TotalMilliseconds;
                    }
                }
                catch
                {
                    // Any error, including a null socket after Down, stops the time-out of the
                    // failed cycle, waits 10 ms and zeroes the scan time. The loop ends when
                    // Connect_Socket_Read is null at its next check.
                    Timer_TimeOut.Stop();
                    Thread.Sleep(10);
                    timeCount_Scan = 0;
                }
                finally
                {
                    Monitor.Exit(MyLock);
                }
                // With no frame to send the cycle waits on nothing, so the loop waits 10 ms
                // outside the lock before it checks again.
                if (Count_Data == 0)
                {
                    Thread.Sleep(10);
                }
            }
        }
        // 値書き込みスレッド関数 hitachi
        private void Get_Value_10()
        {
        }
        private void Get_Value_11()
        {
            // Uses the same timeout and lock scheme as Get_Value_00, but stores reply text in
            // Message instead of updating item values.
            System.Timers.Timer Timer_TimeOut = new System.Timers.Timer();
            Timer_TimeOut.Elapsed += TimeOut_00;
            Timer_TimeOut.Interval = 60000;
            Timer_TimeOut.AutoReset = false;

            while (Connect_Socket_Read != null)
            {
                try
                {
                    Monitor.Enter(MyLock);
                    {
                        // アイテムの増減に伴い、送信リクエストを再作成
                        if (Flag_Change_Item)
                        {
                            Array_Send = Protocol.Make_Command(this);
                            Flag_Change_Item = false;
                        }
                        DateTime TimeStart = DateTime.Now;
                        Timer_TimeOut.Start();

                        int Count_Data = 0;
                        // Frame 0 is sent and its reply is read but not used. Only the reply to
                        // frame 2 is kept, and frame 1 is not sent in this loop.
                        Connect_Socket_Read.Send(Array_Send[0], Array_Send[0].Length, SocketFlags.None);
                        Count_Data = Connect_Socket_Read.Receive(Response, Response.Length, SocketFlags.None);

                        // メッセージに変換
                        StringBuilder tempMessage = new StringBuilder();
                        Connect_Socket_Read.Send(Array_Send[2], Array_Send[2].Length, SocketFlags.None);
                        Count_Data = Connect_Socket_Read.Receive(Response, Response.Length, SocketFlags.None);
                        // Each byte is appended as decimal digits with no separator, and a colon
                        // closes the text, so reply bytes 1, 23, 4 give "1234:". An empty reply
                        // leaves Message empty.
                        for (int j = 0; j < Count_Data; j++)
                        {
                            tempMessage.Append(Response[j]);
                            if (j == Count_Data - 1)
                            {
                                // 最後に区切りの文字をいれる
                                tempMessage.Append(":");
                            }
                        }
                        Message = tempMessage.ToString();
                        tempMessage = null;

                        Timer_TimeOut.Stop();
                        DateTime TimeNow = DateTime.Now;
                        timeCount_Scan = (TimeNow - TimeStart).TotalMilliseconds;
                    }
                }
                catch
                {
                    Timer_TimeOut.Stop();
                    Thread.Sleep(10);
                    timeCount_Scan = 0;
                }
                finally
                {
                    Monitor.Exit(MyLock);
                }
            }
        }
        // 60 秒以上返答が帰ってこないとき、接続処理を下げる
        private void TimeOut_00(object sender, ElapsedEventArgs e)
        {
            // Runs on a timer thread. Aborting the poll thread runs that thread's finally block,
            // which releases MyLock. Down then clears the socket and Flag_Connect, so the monitor
            // reconnects if a connection is still requested.
            if (Thread_Value_Read != null)
            {
                Thread_Value_Read.Abort();
                Thread_Value_Read = null;
            }
            Down();
        }
        #region Send_Write
        // PLCへ「ビット」単位で書き込み指示(複数) BitとBOOL
        public int Send_Write(List<ItemData> _list, List<bool> _list_Value)
        {

            // Returns 1 for an empty list, 2 when there is no write socket, 3 when
            // Protocol.Make_Command_Send_Bit returns null, and 0 after one send and reply. Socket
            // errors are not caught and reach the caller. Socket_Write is created by Connect_UDP
            // and closed and set to null by a byte-array write. The connect routines clear
            // EP_Server, so the endpoint is built here from IP and Port.
            if (_list.Count > 0)
            {
                if (Socket_Write != null)
                {
                    Byte[] Array_Send = Protocol.Make_Command_Send_Bit(_list, _list_Value, this);
                    if (Array_Send != null)
                    {
                        Byte[] Array_Receive = new byte[1024];
                        Socket_Write.Connect(new IPEndPoint(new IPAddress(IP), Port));
                        Socket_Write.Send(Array_Send, Array_Send.Length, SocketFlags.None);
                        Socket_Write.Receive(Array_Receive, Array_Receive.Length, SocketFlags.None);
                        Socket_Write.Disconnect(true);
                        Array_Send = null;
                        Array_Receive = null;

                        return 0;
                    }
                    else
                    {
                        return 3;
                    }
                }
                else
                {
                    return 2;
                }
            }
            else
            {
                return 1;
            }
        }
        // PLCへ「ビット」単位で書き込み指示(単数)
        public int Send_Write(ItemData _item, bool _value)
        {
            // true is sent as the single byte 1 and false as 0, through the byte-array overload.
            Byte[] Array = new byte[1];
            if (_value)
            {
                Array[0] = 0x01;
            }
            else
            {
                Array[0] = 0x00;
            }
            return Send_Write(_item, Array);
        }
        public int Send_Write(string _type, string _number, bool _value)
        {
            return Send_Write(new ItemData(_type, _number), _value);
        }
        // PLCへ「バイト」列単位で書き込み指示 - byte[] 型
        public int Send_Write(ItemData _item, byte[] _value)
        {
            // Each call opens, uses and disposes its own TCP socket in Socket_Write, whatever the
            // protocol, and closes the UDP write socket held there before. After the call
            // Socket_Write is null, so the list overload returns 2 until the next UDP connect.
            try
            {
                if (Socket_Write != null)
                {
                    Socket_Write.Close();
                }
                // 指定したアドレスとポート番号と TCPで通信する
                Socket_Write = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // ローカル側でバインドするインターフェイスをセットする。
                {
                    // Binds to EP_Local from the last connect, unless that connect found no IPv4
                    // address to bind to. Unlike in the connect methods there is no inner catch,
                    // so a bind error returns 2.
                    if (MyNetInterface != null && EP_Local != null)
                    {
                        // ローカルの IPと port を指定
                        Socket_Write.Bind(EP_Local);
                    }
                }
                // Socketのサーバー側へのバインド
                EP_Server = new IPEndPoint(new IPAddress(IP), Port);

                // サーバーへ送信をおこなう命令列を生成
                Byte[] Array_Send = Protocol.Make_Command_Send(_item, _value, this);

                // サーバーから受け取ったデータ保管先を用意する
                Byte[] Array_Receive = new byte[1024];

                // サーバーに接続する
                Socket_Write.Connect(EP_Server);
                // サーバーへデータを送信する
                Socket_Write.Send(Array_Send, Array_Send.Length, SocketFlags.None);
                // サーバーから受け取る
                Socket_Write.Receive(Array_Receive, Array_Receive.Length, SocketFlags.None);

                // The reply is read but not inspected, so 0 means a reply arrived, not that the
                // controller accepted the value.
                Socket_Write.Disconnect(true);
                Array_Send = null;
                Array_Receive = null;
                EP_Server = null;
                Socket_Write.Dispose();
                Socket_Write = null;
                return 0;
            }
            catch
            {
                // Any failure while building, connecting, sending or receiving closes the socket
                // and returns 2.
                if (Socket_Write != null)
                {
                    Socket_Write.Close();
                    Socket_Write = null;
                }
                return 2;
            }
        }
        // PLC へ「ワード」値で書き込み ushort
        public int Send_Write(ItemData _item, ushort _value)
        {
            // BitConverter.GetBytes uses the machine's byte order, little-endian on x86, so ushort
            // 0x1234 is sent as 0x34, 0x12.
            return Send_Write(_item, BitConverter.GetBytes(_value));
        }
        public int Send_Write(string _type, string _number, ushort _value)
        {
            return Send_Write(new ItemData(_type, _number), _value);
        }
        // PLC へ「ワード」値で書き込み short
        public int Send_Write(ItemData _item, short _value)
        {
            return Send_Write(_item, BitConverter.GetBytes(_value));
        }
        // PLC へ「ワード」値で書き込み UInt32
        public int Send_Write(ItemData _item, UInt32 _value)
        {
            // Four bytes, low byte first: 0x12345678 is sent as 0x78, 0x56, 0x34, 0x12.
            return Send_Write(_item, BitConverter.GetBytes(_value));
        }
        // PLC へ「ワード」値で書き込み int32
        public int Send_Write(ItemData _item, int _value)
        {
            return Send_Write(_item, BitConverter.GetBytes(_value));
        }
        // PLC へ「ワード」値で書き込み float
        public int Send_Write(ItemData _item, float _value)
        {
            // Sends the IEEE 754 single-precision bytes, low byte first: 1.0f becomes 0x00, 0x00,
            // 0x80, 0x3F.
            return Send_Write(_item, BitConverter.GetBytes(_value));
        }
        #endregion

        // テストコマンド ドット命令用
        public static void Write_Message()
        {
            // Writes a fixed greeting to the console; Get_Message returns the same text.
            Console.Write("Ｃ＃ Hello DLL");
        }
        public static string Get_Message()
        {
            return "Ｃ＃ Hello DLL";
        }

    }
}
