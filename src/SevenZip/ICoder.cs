/*
 * Three coder configuration interfaces: one takes raw property bytes, one writes properties to a
 * stream, and one takes ID and value pairs.
 */
using System.IO;

namespace SevenZip
{
    public interface ISetDecoderProperties // IUnknown
    {
        void SetDecoderProperties(byte[] properties);
    }

    public interface IWriteCoderProperties
    {
        void WriteCoderProperties(Stream outStream);
    }

    public interface ISetCoderProperties
    {
        /// <summary>
        /// propIDs and properties are parallel arrays, matched entry by entry by index.
        /// </summary>
        void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
    }
}
