/*
 * Wraps a folder path for an existence check, while the static Create takes its own path and also
 * makes any missing parent folders.
 */
using System.IO;

namespace com.garvilin.Common.IO {
    /// <summary>
    /// フォルダクラス
    /// </summary>
    public class Folder
    {
        string	_path;

        public Folder( string path)
        {
            _path= path;
        }
        // フォルダの存在
        public bool IsExist()
        {
            return Directory.Exists( _path);
        }
        // フォルダを作る。親フォルダがなければそれも作る。
        public static void Create( string path)
        {
            Directory.CreateDirectory( path);
        }
    }
}
