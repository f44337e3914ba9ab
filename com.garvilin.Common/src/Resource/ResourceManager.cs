/*
 * Process-wide registry of resource loaders that answers string lookups by asking each loader in
 * turn, newest first. AddLoader registers loaders, SetLanguage forwards a culture to all of them,
 * and GetString returns the first non-null answer. If no loader answers, it logs and throws an
 * exception carrying ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using com.garvilin.Common.Log;

namespace com.garvilin.Common.Resource {
    public class ResourceManager
    {
    	// コンパイル依存しないソース
        static public string ErrorMessage = "No resource. The application is corrupted.";
        // singleton instance
        static	public ResourceManager Instance {
            get;
            set;
        }
        static ResourceManager()
        {
            Instance = new ResourceManager();
        }
        List<ResourceLoader>	_loaders= new List<ResourceLoader>();	// アプリケーションは生き続けるので解放する必要はない

        // ctor
        private ResourceManager()
        {
        }

        /// <summary>
        /// カルチャーを設定する
        /// </summary>
        public void SetLanguage( CultureInfo culture)
        {
            foreach( var loader in _loaders){
                loader.SetLanguage( culture);
            }
        }
        /// <summary>
        /// ローダーを追加する
        /// </summary>
        public void AddLoader( ResourceLoader loader)
        {
            // Inserting at the front gives later loaders priority: if A and then B are added, B is
            // asked first, and A only when B returns null or throws.
            _loaders.Insert( 0, loader);
        }
        /// <summary>
        /// リソースの内容を取得する
        /// </summary>
        public string GetString( string key,CultureInfo culture=null)
        {
            foreach( var loader in _loaders){
                // A loader that throws is skipped just like one that returns null, so only a
                // failure of every loader reaches the caller.
                try{
                    string str= loader.GetString( key, culture);
                    if(str == null) {
                        continue;
                    }
                    return str;
                }catch( Exception) {
                }
            }
            // With no loaders registered, control comes straight here; LogWriter.Instance must be
            // set first.
            LogWriter.Instance.Out("ResourceManager:GetString No resource. key["+key+"]",LogWriter.LogLevel.levelError);
            throw new Exception( ErrorMessage);
        }
    }
}
