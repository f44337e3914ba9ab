/*
 * Writes log lines to the console after filtering by level, prefixing each with a 14-digit local
 * timestamp (year, month, day, hour, minute, second) and the current task scheduler's id.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

namespace  com.garvilin.Common.Log {
public class LogWriterDebug : LogWriter {
    public LogWriterDebug() {
    }
    public override void Out( string message,LogWriter.LogLevel level = LogLevel.levelNormal) {
        if( !IsOut( level)){
            return;
        }
        // An IOException from the console write is swallowed, so a failed write loses the line
        // without throwing; other exceptions still propagate.
        try {
            DateTime	now= DateTime.Now;
            // Serialises building and writing each line per writer instance across threads.
            lock( this) {
                string	outstring= string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}[{6}] {7}",
                    now.Year,now.Month,now.Day,
                    now.Hour,now.Minute,now.Second,
                    TaskScheduler.Current.Id,
                    message);
                Console.WriteLine( outstring);
            }
        }catch( IOException){
        }
    }
}
}
