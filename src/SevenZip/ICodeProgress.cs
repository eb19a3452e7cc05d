using System;

namespace SevenZip {
    /// <summary>
    /// Either size may be -1 when it is unknown, so callers must not treat it as a real byte count.
    /// </summary>
    public interface ICodeProgress {
        /// <summary>
        /// Callback progress.
        /// </summary>
        /// <param name="inSize">
        /// input size. -1 if unknown.
        /// </param>
        /// <param name="outSize">
        /// output size. -1 if unknown.
        /// </param>
        void SetProgress(Int64 inSize, Int64 outSize);
    };
}
