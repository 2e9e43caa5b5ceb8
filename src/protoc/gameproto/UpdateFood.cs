/*
 * Carries a current food amount and a maxfood limit, both unsigned, in fields 1 and 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateFood")]
    public partial class UpdateFood : IExtensible
    {
        public UpdateFood() { }

        /// <summary>
        /// Not checked against maxfood; the two values are independent fields.
        /// </summary>
        private uint _food = default(uint);
        [ProtoMember(1, IsRequired = false, Name = @"food", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint food
        {
            get { return _food; }
            set { _food = value; }
        }
        /// <summary>
        /// Each field is omitted when 0, so food 0 with maxfood 500 writes only field 2, and food
        /// reads back as its default of 0.
        /// </summary>
        private uint _maxfood = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"maxfood", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint maxfood
        {
            get { return _maxfood; }
            set { _maxfood = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
