/*
 * Owns one TCP connection to a game server and bridges it to the main-thread event system. Update
 * drives the state machine: a connecting status triggers DNS lookup and an async connect. On
 * connect, a text forwarding header is sent, and once it goes out the status becomes
 * authenticated. Update then starts a background thread that keeps one receive outstanding.
 * Received bytes go through PackStream; heartbeat packets are answered at once and all other
 * packets are queued. Socket callbacks and the receive thread only enqueue events into waitEvents
 * under a lock. Update dequeues one per frame and dispatches it through EventDispatcher, so
 * listeners always run on the main thread.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using NbLab.U3D.Event;
using ProtoBuf;
using protoc;
using UnityEngine;

public class SocketView : BaseView
{
    public string hostname = string.Empty;
    public int port = 8810;
    public string servername = "服务器";

    public SocketStatus status;
    public IPAddress ipAddress;
    public IPEndPoint remoteEP;
    private Socket client;

    /// <summary>
    /// Cross-thread hand-off queue; every access takes a lock on the queue itself.
    /// </summary>
    private Queue waitEvents = new Queue();
    public int TimeOut =20000;
    private DateTime startConnectTime = DateTime.MinValue;

    /// <summary>
    /// Name and time of the last sent packet, set in BeginSend.
    /// </summary>
    private string lastpack = string.Empty;            //最后发送的包
    private DateTime lastSendTime = DateTime.MinValue;  //最后发送时间

    //wg链接时使用的数据。
    public ConnectType connectType;

    /// <summary>
    /// Updated when a server heartbeat arrives or when Update sends one after xt心跳超时秒 seconds of
    /// silence.
    /// </summary>
    public DateTime xt上次心跳时间 = DateTime.Now;//上次心跳时间，用于保持网关服务器链接
    
    public int xt心跳超时秒 = 10;//超时时间
    private Thread WaitReviceThread;//等待服务器返回消息的线程

    /// <summary>
    /// Only the receive callback writes to and parses this buffer.
    /// </summary>
    private PackStream packStream = new PackStream();       // 缓冲区暂存信息
    
    /// <summary>
    /// One state object is reused for every receive, which works because StartRevice allows only
    /// one outstanding BeginReceive at a time.
    /// </summary>
    private StateObject state = new StateObject();          //当前状态
    
    //当前是否暂停
    private bool mpasue;
	
    public SocketView()
	{
	}
	
    /// <summary>
    /// 注册事件
    /// </summary>
    public override void onRegister()
    {
        // Gateway-bound sends arrive through onSend, world-server login sends through onLoginSend,
        // and the pause event toggles dispatching.
        base.onRegister();
        this.addEventListener("SendMsgEvent.Send", onSend);
        addEventListener(SocketEvent.LoginSend, onLoginSend);
        addEventListener(SocketEvent.Pasue, onPasue);
    }

    private void onPasue(CEvent e)
    {
        // While paused, Update stops dispatching, but callbacks keep filling the queue, so events
        // are delivered in order after resuming.
        mpasue = !mpasue;
    }

    //登陆时发起的通信
    private void onLoginSend(CEvent e)
    {
        // Login traffic is sent only on a world-server connection; on any other connection type
        // the event is ignored.
        if (connectType == ConnectType.ws网世界服务器)
        {
            SocketEvent se = e as SocketEvent;
            SendData data = new SendData();
            data.data = se.msg;
            data.name = se.msgtype;
            data.pid = (short)se.pid;

            BeginSend(client, data);
        }
    }

    /// <summary>
    /// 发送消息。只能使用wg链接
    /// </summary>
    /// <param name="e"></param>
    private void onSend(CEvent e)
    {
        // Ordinary sends go out only on a gateway connection. BeginSend also drops them until the
        // status is authenticated.
        if (connectType == ConnectType.wg网关服务器)
        {
             SocketEvent se = e as SocketEvent;
            SendData data = new SendData();
            data.data = se.msg;
            data.name = se.msgtype;
            data.pid = (short)se.pid;

            BeginSend(client, data);
        }

    }

    /// <summary>
    /// 修改加载标题。
    /// </summary>
    /// <param name="msg"></param>
    private void ChangeTitle(string msg)
    {
        AddLoadEvent(LoadEvent.ChangeTitle, msg);
    }

    /// <summary>
    /// 添加事件
    /// </summary>
    /// <param name="type"></param>
    private void AddSocketEvent(string type)
    {
        SocketEvent se = new SocketEvent(type);
        se.ServerName = servername;
        // Callbacks on pool threads enqueue concurrently with Update dequeuing, hence the lock.
        lock (waitEvents)
        {
            waitEvents.Enqueue(se);
        }
    }
    /// <summary>
    /// 添加事件
    /// </summary>
    /// <param name="type"></param>
    private void AddLoadEvent(string type, string msg)
    {
        LoadEvent se = new LoadEvent(type);
        se.SliderTitle = msg;
        lock (waitEvents)
        {
            waitEvents.Enqueue(se);
        }
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void Closed()
    {
        try
        {
            // The receive thread is stopped before the socket is shut down, so it stops issuing
            // receives on the socket being closed.
            if (WaitReviceThread != null)
            {
                WaitReviceThread.Abort();
                WaitReviceThread = null;
            }

            if (client != null && client.Connected)
            {
                client.Shutdown(SocketShutdown.Both);
                client.Close();
            }
            // A disconnected event is raised only when an authenticated gateway link drops, not on
            // failed or world-server connections.
            if (status == SocketStatus.tg通过验证 && connectType == ConnectType.wg网关服务器)
            {
                AddSocketEvent("SendMsgEvent.DisConnected");
            }

            status = SocketStatus.dk链接断开;

            client = null;
        }
        catch(Exception e)
        {
            Error(e);
        }
    }
    public void GetIP()
	{
        IPAddress[] ipHostEntry = null;
        // Up to three failed lookups are retried. A lookup that succeeds with an empty list ends
        // the loop and is reported as a DNS error below.
        int i = 3;
        while (i > 0 && ipHostEntry == null)
        {
            try
            {
                ipHostEntry = Dns.GetHostAddresses(hostname);                
            }
            catch (Exception e)
            {
                i--;
            }
        }
			

		if(ipHostEntry == null || ipHostEntry.Length == 0)
		{
			status = SocketStatus.dns错误;
            AddSocketEvent(SocketEvent.DnsError);
		}
		else
		{
			// Only the first resolved address is used.
			ipAddress = ipHostEntry[0];
			remoteEP = new IPEndPoint(ipAddress,port);
		}
	}
	public void ConnectCallback(IAsyncResult ar)
	{
		// Runs on a thread-pool thread, so results are reported only through the event queue.
		Socket client = (Socket)ar.AsyncState;
		try
		{
			client.EndConnect(ar);
			if(client.Connected)
			{
                CheckConnect();
			}
			else
			{
                AddSocketEvent(SocketEvent.ConnectError);
			}
		}
		catch(Exception e)
		{
            AddSocketEvent(SocketEvent.ConnectError);
            throw e;
		}
		finally
		{
			lock(client)
			{
                // Cleared in finally so WaitConnect drops back to false whether the connect
                // succeeded or failed.
                WaitConnect = false;
			}
		}
	}

    public bool WaitConnect = false;

	public void Connect()
	{
        // Closed runs first so any previous socket and receive thread are torn down before a new
        // connection starts.
        WaitConnect = true;
        Closed();
		GetIP();
		
		if(status == SocketStatus.dns错误)
		{
            AddSocketEvent(SocketEvent.DnsError);
		}
		else
		{
            startConnectTime = System.DateTime.Now;
			// IPv4 TCP only, and the connect completes asynchronously in ConnectCallback.
			client = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
			client.BeginConnect(remoteEP,new AsyncCallback(ConnectCallback),client);
		}
	}
	private void CheckCallback(IAsyncResult ar)
	{
        try
        {
            Socket client = (Socket)ar.AsyncState;
            int bytesSent = client.EndSend(ar);
            // Authentication is marked as soon as the header send completes with any bytes; no
            // server reply is awaited.
            if (bytesSent > 0)
            {
                status = SocketStatus.tg通过验证;
                ChangeTitle("完成" + servername + "授权认证");
                AddSocketEvent("SendMsgEvent.Connected");
            }
        }
        catch (Exception e)
        {
            throw e;
        }
	}
	//发送信息
	private void CheckConnect()
	{
        try
        {
            // Until CheckCallback sets the authenticated status, BeginSend drops outgoing
            // messages.
            status = SocketStatus.yz验证中;

            ChangeTitle("向" + servername + "发送验证数据");
            // A text header naming the target host and port, terminated by a blank line, encoded
            // with the platform default encoding.
            string pkg = "tgw_l7_forward\r\nHost:" + hostname + ":" + port + "\r\n\r\n";
            byte[] buffer = System.Text.Encoding.Default.GetBytes(pkg);
            client.BeginSend(buffer, 0, buffer.Length, 0, new AsyncCallback(CheckCallback), client);
        }
        catch (Exception e)
        {
            Error(e);
        }
	}

    /// <summary>
    /// Reverses byte order so BitConverter's little-endian output becomes the big-endian order
    /// PackStream expects.
    /// </summary>
    static byte[] fanzhuan(byte[] input)
    {
        byte[] temp = new byte[input.Length];
        for (int i = 0; i < input.Length; i++)
        {
            temp[input.Length - 1 - i] = input[i];
        }
        return temp;
    }

	private void SendCallback(IAsyncResult ar)
	{
		try
		{
			Socket client = (Socket)ar.AsyncState;
			int bytesSent = client.EndSend(ar);
        
		}
		catch(Exception e)
		{
            // Any failure to complete a send closes the connection.
            Closed();
		}
	}
	//发送信息
	private void BeginSend(Socket _client, SendData data)
	{
        // Messages sent before authentication are dropped without queuing.
        if (status != SocketStatus.tg通过验证)
        {
            return;
        }
		try
		{
            LogSend(LogEvent.SendPack, "发送数据:" + data.name);
            using (MemoryStream ms = new MemoryStream())
            {
                Serializer.Serialize(ms, data.data);
                // After serializing, Position equals the number of bytes written, which sizes the
                // body copy.
                byte[] data1 = new byte[ms.Position];
                ms.Position = 0;
                ms.Read(data1, 0, data1.Length);
                // Frame layout matches PackStream.ReadMessage. For example, a 10-byte body gives a
                // 16-byte frame: length 0x00000010 in 4 bytes, the pid in 2 bytes big-endian, then
                // the body.
                byte[] buffer = new byte[data1.Length + 6];
                MemoryStream buffer1 = new MemoryStream(buffer);
                byte[] x1 = BitConverter.GetBytes(data1.Length + 6);
                x1 = fanzhuan(x1);
                buffer1.Write(x1, 0, 4);
                x1 = BitConverter.GetBytes(data.pid);
                x1 = fanzhuan(x1);
                buffer1.Write(x1, 0, 2);
                buffer1.Write(data1, 0, data1.Length);
                buffer1.Position = 0;
                lastpack = data.name;
                lastSendTime = System.DateTime.Now;
                SpeedController.me.SetSendLength(buffer.Length);
                _client.BeginSend(buffer, 0, buffer.Length, 0, new AsyncCallback(SendCallback), client);
            }
		}
		catch(Exception e)
		{
            Error(e);
            Close();
		}
	}
	//-------------------接收

    /// <summary>
    /// 收到服务器回复时解析数据
    /// </summary>
    /// <param name="ar"></param>
	public void Read_Callback(IAsyncResult ar)
	{
		StateObject so = (StateObject)ar.AsyncState;
		Socket s = so.workSocket;
        try
        {
            // A zero-byte read means the peer closed the connection, which leads to Closed.
            int read = s.EndReceive(ar);
            if (read > 0)
            {
                SpeedController.me.SetReviceLength(read);
                packStream.Write(so.buffer, 0, read);
                object msg = null;
                // Drains every complete frame in the buffer; a partial frame stays buffered until
                // more bytes arrive.
                while (packStream.ReadMessage(out msg))
                {
                    if (msg is ReviceEvent)
                    {
                        ReviceEvent evt = msg as ReviceEvent;
                        // Heartbeats are answered right here on the callback thread, refresh the
                        // heartbeat time and are never queued for listeners.
                        if (evt.pType == ProtocType.KeepClientAlive)//心跳时特殊处理
                        {
                            xt上次心跳时间 = System.DateTime.Now;
                            protoc.gameproto.KeepClientAliveAck pack = new protoc.gameproto.KeepClientAliveAck();
                            Send(ProtocType.KeepClientAliveAck, pack);
                        }
                        else
                        {
                            // Each packet is queued with a log event after it, so the two are
                            // dispatched on consecutive frames.
                            lock (waitEvents)
                            {
                                waitEvents.Enqueue(evt);
                                waitEvents.Enqueue(new LogEvent(LogEvent.RevicePack,
                                    "接收到=" + evt.pType + "的数据包"));
                            }
                        }
                    }
                    else if (msg is PyEvent)
                    {
                        PyEvent evt = msg as PyEvent;
                        lock (waitEvents)
                        {
                            waitEvents.Enqueue(evt);
                            waitEvents.Enqueue(new LogEvent(LogEvent.RevicePack,
                                    "接收到=" + evt.pType + "的数据包"));
                        }
                    }
                }
            }
            else
            {
                Closed();
            }
        }
        finally
        {
            // Clearing the flag lets StartRevice issue the next BeginReceive. It locks the same
            // socket object as StartRevice, so both sides use one monitor.
            lock (s)
            {
                waitRevice = false;
            }
        }
	}

    public bool waitRevice = false;
    /// <summary>
    /// 开启线程，监听服务器返回的消息
    /// </summary>
    private void StartRevice()
    {
        // Polls every 10 ms and starts a receive only when none is pending, so reads are never
        // issued in parallel.
        while (true)
        {
            lock (client)
            {
                if (!waitRevice)
                {
                    waitRevice = true;
                    try
                    {
                        state.workSocket = client;
                        client.BeginReceive(state.buffer, 0, StateObject.BUFFER_SIZE, 0, new AsyncCallback(Read_Callback), state);
                    }
                    catch (Exception e)
                    {
                        Close();
                        throw e;
                    }
                }
            }
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// 定时器处理事件
    /// </summary>
	public override void Update()
	{
        base.Update();
		// The status moves on before Connect runs, so a connect is started only once per request.
		if(status == SocketStatus.lj连接中)
		{
			 status = SocketStatus.dns解析;
            Connect();
        }
        else if (status == SocketStatus.tg通过验证)
        {
            // Detects a dropped socket and tears down once the link was authenticated.
            if (!client.Connected)
            {
                Closed();
                return;
            }
            // The receive thread is created once per connection; Closed aborts it and resets the
            // field.
            if (WaitReviceThread == null)
            {
                WaitReviceThread = new Thread(StartRevice);
                WaitReviceThread.IsBackground = true;
                WaitReviceThread.Start();
            }
            // For example, with the default 10 s timeout, more than 10 s without a heartbeat makes
            // a gateway link send one and reset the timer.
            if ((System.DateTime.Now - xt上次心跳时间).TotalSeconds > xt心跳超时秒)//心跳测试
            {
                if (connectType == ConnectType.wg网关服务器)
                {
                    xt上次心跳时间 = System.DateTime.Now;
                    protoc.gameproto.KeepClientAliveAck pack = new protoc.gameproto.KeepClientAliveAck();
                    Send(ProtocType.KeepClientAliveAck, pack);
                }
            }
        }

        // At most one queued event is dispatched per frame, so a burst of packets is delivered
        // over several frames.
        if(!mpasue)
        lock (waitEvents)
        {
            if (waitEvents.Count > 0)
            {
                object evt = waitEvents.Dequeue();
                if (evt is CEvent)
                {
                    if (evt is LogEvent)
                    {
                        EventDispatcher.me.dispatchEvent(evt as CEvent);
                    }
                    else
                    {
                        EventDispatcher.me.dispatchEvent(evt as CEvent);
                    }
                }
                else
                {
                    Debug.Log("错误的事件类型:" + evt.GetType().ToString());
                }
            }
        }

	}
	
	


}
