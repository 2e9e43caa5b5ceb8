/*
 * Wraps one optional CityMinXin as field 1, written as a length-prefixed sub-message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"UpdateCityMinXin")]
    public partial class UpdateCityMinXin : IExtensible
    {
        public UpdateCityMinXin() { }

        /// <summary>
        /// Starts null; a null value is not written, and if field 1 is absent on read it stays
        /// null.
        /// </summary>
        private CityMinXin _cityminxin = null;
        [ProtoMember(1, IsRequired = false, Name = @"cityminxin", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CityMinXin cityminxin
        {
            get { return _cityminxin; }
            set { _cityminxin = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
