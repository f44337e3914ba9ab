using com.garvilin.Common.Resource;
using System.Reflection;
using System.Text;

namespace com.garvilin.Common {
    public class Common {
        static public string ResourceRoot= "com.garvilin.Common.Properties.Resources";

        /// <summary>
        /// 初期化
        /// </summary>
        public static void Init(){
            // Shift_JIS, which EncodeDetector returns, needs the code page encodings on .NET.
            Encoding.RegisterProvider( CodePagesEncodingProvider.Instance);
            // Registers this library's own resources. Calling again adds a duplicate loader, and
            // loaders added later take priority.
            ResourceManager.Instance.AddLoader( new ResourceLoaderNET( ResourceRoot,typeof( ResourceManager).GetTypeInfo().Assembly));
        }
    }
}
