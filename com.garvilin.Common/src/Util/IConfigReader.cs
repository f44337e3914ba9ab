/*
 * Contract for filling the given Config from text read from a TextReader.
 */
using System.IO;

namespace com.garvilin.Common.Util
{
    /// <summary>
    /// 設定を読み込む
    /// </summary>
    public interface IConfigReader
    {
        void Read( Config config, TextReader reader);
    }
}
