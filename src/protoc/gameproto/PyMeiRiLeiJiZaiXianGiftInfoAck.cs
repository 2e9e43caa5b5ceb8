/*
 * A reply with three unsigned values, activity_id, server_time and next_time, at tags 1 to 3, and
 * a nested BattleAward at tag 4. The scalars default to 0 and gift_info to null. Each is left off
 * the wire while it holds its default.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyMeiRiLeiJiZaiXianGiftInfoAck")]
    public class PyMeiRiLeiJiZaiXianGiftInfoAck : ProtoBuf.IExtensible
    {
        private uint _activity_id;
        private uint _server_time;
        private uint _next_time;
        /// <summary>
        /// Starts as null, and nothing in this class creates one, so readers must handle a reply
        /// that carried no tag 4.
        /// </summary>
        private BattleAward _gift_info;
        private ProtoBuf.IExtension extensionObject;

        public PyMeiRiLeiJiZaiXianGiftInfoAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="activity_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint activity_id
        {
            get
            {
                return this._activity_id;
            }
            set
            {
                this._activity_id = value;
            }
        }

        /// <summary>
        /// server_time and next_time are separate uint varints with keys 0x10 and 0x18; nothing in
        /// this class relates one to the other.
        /// </summary>
        [System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(2, IsRequired=false, Name="server_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint server_time
        {
            get
            {
                return this._server_time;
            }
            set
            {
                this._server_time = value;
            }
        }

        [System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(3, IsRequired=false, Name="next_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint next_time
        {
            get
            {
                return this._next_time;
            }
            set
            {
                this._next_time = value;
            }
        }

        /// <summary>
        /// A nested message, length-delimited with key byte 0x22; null is skipped on write.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="gift_info", DataFormat=ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(null)]
        public BattleAward gift_info
        {
            get
            {
                return this._gift_info;
            }
            set
            {
                this._gift_info = value;
            }
        }
    }
}
