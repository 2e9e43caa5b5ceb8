/*
 * A reply holding a repeated list of Activity_Config entries, a signed whichday and three signed
 * start_ fields for year, month and day. Every member is an optional tag, written in tag order:
 * first the list at tag 1, then tags 2 to 5. The integers start at 0 and are left off the wire
 * while they stay 0.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyDengLuGiftInfoAck")]
    public class PyDengLuGiftInfoAck : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created with the object, so the list is never null. protobuf-net adds
        /// decoded entries to it instead of replacing it, and an empty list writes nothing.
        /// </summary>
        private readonly List<Activity_Config> _activity_config = new List<Activity_Config>();
        private int _whichday;
        private int _start_year;
        private int _start_month;
        private int _start_day;
        private ProtoBuf.IExtension extensionObject;

        public PyDengLuGiftInfoAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoBuf.ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name="activity_config")]
        public List<Activity_Config> activity_config
        {
            get
            {
                return this._activity_config;
            }
        }

        /// <summary>
        /// Tags 2 to 5 use key bytes 0x10, 0x18, 0x20 and 0x28, so whichday 3 is written as 10 03.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="whichday", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int whichday
        {
            get
            {
                return this._whichday;
            }
            set
            {
                this._whichday = value;
            }
        }

        /// <summary>
        /// The three start_ values are separate varints, so each defaults to 0 and is left out on
        /// its own. A reader sees 0 for any of them that was not sent.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="start_year", DataFormat=ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(0)]
        public int start_year
        {
            get
            {
                return this._start_year;
            }
            set
            {
                this._start_year = value;
            }
        }

        [System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(4, IsRequired=false, Name="start_month", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int start_month
        {
            get
            {
                return this._start_month;
            }
            set
            {
                this._start_month = value;
            }
        }

        [System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(5, IsRequired=false, Name="start_day", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int start_day
        {
            get
            {
                return this._start_day;
            }
            set
            {
                this._start_day = value;
            }
        }
    }
}
