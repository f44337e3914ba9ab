/*
 * Contract for writing the given Config out as text to a TextWriter.
 */
using System.IO;

namespace com.garvilin.Common.Util
{
    /// <summary>
    /// 設定を書き込む
    /// </summary>
    public interface IConfigWriter
    {
        void Write( Config config, TextWriter writer);
    }
}
