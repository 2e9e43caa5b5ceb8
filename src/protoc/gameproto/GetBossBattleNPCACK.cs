/*
 * Protobuf-net contract returning a repeated BossNPCBaseInfo list at field 1 plus two optional
 * ints, zhengxingid and zhushuaiid, at fields 2 and 3.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"GetBossBattleNPCACK")]
    public partial class GetBossBattleNPCACK : IExtensible
    {
        public GetBossBattleNPCACK() { }

        /// <summary>
        /// The list is created once and never replaced; deserializing appends each field-1 entry to
        /// it, so merging into a used instance adds to existing items rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BossNPCBaseInfo> _bosses = new global::System.Collections.Generic.List<BossNPCBaseInfo>();
        [ProtoMember(1, Name = @"bosses", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<BossNPCBaseInfo> bosses
        {
            get { return _bosses; }
        }
        /// <summary>
        /// Fields 2 and 3 are varints left out when 0, so 0 and an absent field read back the same.
        /// </summary>
        private int _zhengxingid = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"zhengxingid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhengxingid
        {
            get { return _zhengxingid; }
            set { _zhengxingid = value; }
        }
        private int _zhushuaiid = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"zhushuaiid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int zhushuaiid
        {
            get { return _zhushuaiid; }
            set { _zhushuaiid = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
