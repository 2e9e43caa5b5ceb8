/*
 * Checks PackStream, the reader that turns received bytes into events, against frames built the
 * way the client's SocketView writes them. One test feeds a frame in two chunks and expects
 * nothing until the frame is whole. The other wraps a Python-side message in a PythonMessage and
 * expects it unwrapped into its own PyEvent.
 */
using System;
using System.IO;
using ProtoBuf;
using protoc;
using protoc.gameproto;
using Xunit;

public class WireTests
{
	/// <summary>A frame as SocketView writes one: big-endian total length and pid, then the body.</summary>
	static byte[] Frame(short pid, object message)
	{
		MemoryStream body = new MemoryStream();
		// NonGeneric serializes by the runtime type, because the message arrives as object.
		Serializer.NonGeneric.Serialize(body, message);
		// The length counts the six header bytes too: four for itself and two for the pid.
		byte[] length = BitConverter.GetBytes((int)body.Length + 6);
		byte[] id = BitConverter.GetBytes(pid);
		// BitConverter gives host byte order, so reversing yields big-endian on a little-endian
		// host.
		Array.Reverse(length);
		Array.Reverse(id);
		MemoryStream frame = new MemoryStream();
		frame.Write(length, 0, 4);
		frame.Write(id, 0, 2);
		body.WriteTo(frame);
		return frame.ToArray();
	}

	[Fact]
	public void BuildingsSentInPiecesAreReadBackWhole()
	{
		BuildingData sent = new BuildingData();
		sent.bds.Add(new CBuildingPro { bd_pos = 2, bd_kind = BUILDING_KIND.e_building_shui_tian, bd_level = 3 });
		sent.bds.Add(new CBuildingPro { bd_pos = 11, bd_kind = BUILDING_KIND.e_building_mu_bing_suo, bd_level = 1 });
		byte[] frame = Frame((short)ProtocType.BuildingData, sent);

		PackStream stream = new PackStream();
		object read;
		// Nine bytes are the six-byte header plus three body bytes, short of the stated length, so
		// no message is read yet.
		stream.Write(frame, 0, 9);
		Assert.False(stream.ReadMessage(out read));
		stream.Write(frame, 9, frame.Length - 9);
		Assert.True(stream.ReadMessage(out read));

		ReviceEvent evt = (ReviceEvent)read;
		Assert.Equal("rec." + (int)ProtocType.BuildingData, evt.type);
		BuildingData got = evt.GetMsg<BuildingData>();
		Assert.Equal(2, got.bds.Count);
		Assert.Equal(BUILDING_KIND.e_building_mu_bing_suo, got.bds[1].bd_kind);
		Assert.Equal(11, got.bds[1].bd_pos);
		// The whole buffer was consumed, so another read finds nothing.
		Assert.False(stream.ReadMessage(out read));
	}

	[Fact]
	public void APythonMessageIsUnwrappedToItsOwnEvent()
	{
		MemoryStream inner = new MemoryStream();
		Serializer.Serialize(inner, new PyVipActivityInfoAck { vipgift = -1 });
		byte[] frame = Frame((short)ProtocType.PythonMessage,
			new PythonMessage { id = (int)PythonMsgType.PyVipActivityInfoAck, msg = inner.ToArray() });

		PackStream stream = new PackStream();
		object read;
		stream.Write(frame, 0, frame.Length);
		Assert.True(stream.ReadMessage(out read));

		PyEvent evt = (PyEvent)read;
		Assert.Equal("recPy." + (int)PythonMsgType.PyVipActivityInfoAck, evt.type);
		Assert.Equal(-1, evt.GetMsg<PyVipActivityInfoAck>().vipgift);
	}
}
