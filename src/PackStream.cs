/*
 * Accumulates raw TCP bytes and splits them into framed protocol packets. Socket code calls Write
 * with each received chunk, then calls ReadMessage repeatedly until it returns false. Each frame
 * is a 4-byte big-endian total length that includes the header, a 2-byte big-endian protocol id
 * and a body. Parsed frames are removed from the front of the buffer, so every parse starts at
 * offset 0. A frame whose protocol type is PythonMessage is unwrapped into a PyEvent; any other
 * frame becomes a ReviceEvent.
 */
using System;
using System.IO;
using System.Timers;
using UnityEngine;
using ProtoBuf;
using protoc;

public class PackStream
{
	public PackStream()
	{
	}

	/// <summary>
	/// 将c# DateTime时间格式转换为Unix时间戳格式 
	/// 1.Unix时间是从1970年1月1日（UTC/GMT的午夜）开始所经过的秒数，不考虑闰秒
	/// </summary>
	/// <param name="time">时间</param>
	/// <returns>double</returns>
	private static int ConvertDateTimeInt(DateTime time)
	{
		// Subtracts the epoch converted to local time from the given time and truncates the total
		// seconds to int.
		DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)); //这是处理后的区域时间
		double intResult = (time - startTime).TotalSeconds; // 总秒数 = 将当前时间与起始时间相减得到TimeSpan类型的差值，然后调用TotalSeconds
		return (int)intResult;
	}

	/// <summary>
	/// 解析一个完整的协议包
	/// 包长度(4字节，包含包头)+协议类型(2字节)+协议内容
	/// 返回true表示正常， 并且解析出了一个完整的数据包
	///       false表示缓冲区内没有完整的数据包
	/// </summary>
	/// <returns></returns>
	/// 
	public bool ReadMessage(out object msg)
	{
		short pid = 0;
		int len = 0;
		msg = null;
		int oldP = _position;
		// Fewer than 6 bytes cannot hold a header, so nothing is consumed.
		if (_length >= 6)
		{
			// Consumed frames are always removed by Remove, so the next frame always begins at
			// offset 0.
			_position = 0;
			len = ReadInt();
			// len counts the header. For example, len 20 means a 2-byte id follows and then a
			// 14-byte body, and the frame is parsed only once at least 20 bytes are buffered.
			if (_length >= len)
			{
				// A declared length below the header size is rejected without consuming anything,
				// so those bytes stay at the front of the buffer.
				if (len < 6)
				{
					Debug.LogWarning("错误的包长度 包长度小于6");
					_position = oldP;
					return false;
				}
				pid = ReadShort();
				// The numeric id is turned into ProtocType through its decimal string.
				ProtocType pType = (ProtocType)Enum.Parse(typeof(ProtocType), pid.ToString());
				byte[] value = ReadBytes(len - 6);
				if (pType == ProtocType.PythonMessage)//Python消息需要特殊处理
				{
                    using (MemoryStream ms = new MemoryStream(value))
                    {
                        //公告协议
                        ms.Position = 0;
                        // The body is itself a protobuf PythonMessage whose id selects the
                        // PythonMsgType and whose optional msg bytes become the event payload.
                        var p = ProtoBuf.Serializer.Deserialize<protoc.gameproto.PythonMessage>(ms);
                        PythonMsgType pyPtype = (PythonMsgType)Enum.Parse(typeof(PythonMsgType), p.id.ToString());
                        PyEvent e = null;
                        if (p.msg != null)
                        {
                            e = new PyEvent(pyPtype, new MemoryStream(p.msg));
                        }
                        else
                        {
                            e = new PyEvent(pyPtype, null);
                        }
                        msg = e;
                        _position = 0;
                        // Drops exactly this frame and shifts any following bytes to the front for
                        // the next call.
                        Remove(len);
                        return true;
                    }
				}
				else
				{
					ReviceEvent e = null;
					if (value != null)
					{
						e = new ReviceEvent(pType, new MemoryStream(value));
					}
					else
					{
						e = new ReviceEvent(pType, null);
					}
                    
					msg = e;
					_position = 0;
					Remove(len);
					return true;
				}
			}
			else
			{
				_position = oldP;
				return false;
			}
		}
		return false;
	}


	private byte ReadByte()
	{
		// Reading past the data yields 0 rather than throwing.
		if (_position >= _length)
		{
			return 0;
		}
		else
		{
			return _buffer[_position++];
		}
	}

	/// <summary>
	/// Reads two bytes at the cursor and reverses them, turning the big-endian wire order into the
	/// order BitConverter reads on a little-endian machine. On underrun it moves the cursor to the
	/// end and returns -1.
	/// </summary>
	private short ReadShort()
	{
		int newpos = _position + 2;
		if (newpos > _length)
		{
			_position = _length;
			return -1;
		}
		else
		{
			byte[] value = ReadBytes(2);
            value = fanzhuan(value);
			return BitConverter.ToInt16(value, 0);
		}
	}
	private short ReadShort(int postion)
	{
		int newpos = postion += 2;
		if (newpos > _length)
		{
			postion = _length;
			return -1;
		}
		else
		{
			byte[] value = ReadBytes(postion, 2);
            value = fanzhuan(value);
			return BitConverter.ToInt16(value, 0);
		}
	}
    
    /// <summary>
    /// Returns a reversed copy; the input array is left untouched.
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

	private int ReadInt(int postion)
	{
		int newpos = postion += 4;
		if (newpos > _length)
		{
			return -1;
		}
		else
		{
			byte[] value = ReadBytes(postion, 4);
            value = fanzhuan(value);
			return (int)BitConverter.ToUInt32(value, 0);
		}
	}

	/// <summary>
	/// Reads four bytes big-endian through the unsigned converter and casts to int. On underrun it
	/// returns -1 and moves the cursor to the end, which ReadMessage relies on only after checking
	/// that 6 bytes exist.
	/// </summary>
	private int ReadInt()
	{
		int newpos = _position + 4;
		if (newpos > _length)
		{
			_position = _length;
			return -1;
		}
		else
		{
			byte[] value = ReadBytes(4);
            value = fanzhuan(value);
			return (int)BitConverter.ToUInt32(value, 0);
		}
	}
	/// <summary>
	/// Copies up to count bytes from an explicit offset without moving the cursor. The count is
	/// clamped to the bytes remaining, and null is returned when the offset lies past the data.
	/// </summary>
	private byte[] ReadBytes(int postion, int count)
	{
		int n = _length - postion;
		if (n > count)
		{
			n = count;
		}
		if (n < 0)
		{
			return null;
		}
		byte[] destinationArray = new byte[n];
		// Copies of 8 bytes or fewer use a byte loop; larger ones use Buffer.BlockCopy.
		if (n <= 8)
		{
			int num2 = n;
			while (--num2 >= 0)
			{
				destinationArray[num2] = _buffer[postion + num2];
			}
		}
		else
		{
			Buffer.BlockCopy(_buffer, postion, destinationArray, 0, n);
		}
		return destinationArray;
	}
	/// <summary>
	/// Same clamping as the offset overload, but reads at the cursor and advances it by the number
	/// of bytes copied.
	/// </summary>
	private byte[] ReadBytes(int count)
	{
		int n = _length - _position;
		if (n > count)
		{
			n = count;
		}
		if (n < 0)
		{
			return null;
		}
		byte[] destinationArray = new byte[n];
		if (n <= 8)
		{
			int num2 = n;
			while (--num2 >= 0)
			{
				destinationArray[num2] = _buffer[_position + num2];
			}
		}
		else
		{
			Buffer.BlockCopy(_buffer, _position, destinationArray, 0, n);
		}
		_position += n;
		return destinationArray;
	}

	/// <summary>
	/// Grows to the largest of the request, 256 and double the current capacity. For example, from
	/// 256 with 300 needed it grows to 512, and the first write into the empty stream allocates
	/// 256. Only the first _length bytes are carried over.
	/// </summary>
	private void EnsureCapacity(int value)
	{
		if (value > _capacity)
		{
			int newCapacity = value;
			if (newCapacity < 256)
			{
				newCapacity = 256;
			}
			if (newCapacity < (_capacity * 2))
			{
				newCapacity = _capacity * 2;
			}
			byte[] array = new byte[newCapacity];
			if (_length > 0)
			{
				Buffer.BlockCopy(_buffer, 0, array, 0, _length);
			}
			_buffer = array;
			_capacity = newCapacity;
		}
	}

	public void Write(byte[] buffer, int offset, int count)
	{
		// Clamps count to what the source array holds past offset.
		if ((buffer.Length - offset) < count)
		{
			count = buffer.Length - offset;
		}
		EnsureCapacity(_length + count);
		// Zeroes the unused tail before appending, so bytes past _length are always zero.
		Array.Clear(_buffer, _length, _capacity - _length);
		Buffer.BlockCopy(buffer, offset, _buffer, _length, count);
		_length += count;
	}

	private void Remove(int count)
	{
		if (_length >= count)
		{
			// For example, with 30 bytes buffered and count 20, the last 10 bytes move to offset 0
			// and the tail is cleared. A count larger than the data empties the buffer.
			Buffer.BlockCopy(_buffer, count, _buffer, 0, _length - count);
			_length -= count;
			Array.Clear(_buffer, _length, _capacity - _length);
		}
		else
		{
			_length = 0;
			Array.Clear(_buffer, 0, _capacity);
		}
	}

	/// <summary>
	/// _length is the number of valid bytes, _capacity the array size, and _position the read
	/// cursor used during a single ReadMessage.
	/// </summary>
	private byte[] _buffer;
	private int _position;
	private int _length;
	private int _capacity;
}
