/*
 * Carries two repeated enum fields, get_award as field 1 and can_not_award as field 2. Both lists
 * are created with the object, and the serializer fills them in place.
 */
namespace protoc.gameproto
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"EnterQingMiDuAwardAck")]
    public class EnterQingMiDuAwardAck : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Readonly and exposed without a setter, so deserializing appends to this list rather than
        /// replacing it. Reading into a reused instance adds to whatever entries were already
        /// there.
        /// </summary>
        private readonly global::System.Collections.Generic.List<E_FRIEND_QINGMIDU_TYPE> _get_award = new global::System.Collections.Generic.List<E_FRIEND_QINGMIDU_TYPE>();

        private readonly global::System.Collections.Generic.List<E_FRIEND_QINGMIDU_TYPE> _can_not_award = new global::System.Collections.Generic.List<E_FRIEND_QINGMIDU_TYPE>();

        public EnterQingMiDuAwardAck()
        {
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }

        [global::ProtoBuf.ProtoMember(1, Name = @"get_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<E_FRIEND_QINGMIDU_TYPE> get_award
        {
            get
            {
                return _get_award;
            }
        }

        /// <summary>
        /// Each entry is written as its own tagged varint under field number 2, and an empty list
        /// writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"can_not_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<E_FRIEND_QINGMIDU_TYPE> can_not_award
        {
            get
            {
                return _can_not_award;
            }
        }
    }
}
