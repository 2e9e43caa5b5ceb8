/*
 * Reply with three signed ints: errorCode, needBingLi and needFood. Each is written only when
 * non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"AskHasEnouhtResourceForSaoDangAck")]
    public partial class AskHasEnouhtResourceForSaoDangAck : IExtensible
    {
        public AskHasEnouhtResourceForSaoDangAck() { }

        /// <summary>
        /// Field 1; negative values take ten bytes on the wire.
        /// </summary>
        private int _errorCode = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"errorCode", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }
        /// <summary>
        /// Field 2, signed varint; 0 is omitted, so a need of 0 and a missing field read back
        /// alike.
        /// </summary>
        private int _needBingLi = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"needBingLi", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int needBingLi
        {
            get { return _needBingLi; }
            set { _needBingLi = value; }
        }
        /// <summary>
        /// Field 3, encoded like needBingLi.
        /// </summary>
        private int _needFood = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"needFood", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int needFood
        {
            get { return _needFood; }
            set { _needFood = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
