// Part of the stand-in for the vendor's update service (see UpdateService.cs).
using System;
using System.Runtime.Serialization;

namespace com.rational.ag.stubs
{
    /// <summary>
    /// The JSON answer to GET update.
    /// </summary>
    [DataContract]
    public class UpdateInformation
    {
        [DataMember]
        public String number;

        [DataMember]
        public String created;

        [DataMember]
        public long size;
    }
}
