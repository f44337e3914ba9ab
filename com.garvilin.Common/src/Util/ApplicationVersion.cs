/*
 * Holds a version number that is shared through a settable static Instance. It starts at 0 unless
 * a subclass sets the protected field, and AdjustVersion only lowers it to match a peer. Both
 * virtual feature flags return true here.
 */
namespace com.garvilin.Common.Util {
    public class ApplicationVersion {
        static  ApplicationVersion _instance;
        public static ApplicationVersion Instance {
            get { return _instance;}
            set { _instance = value;}
        }

        // バージョン
        protected int _version;

        public ApplicationVersion() {
        }
        public int GetVersion() {
            return _version;
        }

        // 相手のバージョンに合わせる
        public virtual void AdjustVersion( int version ) {
            // バージョンを下げる
            if ( version < _version ) {
                // For example, local 5 and peer 3 give 3; a later peer of 4 leaves it at 3.
                _version= version;
            }
        }
        // 対局情報のメッセージのプレイヤーID
        public virtual bool P2PMessagePlayerID() {
            return true;
        }
        // 対局情報のメッセージのバージョン
        public virtual bool P2PMessageVersion() {
            return true;
        }
    }
}
