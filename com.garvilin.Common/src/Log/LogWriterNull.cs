/*
 * Log writer whose Out discards every message at any level.
 */
namespace  com.garvilin.Common.Log {
public class LogWriterNull : LogWriter {
    public LogWriterNull() {
    }
    public override void Out( string message,LogWriter.LogLevel level = LogLevel.levelNormal) {
    }
}
}
