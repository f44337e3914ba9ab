/*
 * Tests Config's typed setters and getters, its defaults, key removal and the XML writer and
 * reader round trip, along with HistoryStack's pop and repush, AddSorted's insertion order and
 * ApplicationVersion's adjustment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.garvilin.Common.Util;
using Xunit;

// Console output, the environment and ResourceManager's loaders are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests {
    public class ConfigTests {
        [Fact]
        public void TypedValuesReadBack() {
            var config = new Config();
            config.SetInt("S", "int", -42);
            config.SetBool("S", "bool", true);
            config.SetDouble("S", "double", 1.5);
            config.SetString("S", "string", "text");
            config.SetPassword("S", "password", "秘密");
            // Elements containing a comma or ending in a backslash must come back unchanged, so
            // separators and escapes inside values survive.
            config.SetArray("S", "array", new[] { "a,b", "c" });
            config.SetArray("S", "paths", new[] { @"C:\dir\", "D:" });

            Assert.Equal(-42, config.GetInt("S", "int"));
            Assert.True(config.GetBool("S", "bool"));
            Assert.Equal(1.5, config.GetDouble("S", "double"));
            Assert.Equal("text", config.GetString("S", "string"));
            Assert.Equal("秘密", config.GetPassword("S", "password"));
            // A password is stored in a form that GetString does not return as the plain text, yet
            // GetPassword gives the original back.
            Assert.NotEqual("秘密", config.GetString("S", "password"));
            Assert.Equal(new[] { "a,b", "c" }, config.GetArray("S", "array"));
            Assert.Equal(new[] { @"C:\dir\", "D:" }, config.GetArray("S", "paths"));
        }

        [Fact]
        public void MissingOrUnreadableValuesGiveTheDefault() {
            var config = new Config();
            config.SetString("S", "word", "abc");

            Assert.False(config.HasValue("none", "key"));
            // A missing section or key gives the supplied default.
            Assert.Equal(7, config.GetInt("none", "key", 7));
            Assert.Equal("d", config.GetString("S", "missing", "d"));
            Assert.True(config.GetBool("S", "missing", true));
            Assert.Equal("p", config.GetPassword("none", "key", "p"));
            // A missing array reads as empty, not null.
            Assert.Empty(config.GetArray("S", "missing"));
            // "abc" cannot parse as an int, so GetInt returns the default 3.
            Assert.Equal(3, config.GetInt("S", "word", 3));
        }

        [Fact]
        public void RemoveDropsTheKey() {
            var config = new Config();
            config.SetString("S", "key", "value");
            config.Remove("S", "key");
            Assert.False(config.HasValue("S", "key"));
        }

        [Fact]
        public void XmlWriterAndReaderRoundTrip() {
            var config = new Config();
            // Markup characters, quotes, commas and non-ASCII text must all survive writing and
            // reading.
            config.SetString("General", "name", "<a & \"b\">");
            config.SetInt("General", "count", 3);
            config.SetArray("Lists", "words", new[] { "x,y", "日本語" });

            IConfigWriter writer = new ConfigWriterXML();
            var text = new StringWriter();
            writer.Write(config, text);
            IConfigReader reader = new ConfigReaderXML();
            var read = new Config();
            reader.Read(read, new StringReader(text.ToString()));

            // The two configs are compared through their GetRoot values with Assert.Equal.
            Assert.Equal(config.GetRoot(), read.GetRoot());
        }
    }

    public class HistoryStackTests {
        [Fact]
        public void PopRepushAndPushDropRedo() {
            var history = new HistoryStack<object>();
            object a = new object(), b = new object(), c = new object();
            // Top gives null on an empty stack.
            Assert.Null(history.Top());
            history.Push(a);
            history.Push(b);
            Assert.Same(b, history.Top());

            // Pop sets the top aside so Repush can restore it, and a later Push discards it; here
            // pushing c after popping b leaves nothing to repush until c itself is popped.
            history.Pop();
            Assert.Same(a, history.Top());
            Assert.True(history.CanRepush());
            history.Repush();
            Assert.Same(b, history.Top());

            history.Pop();
            history.Push(c);
            Assert.False(history.CanRepush());
            history.Pop();
            history.Repush();
            Assert.Same(c, history.Top());
        }
    }

    public class SortedCollectionExtensionTests {
        [Fact]
        public void AddSortedKeepsOrderAndGoesBeforeEqualItems() {
            // AddSorted inserts by the comparison, and an item with an equal key goes before the
            // existing equal items, so (3, "b") lands ahead of (3, "a").
            var list = new List<(int Key, string Tag)> { (1, "a"), (3, "a"), (5, "a") };
            Comparison<(int Key, string Tag)> byKey = (x, y) => x.Key.CompareTo(y.Key);
            list.AddSorted((4, "a"), byKey);
            list.AddSorted((3, "b"), byKey);
            list.AddSorted((9, "a"), byKey);
            Assert.Equal(new[] { (1, "a"), (3, "b"), (3, "a"), (4, "a"), (5, "a"), (9, "a") }, list);
        }
    }

    public class ApplicationVersionTests {
        /// <summary>
        /// Sets the protected _version field directly so the version starts at 3.
        /// </summary>
        class Version3 : ApplicationVersion {
            public Version3() {
                _version = 3;
            }
        }

        [Fact]
        public void AdjustVersionOnlyLowers() {
            var version = new Version3();
            // AdjustVersion only lowers: 5 leaves 3, 2 lowers it to 2, and 3 afterwards still
            // leaves 2.
            version.AdjustVersion(5);
            Assert.Equal(3, version.GetVersion());
            version.AdjustVersion(2);
            Assert.Equal(2, version.GetVersion());
            version.AdjustVersion(3);
            Assert.Equal(2, version.GetVersion());
        }
    }
}
