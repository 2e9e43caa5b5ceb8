/*
 * Describes one activity entry: an unsigned id, a DengLuActivityState and a list of Activity_Gift
 * rewards. PyDengLuGiftInfoAck carries a repeated list of these under its tag 1.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="Activity_Config")]
    public class Activity_Config : ProtoBuf.IExtensible
    {
        private readonly List<Activity_Gift> _activity_gift = new List<Activity_Gift>();
        private uint _activity_id;
        private DengLuActivityState _state;
        private ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Setting state to e_wei_wan_cheng here means a new object and a decoded one without tag 2
        /// both hold the value named in DefaultValue; a state equal to it is not written.
        /// </summary>
        public Activity_Config()
        {
            this._state = protoc.gameproto.DengLuActivityState.e_wei_wan_cheng;
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        /// <summary>
        /// Tag 1 is a varint with key 0x08, so id 5 is written as 08 05 and id 0 is left out.
        /// </summary>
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

        [System.ComponentModel.DefaultValue(DengLuActivityState.e_wei_wan_cheng), ProtoBuf.ProtoMember(2, IsRequired=false, Name="state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public DengLuActivityState state
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
            }
        }

        /// <summary>
        /// Repeated tag 3 with no setter: the list is readonly and created with the object, so it
        /// is never null, and protobuf-net fills it by adding decoded items. Each gift is written
        /// as a nested message with key byte 0x1A.
        /// </summary>
        [ProtoBuf.ProtoMember(3, DataFormat=ProtoBuf.DataFormat.Default, Name="activity_gift")]
        public List<Activity_Gift> activity_gift
        {
            get
            {
                return this._activity_gift;
            }
        }
    }
}
