/*
 * Declares three protobuf-net message contracts. Each class maps its properties to numbered wire
 * fields and has an extension slot, so fields it does not declare survive a read followed by a
 * write. AccountAllPlayerInfoRpt holds a repeated list of OnePlayerInfo. SelectActivePlayer and
 * WaitingLoinNtf each carry one optional varint field, which is left off the wire when it is 0.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace protoc.loginclient
{
    [Serializable, ProtoContract(Name = @"AccountAllPlayerInfoRpt")]
    public class AccountAllPlayerInfoRpt : IExtensible
    {
        /// <summary>
        /// The list is readonly and created up front, so deserialization adds decoded entries to
        /// this same list rather than replacing it. An empty list writes no bytes for field 1.
        /// </summary>
        private readonly List<OnePlayerInfo> _players = new List<OnePlayerInfo>();
        [ProtoMember(1, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"players")]
        public List<OnePlayerInfo> players
        {
            get { return _players; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// The helper allocates extensionObject only when createIfMissing is true, so a message
        /// that never meets an unknown field keeps the slot null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"SelectActivePlayer")]
    public class SelectActivePlayer : IExtensible
    {
        private ulong _digitid;
        [ProtoMember(1, IsRequired = false, Name = @"digitid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(ulong))]
        public ulong digitid
        {
            get { return _digitid; }
            set { _digitid = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    [Serializable, ProtoContract(Name = @"WaitingLoinNtf")]
    public class WaitingLoinNtf : IExtensible
    {
        private int _number;
        [ProtoMember(1, IsRequired = false, Name = @"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int number
        {
            get { return _number; }
            set { _number = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}
