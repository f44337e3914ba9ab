/*
 * Tests the resource loaders and the extraction of embedded resources into the per-user write
 * folder. Init installs a silent log writer and runs both libraries' Init. The extraction test
 * points XDG_CONFIG_HOME at a temporary folder and asserts that the write path lands under it. It
 * then checks the folders, the plugins and every embedded file, and which edits survive later
 * runs.
 */
using System;
using System.IO;
using System.Reflection;
using com.garvilin.Common.Log;
using com.garvilin.Common.Resource;
using com.garvilin.WeatherTyping;
using Xunit;

namespace Tests {
    public class ResourceTests {
        /// <summary>
        /// Each embedded name after this prefix is read as a folder, one dot, then the file name.
        /// </summary>
        const string Prefix = "com.garvilin.CommonWT.resource.";

        static void Init() {
            LogWriter.Instance = new LogWriterNull();
            com.garvilin.Common.Common.Init();
            com.garvilin.CommonWT.CommonWT.Init();
        }

        [Fact]
        public void LocalizedTextFromTheLoaders() {
            Init();
            Assert.Equal("Word", ResourceManager.Instance.GetString("FolderWord"));
            // Common's own resources exist and answer null for a key they do not hold.
            Assert.Null(new ResourceLoaderNET(com.garvilin.Common.Common.ResourceRoot, typeof(ResourceManager).Assembly).GetString("FolderWord", null));
            // An unknown key throws a plain Exception carrying ResourceManager.ErrorMessage
            // instead of returning null.
            var e = Assert.Throws<Exception>(() => ResourceManager.Instance.GetString("NoSuchKey"));
            Assert.Equal(ResourceManager.ErrorMessage, e.Message);
        }

        [Fact]
        public void ExtractionWritesFilesAndKeepsEditsUntilAPluginIsCopied() {
            string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            string home = Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try {
                Init();
                new ResourceExtractor().ExtractResource();

                string root = PathManager.GetWritePath();
                Assert.StartsWith(home, root);
                // Extraction must create these four folders under the write path.
                foreach (string dir in new[] { "Image", "Sound", "Word", "InputMethod" }) {
                    Assert.True(Directory.Exists(Path.Combine(root, dir)), dir);
                }
                foreach (string plugin in new[] { "WeatherTypingPlugin.dll", "WeatherTypingPluginGarvilin.dll" }) {
                    // Each plugin is copied byte for byte from the program folder into
                    // InputMethod.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, plugin)),
                        File.ReadAllBytes(Path.Combine(root, "InputMethod", plugin)));
                }
                Assembly asm = typeof(ResourceExtractor).Assembly;
                int count = 0;
                foreach (string name in asm.GetManifestResourceNames()) {
                    if (!name.StartsWith(Prefix)) {
                        continue;
                    }
                    // For example, the prefix followed by Word.word1jp.xml maps to
                    // Word/word1jp.xml; only the first dot splits, so the file name keeps its own
                    // dots.
                    string rest = name.Substring(Prefix.Length);
                    int dot = rest.IndexOf('.');
                    string path = Path.Combine(root, rest.Substring(0, dot), rest.Substring(dot + 1));
                    // Every extracted file must be read-only and hold exactly its embedded bytes.
                    Assert.True(new FileInfo(path).IsReadOnly, path);
                    var embedded = new MemoryStream();
                    asm.GetManifestResourceStream(name).CopyTo(embedded);
                    Assert.Equal(embedded.ToArray(), File.ReadAllBytes(path));
                    count++;
                }
                // Exactly 25 embedded files are expected under the prefix.
                Assert.Equal(25, count);

                string word = Path.Combine(root, "Word", "word1jp.xml");
                string keymap = Path.Combine(root, "InputMethod", "JISかな_v1.keymap");
                // Edit clears the read-only flag before writing, and the second extraction must
                // leave both edited files alone.
                Edit(word);
                Edit(keymap);
                new ResourceExtractor().ExtractResource();
                Assert.Equal("edited", File.ReadAllText(word));
                Assert.Equal("edited", File.ReadAllText(keymap));

                // With a plugin deleted, the next run copies it back, the word list keeps its
                // edit, and the keymap comes back empty and read-only.
                File.Delete(Path.Combine(root, "InputMethod", "WeatherTypingPlugin.dll"));
                new ResourceExtractor().ExtractResource();
                Assert.True(File.Exists(Path.Combine(root, "InputMethod", "WeatherTypingPlugin.dll")));
                Assert.Equal("edited", File.ReadAllText(word));
                Assert.Equal("", File.ReadAllText(keymap));
                Assert.True(new FileInfo(keymap).IsReadOnly);
            } finally {
                // Restores the variable and deletes the temporary folder even if an assertion
                // fails.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous);
                Directory.Delete(home, true);
            }
        }

        static void Edit(string path) {
            new FileInfo(path).IsReadOnly = false;
            File.WriteAllText(path, "edited");
        }
    }
}
