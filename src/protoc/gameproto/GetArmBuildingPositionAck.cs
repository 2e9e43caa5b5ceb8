/*
 * Declares a protobuf-net request and acknowledgement about positions in a building. The request
 * names a BUILDING_KIND and an int position. The reply returns the building kind, an int
 * position_number and a list of GetArmInBuildingData entries. Each entry pairs an arm id with a
 * position index. The entry class is embedded as length-delimited field-3 records in the reply.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto {
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetArmBuildingPositionAck")]
    public partial class GetArmBuildingPositionAck : global::ProtoBuf.IExtensible {
        public GetArmBuildingPositionAck() {
        }

        /// <summary>
        /// The initializer and the DefaultValue are both e_building_zhu_dian, so that kind is never
        /// written and an absent field decodes as it. The enum travels as a varint of its
        /// underlying value.
        /// </summary>
        private BUILDING_KIND _building_id = BUILDING_KIND.e_building_zhu_dian;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"building_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BUILDING_KIND.e_building_zhu_dian)]
        public BUILDING_KIND building_id {
            get { return _building_id; }
            set { _building_id = value; }
        }

        /// <summary>
        /// A negative position_number takes 10 bytes; 0 is not written.
        /// </summary>
        private int _position_number = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"position_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position_number {
            get { return _position_number; }
            set { _position_number = value; }
        }

        /// <summary>
        /// The list is get-only and readonly, so decoding appends entries here in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GetArmInBuildingData> _arm = new global::System.Collections.Generic.List<GetArmInBuildingData>();

        [global::ProtoBuf.ProtoMember(3, Name = @"arm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GetArmInBuildingData> arm {
            get { return _arm; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /**
	 * @brief 指定建筑ID，指定位置成员
	 */

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetArmBuildingPositionReq")]
    public partial class GetArmBuildingPositionReq : global::ProtoBuf.IExtensible {
        public GetArmBuildingPositionReq() {
        }

        /// <summary>
        /// This uses the same enum default as the acknowledgement: e_building_zhu_dian is left off
        /// the wire and restored on read.
        /// </summary>
        private BUILDING_KIND _building_id = BUILDING_KIND.e_building_zhu_dian;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"building_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(BUILDING_KIND.e_building_zhu_dian)]
        public BUILDING_KIND building_id {
            get { return _building_id; }
            set { _building_id = value; }
        }

        /// <summary>
        /// building_pos is a signed int at field 2; 0 is omitted, and negative values take 10
        /// bytes.
        /// </summary>
        private int _building_pos = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"building_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int building_pos {
            get { return _building_pos; }
            set { _building_pos = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetArmInBuildingData")]
    public partial class GetArmInBuildingData : global::ProtoBuf.IExtensible {
        public GetArmInBuildingData() {
        }

        /// <summary>
        /// The arm id is a ulong varint at field 1.
        /// </summary>
        private ulong _arm_id = default(ulong);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong arm_id {
            get { return _arm_id; }
            set { _arm_id = value; }
        }

        /// <summary>
        /// A negative position_idx sign-extends to 10 bytes; 0 is not written.
        /// </summary>
        private int _position_idx = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"position_idx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position_idx {
            get { return _position_idx; }
            set { _position_idx = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
