/*
 * Sends a repeated list of CityMinXin entries as field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace protoc.gameproto
{
    [Serializable, ProtoContract(Name = @"NotifyAllCityMinXin")]
    public partial class NotifyAllCityMinXin : IExtensible
    {
        public NotifyAllCityMinXin() { }

        /// <summary>
        /// Created once and never replaced, so it is never null. An empty list writes no bytes, and
        /// each element is encoded as its own length-delimited entry keyed by field 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CityMinXin> _cityminxin = new global::System.Collections.Generic.List<CityMinXin>();
        [ProtoMember(1, Name = @"cityminxin", DataFormat = DataFormat.Default)]
        public global::System.Collections.Generic.List<CityMinXin> cityminxin
        {
            get { return _cityminxin; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
