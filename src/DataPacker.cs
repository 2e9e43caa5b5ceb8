/*
 * Rebuilds network packets from a byte stream. Append adds received bytes to a buffer, takes out
 * every complete frame, turns each one into a PyEvent or ReviceEvent, and keeps the unread tail
 * for the next call. Clear returns the queued events and empties the queue. Both methods lock the
 * same object, so one thread can add bytes while another drains events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using protoc;
using protoc.gameproto;

/*
 *  这是网络包解析类
 */
 

public class DataPacker 
{
	
	public static readonly DataPacker me=new DataPacker();

	private MemoryStream stream=new MemoryStream();
    private List<object> Packs = new List<object>();

	private System.Object lockObj = new System.Object();
	public object[] Clear()
	{
		lock (lockObj)
		{
			var rs = Packs.ToArray();
			Packs.Clear();
			return rs;
		}
	}

	#region otherInfo

	public long StreamLength
	{
		get { return stream.Length; }
	}

	public int PackLength
	{
		get { return Packs.Count; }
	}
	#endregion

	/// <summary>
	/// Reverses byte order, so BitConverter on a little-endian machine reads the header fields as
	/// big-endian.
	/// </summary>
	private byte[] fanzhuan(byte[] input)
	{
        byte[] rs = new byte[input.Length];
        for (int i = 0; i < input.Length; i++)
		{
			rs[input.Length - 1 - i] = input[i];
		}
        return rs;
	}
	public void Append(byte[] _bytes, int offset, int length)
	{
		lock (lockObj)
		{
			stream.Write(_bytes, offset, length);
			int beginpos = 0;
			var n = stream.GetBuffer();
			while (true)
			{
				// Frame layout: a 4-byte total length that includes the 6-byte header, a 2-byte
				// type, then packlength - 6 bytes of protobuf body. Example: packlength 10 carries
				// 4 body bytes.
				int headlength = 4 + 2 + beginpos;
				if (stream.Length >= headlength)
				{
					byte[] pachsize = new byte[4];
					Array.Copy(n, beginpos, pachsize, 0, 4);
					int readpos = beginpos + 4;
					pachsize = fanzhuan(pachsize);
					int packlength = (int)BitConverter.ToUInt32(pachsize, 0);
					// A length smaller than the header is rejected; the buffer is discarded before
					// throwing, so later calls start fresh.
					if (packlength < 6)
					{
						stream = new MemoryStream();
						throw new InvalidDataException("网络包长度错误:" + packlength);
					}
					if (stream.Length >= (long)beginpos + packlength)
					{
						byte[] packType = new byte[2];
						Array.Copy(n, readpos, packType, 0, 2);
						packType = fanzhuan(packType);
						var type = BitConverter.ToInt16(packType, 0);

                        ProtocType ptype =
							(ProtocType)Enum.Parse(typeof(ProtocType), type.ToString());
						readpos += 2;
						byte[] rstbytes = new byte[packlength - 6];
						Array.Copy(n, readpos, rstbytes, 0, rstbytes.Length);
						MemoryStream rstream = new MemoryStream(rstbytes);
						// Python messages are unwrapped one level: the outer id selects the
						// PythonMsgType, and the msg bytes become the event body.
						if (ptype == ProtocType.PythonMessage)
						{
							PythonMessage pymsg =
								ProtoBuf.Serializer.Deserialize<PythonMessage>(rstream);
							PythonMsgType reType = (PythonMsgType)
								Enum.Parse(
									typeof(PythonMsgType),
									pymsg.id.ToString());
							rstream = new MemoryStream(pymsg.msg);
							PyEvent py = new PyEvent(reType, rstream);
							Packs.Add(py);
						}
						else
						{
							ReviceEvent rev = new ReviceEvent(ptype, rstream);

							Packs.Add(rev);
						}

						beginpos += packlength;
					}
					else
					{
						break;
					}
				}
				else
				{
					break;
				}

			}

			// Drops the bytes of consumed frames and copies only the partial trailing frame into a
			// new stream.
			if (beginpos > 0)
			{
                long streamLength = stream.Length;
				stream = new MemoryStream();
				if (streamLength != beginpos)
				{
					byte[] leftpack = new byte[streamLength - beginpos];
					Array.Copy(n, beginpos, leftpack, 0, leftpack.Length);
					stream.Write(leftpack, 0, leftpack.Length);
				}
				beginpos = 0;
			}
		}

	}
}
