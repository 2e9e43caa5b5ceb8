/*
 * One entry of the list in PyGetShiLianMsgAck: an id, title and tip strings, a canGet flag, a
 * Shilian_Type and an unsigned condition, at tags 1 to 6. The constructor sets both strings to ""
 * and the type to e_changshu, which equal their DefaultValue attributes. So a new entry encodes to
 * no bytes, and a decoded entry missing a tag holds the same value as a new one.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="ShiLianMsg")]
    public class ShiLianMsg : ProtoBuf.IExtensible
    {
        private uint _id;
        private bool _canGet;
        private Shilian_Type _type;
        private uint _condition;
        /// <summary>
        /// Holds fields from the wire whose tags are not 1 to 6, so they are written back when the
        /// object is serialized again.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        private string _title;
        private string _tip;

        /// <summary>
        /// Without these assignments the strings would start as null and would not match
        /// DefaultValue("").
        /// </summary>
        public ShiLianMsg()
        {
            string title;
            string tip;
            title = "";
            this._title = title;
            tip = "";
            this._tip = tip;
            this._type = protoc.gameproto.Shilian_Type.e_changshu;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint id
        {
            get
            {
                return this._id;
            }
            set
            {
                this._id = value;
            }
        }

        /// <summary>
        /// Tag 2 is length-delimited with key 0x12; an empty title is skipped.
        /// </summary>
        [System.ComponentModel.DefaultValue(""), ProtoBuf.ProtoMember(2, IsRequired=false, Name="title", DataFormat=ProtoBuf.DataFormat.Default)]
        public string title
        {
            get
            {
                return this._title;
            }
            set
            {
                this._title = value;
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="tip", DataFormat=ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string tip
        {
            get
            {
                return this._tip;
            }
            set
            {
                this._tip = value;
            }
        }

        /// <summary>
        /// Key byte 0x20 with a value of 0 or 1; false is not written.
        /// </summary>
        [System.ComponentModel.DefaultValue(false), ProtoBuf.ProtoMember(4, IsRequired=false, Name="canGet", DataFormat=ProtoBuf.DataFormat.Default)]
        public bool canGet
        {
            get
            {
                return this._canGet;
            }
            set
            {
                this._canGet = value;
            }
        }

        /// <summary>
        /// The enum is sent as a varint of its underlying value with key 0x28; e_changshu, the
        /// default, is not sent.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="type", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(Shilian_Type.e_changshu)]
        public Shilian_Type type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// condition 1 is written as 30 01, and 0 is left out.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="condition", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0L)]
        public uint condition
        {
            get
            {
                return this._condition;
            }
            set
            {
                this._condition = value;
            }
        }
    }
}
