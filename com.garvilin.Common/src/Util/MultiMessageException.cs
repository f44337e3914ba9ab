/*
 * Exception that carries a string-to-string dictionary of messages, which starts empty.
 */
using System;
using System.Collections.Generic;

namespace com.garvilin.Common.Util {

// Errorメッセージを必要とする例外
public class MultiMessageException : System.Exception
{
    public Dictionary<string,string>	MultiMessage= new Dictionary<string,string>();
}
}
