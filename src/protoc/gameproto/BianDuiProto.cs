/*
 * Declares protobuf-net message contracts that are plain property bags: each class maps its
 * properties to numbered wire fields through attributes, and the only method is the extension
 * hook. The classes come in request and acknowledgement pairs. Three classes carry the same group
 * of a zhenxing_id, an admin_arm_id and a list of ArmInBianDui: SubBianDuiReq, GetCurBianDuiAck
 * and GetSaveBianDuiAck. The save, delete and load requests carry only a savename string. Most
 * acknowledgements report an error_no, and one returns a list of names. Nothing here validates
 * values; any checks happen wherever these objects are built or read.
 */
using System;
using System.Collections.Generic;
namespace protoc.gameproto {
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"SubBianDuiReq")]
    public partial class SubBianDuiReq : global::ProtoBuf.IExtensible {
        /// <summary>
        /// The constructor is empty, so every field starts from its initializer; protobuf-net
        /// builds instances through this parameterless constructor and then overwrites only the
        /// fields present in the input.
        /// </summary>
        public SubBianDuiReq() {
        }

        /// <summary>
        /// The initializer and the DefaultValue attribute below are both 0, so protobuf-net does
        /// not write a 0 and reads an absent field back as 0; a receiver cannot tell an explicit 0
        /// from a field that was never set.
        /// </summary>
        private uint _zhenxing_id = default(uint);

        /// <summary>
        /// TwosComplement writes a plain varint after the key byte (field 1, varint type, gives
        /// 0x08); for example, a zhenxing_id of 300 goes out as 0x08 0xAC 0x02, three bytes in all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"zhenxing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint zhenxing_id {
            get { return _zhenxing_id; }
            set { _zhenxing_id = value; }
        }

        /// <summary>
        /// A ulong varint takes 1 to 10 bytes; any id of 2^63 or more uses the full 10 bytes.
        /// </summary>
        private ulong _admin_arm_id = default(ulong);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"admin_arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong admin_arm_id {
            get { return _admin_arm_id; }
            set { _admin_arm_id = value; }
        }

        /// <summary>
        /// The list is readonly and its property has no setter, so protobuf-net adds decoded
        /// ArmInBianDui entries to this same instance. Merging input into an object that already
        /// holds entries appends to them instead of replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmInBianDui> _arm = new global::System.Collections.Generic.List<ArmInBianDui>();

        /// <summary>
        /// With DataFormat.Default each element is written as its own length-delimited field-3
        /// record, in list order. An empty list writes nothing, and a receiver sees the same empty
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"arm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmInBianDui> arm {
            get { return _arm; }
        }

        /// <summary>
        /// index is at field 4 here but at field 3 in SubBianDuiAck; field numbers are scoped to
        /// each message, so code that copies index between the two works through the property and
        /// not the number.
        /// </summary>
        private uint _index = default(uint);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index {
            get { return _index; }
            set { _index = value; }
        }

        /// <summary>
        /// Holds fields whose numbers this class does not declare, so a message carrying extra
        /// fields can be read and written back without losing them.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Forwards to Extensible.GetExtensionObject, which creates the store in the ref field on
        /// first use when createIfMissing is true; when it is false the current value is returned,
        /// which can be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"SubBianDuiAck")]
    public partial class SubBianDuiAck : global::ProtoBuf.IExtensible {
        public SubBianDuiAck() {
        }

        /// <summary>
        /// error_no is a signed int written as TwosComplement, so any negative value sign-extends
        /// to a 10-byte varint, while 0 is not written at all because it equals the default.
        /// </summary>
        private int _error_no = default(int);

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_no {
            get { return _error_no; }
            set { _error_no = value; }
        }

        /// <summary>
        /// res is a ulong at field 2, with 0 as its default; the same omit-on-default rule applies.
        /// </summary>
        private ulong _res = default(ulong);

        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"res", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong res {
            get { return _res; }
            set { _res = value; }
        }

        /// <summary>
        /// This index is at field 3, one lower than in SubBianDuiReq.
        /// </summary>
        private uint _index = default(uint);

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint index {
            get { return _index; }
            set { _index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetCurBianDuiReq")]
    public partial class GetCurBianDuiReq : global::ProtoBuf.IExtensible {
        public GetCurBianDuiReq() {
        }

        /// <summary>
        /// opt is a signed int; a negative opt costs 10 bytes on the wire, and 0 is not written.
        /// </summary>
        private int _opt = default(int);

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int opt {
            get { return _opt; }
            set { _opt = value; }
        }

        /// <summary>
        /// index is at field 2 in this request but at field 4 in GetCurBianDuiAck.
        /// </summary>
        private uint _index = default(uint);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index {
            get { return _index; }
            set { _index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetCurBianDuiAck")]
    public partial class GetCurBianDuiAck : global::ProtoBuf.IExtensible {
        public GetCurBianDuiAck() {
        }

        /// <summary>
        /// This class declares the same four members, with the same types and field numbers, as
        /// SubBianDuiReq, so bytes written from one decode field for field into the other.
        /// </summary>
        private uint _zhenxing_id = default(uint);

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"zhenxing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint zhenxing_id {
            get { return _zhenxing_id; }
            set { _zhenxing_id = value; }
        }

        private ulong _admin_arm_id = default(ulong);

        [global::System.ComponentModel.DefaultValue(default(ulong))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"admin_arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ulong admin_arm_id {
            get { return _admin_arm_id; }
            set { _admin_arm_id = value; }
        }

        /// <summary>
        /// This is the same append-only, get-only list pattern as in SubBianDuiReq: callers fill it
        /// with Add, and decoding appends in wire order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmInBianDui> _arm = new global::System.Collections.Generic.List<ArmInBianDui>();

        [global::ProtoBuf.ProtoMember(3, Name = @"arm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmInBianDui> arm {
            get { return _arm; }
        }

        private uint _index = default(uint);

        /// <summary>
        /// This is field 4, matching the index of SubBianDuiReq.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint index {
            get { return _index; }
            set { _index = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"SaveBianDuiReq")]
    public partial class SaveBianDuiReq : global::ProtoBuf.IExtensible {
        public SaveBianDuiReq() {
        }

        /// <summary>
        /// savename is written as a length-delimited UTF-8 string under field 1.
        /// </summary>
        private string _savename = string.Empty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"savename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string savename {
            get { return _savename; }
            set { _savename = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SaveBianDuiAck")]
    public partial class SaveBianDuiAck : global::ProtoBuf.IExtensible {
        public SaveBianDuiAck() {
        }

        /// <summary>
        /// This is the only declared field of the acknowledgement; a 0 error_no serializes to no
        /// bytes, so a success reply with no extensions is an empty message.
        /// </summary>
        private int _error_no = default(int);

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int error_no {
            get { return _error_no; }
            set { _error_no = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    [Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteBianDuiSaveReq")]
    public partial class DeleteBianDuiSaveReq : global::ProtoBuf.IExtensible {
        public DeleteBianDuiSaveReq() {
        }

        /// <summary>
        /// This request carries the name alone, under field 1, using the same string layout as
        /// SaveBianDuiReq.
        /// </summary>
        private string _savename = string.Empty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"savename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string savename {
            get { return _savename; }
            set { _savename = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DeleteBianDuiSaveAck")]
    public partial class DeleteBianDuiSaveAck : global::ProtoBuf.IExtensible
    {
        public DeleteBianDuiSaveAck() {}
        
        /// <summary>
        /// This has the same single-field shape as SaveBianDuiAck, so the two acknowledgements
        /// produce identical bytes for the same error_no.
        /// </summary>
        private int _error_no = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetSaveBianDuiReq")]
    public partial class GetSaveBianDuiReq : global::ProtoBuf.IExtensible {
        public GetSaveBianDuiReq() {
        }

        /// <summary>
        /// This request carries only the name, at field 1.
        /// </summary>
        private string _savename = string.Empty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"savename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string savename {
            get { return _savename; }
            set { _savename = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetSaveBianDuiAck")]
    public partial class GetSaveBianDuiAck : global::ProtoBuf.IExtensible
    {
        public GetSaveBianDuiAck() {}
        
        /// <summary>
        /// error_no is at field 1, ahead of the returned data.
        /// </summary>
        private int _error_no = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"error_no", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int error_no
        {
            get { return _error_no; }
            set { _error_no = value; }
        }

        /// <summary>
        /// The name comes back at field 2, after error_no.
        /// </summary>
        private string _savename = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"savename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string savename
        {
            get { return _savename; }
            set { _savename = value; }
        }

        /// <summary>
        /// The lineup fields sit at 3, 4 and 5 here, two higher than in SubBianDuiReq, and index is
        /// not declared. Bytes from this message therefore do not decode into SubBianDuiReq field
        /// for field; copy the values through the properties.
        /// </summary>
        private uint _zhenxing_id = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"zhenxing_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint zhenxing_id
        {
            get { return _zhenxing_id; }
            set { _zhenxing_id = value; }
        }

        /// <summary>
        /// admin_arm_id is at field 4, a ulong varint of 1 to 10 bytes.
        /// </summary>
        private ulong _admin_arm_id = default(ulong);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"admin_arm_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong admin_arm_id
        {
            get { return _admin_arm_id; }
            set { _admin_arm_id = value; }
        }

        /// <summary>
        /// This list is filled by appending, like the other ArmInBianDui lists, and is encoded as
        /// repeated field-5 records.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ArmInBianDui> _arm = new global::System.Collections.Generic.List<ArmInBianDui>();
        [global::ProtoBuf.ProtoMember(5, Name=@"arm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ArmInBianDui> arm
        {
            get { return _arm; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, global::ProtoBuf.ProtoContract(Name = @"GetSaveQueueNameListReq")]
    public partial class GetSaveQueueNameListReq : global::ProtoBuf.IExtensible {
        /// <summary>
        /// This request declares no fields, so an instance with no extension data serializes to
        /// zero bytes.
        /// </summary>
        public GetSaveQueueNameListReq() {
        }

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetSaveQueueNameListAck")]
    public partial class GetSaveQueueNameListAck : global::ProtoBuf.IExtensible
    {
        public GetSaveQueueNameListAck() {}

        /// <summary>
        /// Each name is written as its own field-1 string in list order. The list keeps duplicates
        /// and empty entries exactly as added, and decoding appends to the existing instance.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _names = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name=@"names", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> names
        {
            get { return _names; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
