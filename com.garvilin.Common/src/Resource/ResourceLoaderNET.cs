/*
 * Resource loader that reads strings from a .NET resource set embedded in an assembly, using the
 * culture stored by SetLanguage when none is passed.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using com.garvilin.Common.Log;

namespace com.garvilin.Common.Resource {
public class ResourceLoaderNET : ResourceLoader {
    System.Resources.ResourceManager	_manager; 
    CultureInfo		_culture= null; 
    public ResourceLoaderNET( string root, Assembly assembly ) {
        _manager= new System.Resources.ResourceManager(root, assembly);
    }

    public override void SetLanguage( CultureInfo culture ) {
        _culture= culture;
    }
    /// <summary>
    /// リソースの情報を返す
    /// </summary>
    public override string GetString( string key,CultureInfo culture) {
        try {
            // The stored culture is itself null until SetLanguage runs, and the .NET
            // ResourceManager then uses the current UI culture.
            if(culture == null) {
                culture= _culture;
            }
            // A missing key returns null here rather than throwing, which lets ResourceManager
            // move on to its next loader.
            return _manager.GetString( key,culture);
        }catch( Exception e) {
            // Other lookup failures are logged and rethrown as a generic exception; this uses
            // LogWriter.Instance without a null check, so it must be assigned first.
            LogWriter.Instance.Out("ResourceLoaderNET:GetString No resource ["+key+"]"+
                    "exception ["+e.Message+"] stack["+e.StackTrace+"]",LogWriter.LogLevel.levelError);
            throw new Exception( ResourceManager.ErrorMessage);
        }
    }
}
}
