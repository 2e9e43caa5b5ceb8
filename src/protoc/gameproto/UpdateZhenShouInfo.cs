/*
 * Carries an update of four int fields and one long under tags 1 to 5, all optional. A field equal
 * to 0 is left out on write and reads back as 0 when absent, so a receiver cannot tell 0 from a
 * value that was not sent, and an update with every field at 0 and no extension data serializes to
 * zero bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateZhenShouInfo")]
    public partial class UpdateZhenShouInfo : IExtensible
    {
        public UpdateZhenShouInfo() { }

        /// <summary>
        /// Tag 1, varint; a value of 4 is written as 08 04.
        /// </summary>
        private int _zhenshou_times = default(int);
        [ProtoMember(1, IsRequired = false, Name = @"zhenshou_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhenshou_times
        {
            get { return _zhenshou_times; }
            set { _zhenshou_times = value; }
        }
        /// <summary>
        /// Tag 2; this class does not check it against zhenshou_times, so the two values are stored
        /// independently.
        /// </summary>
        private int _zhenshou_max_times = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"zhenshou_max_times", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhenshou_max_times
        {
            get { return _zhenshou_max_times; }
            set { _zhenshou_max_times = value; }
        }
        /// <summary>
        /// Tag 3, varint; 0 is omitted on write.
        /// </summary>
        private int _zhenshou_gold = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"zhenshou_gold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhenshou_gold
        {
            get { return _zhenshou_gold; }
            set { _zhenshou_gold = value; }
        }
        /// <summary>
        /// Signed 64-bit, so it holds values beyond the int range; under TwosComplement a negative
        /// value is written as ten varint bytes.
        /// </summary>
        private long _remaining_time = default(long);
        [ProtoMember(4, IsRequired = false, Name = @"remaining_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(long))]
        public long remaining_time
        {
            get { return _remaining_time; }
            set { _remaining_time = value; }
        }
        /// <summary>
        /// Tag 5, varint; 0 is omitted, and a value of 10 is written as 28 0A.
        /// </summary>
        private int _qiangzhen_yuanbao = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"qiangzhen_yuanbao", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int qiangzhen_yuanbao
        {
            get { return _qiangzhen_yuanbao; }
            set { _qiangzhen_yuanbao = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
