/*
 * A reply carrying a repeated list of ActivityNotify messages under tag 1.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGetZuiXinHuoDongAck")]
    public class PyGetZuiXinHuoDongAck : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each ActivityNotify is written as a nested, length-delimited entry with key 0x0A; the
        /// readonly list is never null, and decoding adds to it.
        /// </summary>
        private readonly List<ActivityNotify> _notify = new List<ActivityNotify>();
        private ProtoBuf.IExtension extensionObject;

        public PyGetZuiXinHuoDongAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoBuf.ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name="notify")]
        public List<ActivityNotify> notify
        {
            get
            {
                return this._notify;
            }
        }
    }
}
