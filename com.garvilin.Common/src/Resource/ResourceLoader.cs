/*
 * Base for string resource sources that ResourceManager queries; culture may be null.
 */
using System.Globalization;

namespace com.garvilin.Common.Resource {
abstract public class ResourceLoader {

   abstract public void SetLanguage( CultureInfo culture);
    // cultureはなくてもいい
   abstract public string GetString( string key,CultureInfo culture=null);
}
}
