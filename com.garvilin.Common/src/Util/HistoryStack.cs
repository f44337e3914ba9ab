/*
 * Undo and redo history over a list of entries. Push records a new entry and discards any redo
 * entries, Pop and Repush move the cursor back and forward, and Top returns the latest applied
 * entry, or null when none is applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace com.garvilin.Common.Util {
    /// <summary>
    /// Undo history: _cursor counts the entries currently applied, and entries at or after _cursor
    /// are redo entries.
    /// </summary>
    public class HistoryStack<T> where T: class, new() {
        int		_cursor;
        List<T>	_entries= new List<T>();

        public HistoryStack( ) {
            _cursor= 0;
        }
        public T Top() {
            if( !CanPop()){
                return null;
            }
            return _entries[_cursor-1];
        }
        public void Push( T x) {
            // Pushing after undo drops the redo entries: with entries a, b, c and the cursor at 1,
            // pushing x leaves a, x with the cursor at 2.
            if( CanRepush()){
                // 古い履歴をクリアする。
                _entries.RemoveRange( _cursor,_entries.Count() - _cursor);
            }
            _entries.Add( x);
            _cursor++;
        }
        public void Pop() {
            // Pop and Repush do no bounds checks, so callers test CanPop or CanRepush first to
            // keep the cursor within 0 to Count.
            _cursor--;
        }
        public void Repush() {
            _cursor++;
        }
        public bool CanPop() {
            if( _cursor > 0){
                return true;
            }
            return false;
        }
        public bool CanRepush() {
            if( _cursor < _entries.Count()){
                return true;
            }
            return false;
        }
        // 最後まで戻す
        public void Clear() {
            _entries.Clear();
            _cursor= 0;
        }
    }
}
