/*
 * Maps Direction values to and from their names, with LeftToRight as the fallback in both
 * directions.
 */
using System;

namespace  com.garvilin.Common.Primitive {
public class DirectionConverter {
    static public string Convert( Direction direction) {
        if( direction == Direction.LeftToRight){
            return "LeftToRight";
        }else if( direction == Direction.RightToLeft){
            return "RightToLeft";
        }else{
            return "LeftToRight";
        }
    }
    static public Direction Convert( string direction) {
        // The match is exact and case-sensitive, so "lefttoright" falls through to the LeftToRight
        // default.
        if( direction == "LeftToRight"){
            return Direction.LeftToRight;
        }else if( direction == "RightToLeft"){
            return Direction.RightToLeft;
        }else{
            return Direction.LeftToRight;
        }
    }
}
}
