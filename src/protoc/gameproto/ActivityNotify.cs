/*
 * Holds five optional text fields as one protobuf-net message, and PyGetZuiXinHuoDongAck carries a
 * repeated list of these. Each property maps to a numbered tag from 1 to 5. The constructor sets
 * every string to "", so a new object matches the declared defaults and writes none of the five
 * until one is changed.
 */
using System;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="ActivityNotify")]
    public class ActivityNotify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire whose tags match none of the properties below, so they
        /// are written back on a read-then-write round trip; GetExtensionObject creates it only
        /// when asked to.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        private string _title;
        private string _content;
        private string _rule;
        private string _award;
        private string _time;

        /// <summary>
        /// Starting every string at "" makes the getters return empty text rather than null on a
        /// new object. It also matches DefaultValue(""), so protobuf-net leaves those fields off
        /// the wire.
        /// </summary>
        public ActivityNotify()
        {
            string title;
            string content;
            string rule;
            string award;
            string time;
            title = "";
            this._title = title;
            content = "";
            this._content = content;
            rule = "";
            this._rule = rule;
            award = "";
            this._award = award;
            time = "";
            this._time = time;
        }

        /// <summary>
        /// protobuf-net calls this to get the store for unknown fields kept in extensionObject, or
        /// to create it when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1 is length-delimited, so the key byte is 0x0A (field 1 shifted left three bits,
        /// plus wire type 2), and "ab" is written as 0A 02 61 62.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="title", DataFormat=ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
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

        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="content", DataFormat=ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string content
        {
            get
            {
                return this._content;
            }
            set
            {
                this._content = value;
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="rule", DataFormat=ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string rule
        {
            get
            {
                return this._rule;
            }
            set
            {
                this._rule = value;
            }
        }

        [System.ComponentModel.DefaultValue(""), ProtoBuf.ProtoMember(4, IsRequired=false, Name="award", DataFormat=ProtoBuf.DataFormat.Default)]
        public string award
        {
            get
            {
                return this._award;
            }
            set
            {
                this._award = value;
            }
        }

        /// <summary>
        /// Tag 5 gives key byte 0x2A; an empty value stays off the wire and reads back as "".
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="time", DataFormat=ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
        public string time
        {
            get
            {
                return this._time;
            }
            set
            {
                this._time = value;
            }
        }
    }
}
