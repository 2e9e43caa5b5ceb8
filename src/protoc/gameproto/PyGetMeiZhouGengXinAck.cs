/*
 * A reply carrying a repeated list of strings under tag 1.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto
{
    [Serializable, ProtoBuf.ProtoContract(Name="PyGetMeiZhouGengXinAck")]
    public class PyGetMeiZhouGengXinAck : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each string is written as its own length-delimited entry with key 0x0A, in list order;
        /// the readonly list is never null, and decoding adds to it.
        /// </summary>
        private readonly List<string> _mesg = new List<string>();
        private ProtoBuf.IExtension extensionObject;

        public PyGetMeiZhouGengXinAck()
        {
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [ProtoBuf.ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name="mesg")]
        public List<string> mesg
        {
            get
            {
                return this._mesg;
            }
        }
    }
}
