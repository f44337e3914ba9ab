using System;
using System.Collections.Generic;
using System.Linq;

namespace com.garvilin.Common.Util {
    /// <summary>
    /// Undo history: _i counts the entries currently applied, and entries at or after _i are redo
    /// entries.
    /// </summary>
    public class HistoryStack<T> where T: class, new() {
        int		_i;
        List<T>	_c= new List<T>();

        public HistoryStack( ) {
            _i= 0;
        }
        public T Top() {
            if( !CanPop()){
                return null;
            }
            // The newest applied entry sits just below the cursor.
            return _c[_i-1];
        }
        public void Push( T x) {
            // Pushing after an undo discards the redo entries, because the new entry starts
            // another branch.
            if( CanRepush()){
                // 古い履歴をクリアする。
                _c.RemoveRange( _i,_c.Count() - _i);
            }
            _c.Add( x);
            _i++;
        }
        public void Pop() {
            // Call only when CanPop is true; the index is not checked.
            _i--;
        }
        public void Repush() {
            // Call only when CanRepush is true.
            _i++;
        }
        public bool CanPop() {
            if( _i > 0){
                return true;
            }
            return false;
        }
        public bool CanRepush() {
            if( _i < _c.Count()){
                return true;
            }
            return false;
        }
        // 最後まで戻す
        public void Clear() {
            _c.Clear();
            _i= 0;
        }
    }
}
