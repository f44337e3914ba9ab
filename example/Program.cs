using System;
using System.IO;
using com.garvilin.Common.Log;
using com.garvilin.WeatherTyping;

// The calling program's part: a log writer, both libraries' resources, then the extraction.
LogWriter.Instance = new LogWriterDebug { Level = LogWriter.LogLevel.levelError };
com.garvilin.Common.Common.Init();
com.garvilin.CommonWT.CommonWT.Init();
new ResourceExtractor().ExtractResource();

string root = PathManager.GetWritePath();
Console.WriteLine(root);
foreach (string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories)) {
  Console.WriteLine("  " + Path.GetRelativePath(root, file));
}
