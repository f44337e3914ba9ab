using System;
using System.IO;

namespace com.garvilin.WeatherTyping {
  public class PathManager {
    /// <summary>
    /// The running program's folder, where its bundled plugins lie.
    /// </summary>
    public static string GetReadPath() {
      return AppDomain.CurrentDomain.BaseDirectory;
    }

    /// <summary>
    /// A folder named after this assembly under the user's application data. DoNotVerify keeps a
    /// folder that does not exist yet from giving an empty string.
    /// </summary>
    public static string GetWritePath() {
      string root = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.DoNotVerify);
      return Path.Combine(root, typeof(PathManager).Assembly.GetName().Name);
    }
  }
}
