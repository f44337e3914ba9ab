/*
 * Base class for log writers. Subclasses implement Out and call IsOut to drop messages more
 * detailed than Level. The settable static Instance holds the writer that other code logs through,
 * and it stays null until something assigns it.
 */
using System;

namespace  com.garvilin.Common.Log {
abstract public class LogWriter {
    /// <summary>
    /// IsOut compares these numerically, so with Level set to levelNormal, levelError and
    /// levelNormal messages pass but levelMore does not.
    /// </summary>
    public enum LogLevel {
        levelNoLog = 0,
        levelError,
        levelNormal,
        levelMore,
        levelMax,
    };
    /// <summary>
    /// ログレベルを返す
    /// </summary>
    public LogLevel Level {
        get;
        set;
    }
    public LogWriter() {
    }
    /// <summary>
    /// ログを出力する
    /// </summary>
    /// <param name="message">ログの内容</param>
    /// <param name="level">ログ出力レベル</param>
    abstract public void Out( string message,LogLevel level = LogLevel.levelNormal);
    /// <summary>
    /// このレベルは出力されるレベルか
    /// </summary>
    protected bool IsOut( LogLevel level) {
        if( Level >= level){
            return true;
        }else{
            return false;
        }
    }
    /// <summary>
    /// インスタンス
    /// </summary>
    public  static LogWriter Instance {
        get;
        set;
    }
    static LogWriter() {
        Instance= null;
    }
    /// <summary>
    /// 例外オブジェクトのスタック情報をログ出力する
    /// </summary>
    public void StackTrace( Exception e) {
        Out( "exception ["+e.Message+"] stack["+e.StackTrace+"]",LogLevel.levelError);
    }
}
}
