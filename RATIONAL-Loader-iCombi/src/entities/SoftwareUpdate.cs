using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows.Media;

namespace com.rational.ag.loader.entities
{
    /// <summary>
    /// An update as the update service describes it; number, created and size come from its JSON.
    /// </summary>
    [DataContract]
    public class SoftwareUpdate
    {
        [DataMember]
        public String number;

        /// <summary>
        /// The creation time as the service sends it.
        /// </summary>
        [DataMember]
        public String created;

        /// <summary>
        /// Bytes of the package.
        /// </summary>
        [DataMember]
        public long size;

        /// <summary>
        /// The image that describes the update; null when the service has none.
        /// </summary>
        public ImageSource descriptionImage;

        public List<SoftwareUpdateFile> decompressFiles;
    }
}
