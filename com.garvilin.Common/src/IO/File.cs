using System;
using System.IO;

namespace com.garvilin.Common.IO {
    /// <summary>
    /// ファイルクラス
    /// </summary>
    public class File
    {
        string	_path;

        public File( string path)
        {
            _path= path;
        }
        // ファイルの存在
        public bool IsExist()
        {
            return System.IO.File.Exists( _path);
        }
        // 最終更新日時
        public DateTime UpdateTime()
        {
            return System.IO.File.GetLastWriteTime( _path);
        }
        // コピーする。古いファイルは上書きする。
        public void Copy( string path)
        {
            System.IO.File.Copy( _path,path,true);
        }
        // 削除する
        public void Delete()
        {
            System.IO.File.Delete( _path);
        }
        /// <summary>
        /// Creates the file, or truncates it, and returns a writable stream.
        /// </summary>
        public Stream GetOutputStream()
        {
            return new FileStream( _path,FileMode.Create,FileAccess.Write);
        }
    }
}
