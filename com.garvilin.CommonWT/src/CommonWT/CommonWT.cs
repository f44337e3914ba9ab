/*
 * Registers this assembly's embedded resources, rooted at ResourceRoot, as a loader with the
 * shared ResourceManager.
 */
using com.garvilin.Common.Resource;

namespace com.garvilin.CommonWT {
  public class CommonWT {
    public static string ResourceRoot = "com.garvilin.CommonWT.Properties.Resources";

    public static void Init() {
      ResourceManager.Instance.AddLoader(new ResourceLoaderNET(ResourceRoot, typeof(CommonWT).Assembly));
    }
  }
}
