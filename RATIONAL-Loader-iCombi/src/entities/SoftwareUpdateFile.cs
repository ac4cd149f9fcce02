using System;

namespace com.rational.ag.loader.entities
{
    /// <summary>
    /// One file of an update package.
    /// </summary>
    public class SoftwareUpdateFile
    {
        /// <summary>
        /// Its path inside the package.
        /// </summary>
        public String name;

        /// <summary>
        /// Its unpacked size in bytes.
        /// </summary>
        public long size;
    }
}
