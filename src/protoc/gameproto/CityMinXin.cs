/*
 * Associates a signed city value with a signed minxin value in fields 1 and 2, each omitted when
 * it is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"CityMinXin")]
    public partial class CityMinXin : IExtensible
    {
        public CityMinXin() { }

        private int _city = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"city", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int city
        {
            get { return _city; }
            set { _city = value; }
        }
        /// <summary>
        /// Encoded as a TwosComplement varint, not zigzag, so a negative minxin such as -1 takes
        /// ten bytes while small positive values take one.
        /// </summary>
        private int _minxin = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"minxin", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int minxin
        {
            get { return _minxin; }
            set { _minxin = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
