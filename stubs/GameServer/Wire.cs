// Stands in for the servers' end of the client's socket format: preamble, frames, PythonMessage.
using System;
using System.IO;
using ProtoBuf;
using protoc;
using protoc.gameproto;

namespace GameServerStandIn
{
	static class Wire
	{
		/// <summary>
		/// The client's reader only parses when more than 6 bytes are buffered, so a frame with an
		/// empty body would wait for the next one. An empty body is sent as one field the message
		/// does not declare (number 2047, varint 0), which protobuf readers skip.
		/// </summary>
		static readonly byte[] EmptyBody = { 0xF8, 0x7F, 0x00 };

		const int MaxFrame = 1 << 20;

		/// <summary>Reads and drops the client's "tgw_l7_forward\r\nHost:…\r\n\r\n".</summary>
		public static void SkipPreamble(Stream s)
		{
			int matched = 0;
			for (int read = 0; matched < 4; read++)
			{
				int b = s.ReadByte();
				if (b < 0 || read > 4096)
				{
					throw new IOException("no preamble");
				}
				if (b == "\r\n\r\n"[matched])
				{
					matched++;
				}
				else
				{
					matched = b == '\r' ? 1 : 0;
				}
			}
		}

		/// <summary>False when the client has closed the connection.</summary>
		public static bool ReadFrame(Stream s, out ProtocType pid, out byte[] body)
		{
			pid = 0;
			body = null;
			byte[] head = new byte[6];
			if (!ReadAll(s, head, 6))
			{
				return false;
			}
			int length = head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3];
			if (length < 6 || length > MaxFrame)
			{
				throw new IOException("bad frame length " + length);
			}
			pid = (ProtocType)(short)(head[4] << 8 | head[5]);
			body = new byte[length - 6];
			if (!ReadAll(s, body, body.Length))
			{
				throw new IOException("frame cut short");
			}
			return true;
		}

		static bool ReadAll(Stream s, byte[] buffer, int count)
		{
			int done = 0;
			while (done < count)
			{
				int n = s.Read(buffer, done, count - done);
				if (n <= 0)
				{
					return false;
				}
				done += n;
			}
			return true;
		}

		public static byte[] Serialize(object message)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				Serializer.NonGeneric.Serialize(ms, message);
				return ms.ToArray();
			}
		}

		public static T Read<T>(byte[] body)
		{
			using (MemoryStream ms = new MemoryStream(body ?? new byte[0]))
			{
				return Serializer.Deserialize<T>(ms);
			}
		}

		public static byte[] Frame(ProtocType pid, object message)
		{
			byte[] body = Serialize(message);
			if (body.Length == 0)
			{
				body = EmptyBody;
			}
			int length = body.Length + 6;
			byte[] frame = new byte[length];
			frame[0] = (byte)(length >> 24);
			frame[1] = (byte)(length >> 16);
			frame[2] = (byte)(length >> 8);
			frame[3] = (byte)length;
			frame[4] = (byte)((int)pid >> 8);
			frame[5] = (byte)pid;
			Buffer.BlockCopy(body, 0, frame, 6, body.Length);
			return frame;
		}

		/// <summary>A py message inside a PythonMessage frame.</summary>
		public static byte[] PyFrame(PythonMsgType id, object message)
		{
			PythonMessage wrapper = new PythonMessage();
			wrapper.id = (int)id;
			wrapper.msg = Serialize(message);
			return Frame(ProtocType.PythonMessage, wrapper);
		}
	}
}
