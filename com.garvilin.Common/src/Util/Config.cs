using System;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace com.garvilin.Common.Util {
/// <summary>
/// Two-level store from section name, to key, to string value. Typed setters store text, and typed
/// getters parse it back.
/// </summary>
public class Config {

    // セクション名、key名、値
    private Dictionary<string,Dictionary<string,string> >	_item= new Dictionary<string,Dictionary<string,string> >();

    public Config(){
    }

    /// <summary>
    /// データの存在
    /// </summary>
    /// <param name="section">セクション名</param>
    /// <param name="name">サフィックスなしのkey名</param>
    /// <returns>true または false</returns>
    public bool HasValue(string section,string name){
        // The section is checked first, so a missing section returns false instead of throwing.
        return _item.ContainsKey( section) && _item[section].ContainsKey( name);
    }
    
    /// <summary>
    /// int型をセットする
    /// </summary>
    public void SetInt( string section,string name,int value){
        SetString( section,name,value.ToString());
    }
    
    /// <summary>
    /// bool型をセットする
    /// </summary>
    public void SetBool( string section,string name,bool value){
        // Stored as "1" or "0"; GetBool treats only "1" as true.
        SetString( section,name,value? "1" : "0"); 
    }
        
    /// <summary>
    /// double型をセットする
    /// </summary>
    public void SetDouble( string section,string name,double value){
        // Formatted with the current culture, as double.Parse in GetDouble expects, so it reads
        // back only under a culture with the same number format.
        SetString( section,name,value.ToString());
    }
    
    /// <summary>
    /// string型をセットする
    /// </summary>
    public void SetString( string section,string name,string value){
        if( !_item.ContainsKey( section)){
            _item.Add( section,new Dictionary<string,string>());
        }
        // Adds a missing key or overwrites an existing one. A null section or name throws from the
        // dictionary.
        if( !_item[section].ContainsKey( name)){
            _item[section].Add( name,value);
        }else{
            _item[section][name]= value;
        }
    }
        
    /// <summary>
    /// パスワード型のデータをセットする
    /// </summary>
    public void SetPassword( string section,string name,string value){
        if( !_item.ContainsKey( section)){
            _item.Add( section,new Dictionary<string,string>());
        }
        if( !_item[section].ContainsKey( name)){
            // Stored as Base64 of the UTF-8 bytes, and GetPassword reverses both steps. A null
            // value throws here.
            _item[section].Add( name,Convert.ToBase64String( Encoding.UTF8.GetBytes( value)));
        }else{
            _item[section][name]= Convert.ToBase64String( Encoding.UTF8.GetBytes( value));
        }
    }
        
    /// <summary>
    /// 文字列配列をセットする
    /// </summary>
    public void SetArray( string section,string name,IEnumerable<string> value){
        // Each backslash inside an element becomes "\\" and each comma "\," so GetArray splits only
        // on bare commas. Example: "a,b" and "c\" are stored as "a\,b,c\\".
        SetString( section,name,string.Join(",",value.Select( x => x.Replace( "\\","\\\\").Replace( ",","\\,"))));
    }
        
        /// <summary>
        /// int型を取得する
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="name">サフィックスなしのkey名</param>
        /// <param name="default_value">なかったときに返される値</param>
        /// <returns>設定値</returns>
        public int GetInt( string section,string name,int default_value=0){
            // A missing key yields the default as text, which parses back to the same number.
            string value= GetString( section,name,default_value.ToString());
            try {
                // Only FormatException falls back to the default; a number outside the int range
                // raises OverflowException to the caller.
                return int.Parse( value);
            }catch( FormatException){
                return default_value;
            }
        }
        
        /// <summary>
        /// bool型を取得する
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="name">サフィックスなしのkey名</param>
        /// <param name="default_value">なかったときに返される値</param>
        public bool GetBool( string section,string name,bool default_value=false){
            // Any stored text other than "1", including "true", reads as false.
            if( GetString( section,name,default_value? "1" : "0") == "1"){
                return true;
            }else{
                return false;
            }
        }
        
        /// <summary>
        /// double型を取得する
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="name">サフィックスなしのkey名</param>
        /// <param name="default_value">なかったときに返される値</param>
        public double GetDouble( string section,string name,double default_value=0){
            string value= GetString( section,name,default_value.ToString());
            try {
                return double.Parse( value);
            }catch( FormatException){
                return default_value;
            }
        }
        
        /// <summary>
        /// string型を取得する
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="name">サフィックスなしのkey名</param>
        /// <param name="default_value">なかったときに返される値</param>
        public string GetString( string section,string name,string default_value=""){
        // The default is returned both when the section is missing and when the key is missing.
        if( !_item.ContainsKey( section)){
            return default_value;
            
        }
        if( !_item[section].ContainsKey( name)){
            return default_value;
        }
            return _item[section][name];
        }
    
        /// <summary>
        /// password型を取得する
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="name">サフィックスなしのkey名</param>
        /// <param name="default_value">なかったときに返される値</param>
        public string GetPassword( string section,string name,string default_value=""){
            if( !_item.ContainsKey( section)){
                return default_value;
            }
            if( !_item[section].ContainsKey( name)){
                return default_value;
            }
            // Throws FormatException if the stored text is not Base64, such as a value written
            // with SetString.
            byte[]	b= Convert.FromBase64String( _item[section][name]);
            return Encoding.UTF8.GetString( b,0,b.Length);
        }
    
        /// <summary>
        /// 文字列配列を取得する
        /// </summary>
        /// <param name="section">セクション名</param>
        /// <param name="name">サフィックスなしのkey名</param>
        public IEnumerable<string> GetArray( string section,string name){
            // Matches runs of "\\" or "\," pairs or non-comma characters, so escaped commas stay
            // inside one element. Example: "a\,b,c\\" gives "a,b" and "c\".
            var r= new Regex(@"((\\[\\,])|[^,])+");
            MatchCollection	matches= r.Matches( GetString( section,name));
            // Empty elements vanish: a stored ",x" returns only "x", and a missing key returns no
            // elements.
            return matches.Cast<Match>().Where(s => s.Value != string.Empty)
            .Select(x => Regex.Replace( x.Value,@"\\([\\,])","$1"));
        }
    
        /// <summary>
        /// Returns the live dictionary, not a copy; the XML writer enumerates it directly.
        /// </summary>
        public Dictionary<string,Dictionary<string,string> > GetRoot(){
            return _item;
        }
        
        /// <summary>
        /// 削除
        /// </summary>
        public void Remove( string section,string name){
            // The section must exist or KeyNotFoundException is thrown; a missing key within it is
            // ignored.
            _item[section].Remove( name);
        }
    }
}
