/*
 * Prepares the writable data area in three steps: it creates the asset folders, refreshes plugin
 * DLLs copied from the read path, and then writes bundled files out of the executing assembly's
 * embedded resources. Each folder key is resolved through ResourceManager.Instance.GetString, so a
 * string loader must already be registered before ExtractResource runs. Extraction writes only
 * files that are absent, so existing files are kept. The exception is input-method files, which
 * are rewritten whenever a plugin DLL was copied in the same call.
 */
using System;
using System.IO;
using System.Reflection;
using System.Collections.Generic;
using com.garvilin.Common.IO;
using com.garvilin.Common.Resource;
using File = com.garvilin.Common.IO.File;

namespace com.garvilin.WeatherTyping {
  public class ResourceExtractor {
    /// <summary>
    /// These are folder keys, not folder names; each is resolved through ResourceManager when it is
    /// used.
    /// </summary>
    private string[] _dirs;
    private List<KeyValuePair<string, string>> _resFiles;
    private List<KeyValuePair<string, string>> _copyFiles;

    public ResourceExtractor()	{
      _dirs = new string[] {"FolderImage", "FolderSound", "FolderWord", "FolderInputMethod"};

      // Each pair is a folder key and a file name, and the file name is also the last part of the
      // embedded resource name.
      _resFiles = new List<KeyValuePair<string, string>>() {
        new KeyValuePair<string, string>("FolderImage", "back.png"),
        new KeyValuePair<string, string>("FolderSound", "click.wav"),
        new KeyValuePair<string, string>("FolderSound", "count.wav"),
        new KeyValuePair<string, string>("FolderSound", "miss.wav"),
        new KeyValuePair<string, string>("FolderSound", "ok.wav"),
        new KeyValuePair<string, string>("FolderSound", "start.wav"),
        new KeyValuePair<string, string>("FolderSound", "type.wav"),
        new KeyValuePair<string, string>("FolderSound", "button.wav"),
        new KeyValuePair<string, string>("FolderSound", "keyword.wav"),
        new KeyValuePair<string, string>("FolderWord", "word1en.xml"),
        new KeyValuePair<string, string>("FolderWord", "word1jp.xml"),
        new KeyValuePair<string, string>("FolderWord", "word2jp.xml"),
        new KeyValuePair<string, string>("FolderWord", "word3jp.xml"),
        new KeyValuePair<string, string>("FolderWord", "word4jp.xml"),
        new KeyValuePair<string, string>("FolderWord", "wordserverjp.xml"),
        new KeyValuePair<string, string>("FolderInputMethod", "kb101.keyboard"),
        new KeyValuePair<string, string>("FolderInputMethod", "kb106.keyboard"),
        new KeyValuePair<string, string>("FolderInputMethod", "qwerty_JP_v1.keymap"),
        new KeyValuePair<string, string>("FolderInputMethod", "qwerty_EN_v1.keymap"),
        new KeyValuePair<string, string>("FolderInputMethod", "dvorak_JP_v1.keymap"),
        new KeyValuePair<string, string>("FolderInputMethod", "dvorak_EN_v1.keymap"),
        new KeyValuePair<string, string>("FolderInputMethod", "JISかな_v1.keymap"),
        new KeyValuePair<string, string>("FolderInputMethod", "JISかな_v2.keymap"),
        new KeyValuePair<string, string>("FolderInputMethod", "50音かな_v1.keymap"),
        new KeyValuePair<string, string>("FolderInputMethod", "NICOLA_v1.keymap")
      };

      // These plugin DLLs come from the read path rather than from embedded resources, and copying
      // any of them forces the input-method files to be extracted again.
      _copyFiles = new List<KeyValuePair<string, string>>() {
        new KeyValuePair<string, string>("FolderInputMethod", "WeatherTypingPlugin.dll"),
        new KeyValuePair<string, string>("FolderInputMethod", "WeatherTypingPluginGarvilin.dll")
      };
    }

    public void ExtractResource()	{
      Assembly asm = Assembly.GetExecutingAssembly();

      // Missing folders are created first so the copies and extractions below have a target
      // directory.
      foreach (string dir in _dirs) {
        String path = Path.Combine(PathManager.GetWritePath(), ResourceManager.Instance.GetString(dir));
        Folder folder = new Folder(path);
        if (!folder.IsExist()) {
          Folder.Create(path);
        }
      }

      // Set when at least one DLL is copied, so the input-method resources below replace the ones
      // already on disk.
      bool copied = false;
      foreach(KeyValuePair<string, string> copyFile in _copyFiles) {
        string srcPath = Path.Combine(PathManager.GetReadPath(), copyFile.Value);
        string dstPath = Path.Combine(PathManager.GetWritePath(), ResourceManager.Instance.GetString(copyFile.Key), copyFile.Value);

        File srcfile = new File(srcPath);
        File dstfile = new File(dstPath);

        // Copies when the destination is missing or the source's update time is later; an equal or
        // earlier source leaves the destination alone.
        if (!dstfile.IsExist() || srcfile.UpdateTime() > dstfile.UpdateTime()) {
          srcfile.Copy(dstPath);
          copied = true;
        }
      }

      foreach(KeyValuePair<string, string> resFile in _resFiles) {
        string path = Path.Combine(PathManager.GetWritePath(), ResourceManager.Instance.GetString(resFile.Key), resFile.Value);
        File file = new File(path);
        // Read-only is cleared first because extracted files are marked read-only below; deleting
        // the file lets the next check extract it again.
        if (file.IsExist() && resFile.Key == "FolderInputMethod" && copied) {
          FileInfo oldInfo = new FileInfo(path);
          oldInfo.IsReadOnly = false;
          file.Delete();
        }
        if (!file.IsExist()) {
          // The resource name joins the fixed prefix, the resolved folder name and the file name
          // with dots; for example, a folder key resolving to F with back.png gives
          // com.garvilin.CommonWT.resource.F.back.png.
          using (Stream input = asm.GetManifestResourceStream("com.garvilin.CommonWT.resource." + ResourceManager.Instance.GetString(resFile.Key) + "." + resFile.Value)) {
            using (Stream output = file.GetOutputStream()) {
              byte[] buf = new byte[32 * 1024]; // 32k buffer
              int bytesRead = 0;
              // Read returns 0 at the end of the stream, which ends the loop, and only bytesRead
              // bytes of each chunk are written.
              while ((bytesRead = input.Read(buf, 0, buf.Length)) > 0) {
                  output.Write(buf, 0, bytesRead);
              }
              output.Flush();
            }
          }
          // The flag is set after both streams are closed, and only on files written in this call.
          FileInfo info = new FileInfo(path);
          info.IsReadOnly = true;
        }
      }
    }
  }
}
