/*
 * Carries one integer as a keep-alive message. It marshals that int the same way ErrCode does and
 * reports its protocol type through LinkSettings. When processed, it hands the code to the
 * Linker's OnKeepAlive.
 */
using System;
using CsIO;

namespace CsNet
{
    public class KeepAlive : IMarshal, IProtocol {
        public int code;
        
        public KeepAlive()  {
            code = 0;    
        }
        public KeepAlive(int _code_)  {
            code = _code_;    
        }
        /// <summary>
        /// Nothing is cached, so each read returns whatever LinkSettings.Get gives for the argument
        /// 100 at that moment.
        /// </summary>
        public int ProtocolType { 
            get {
				return LinkSettings.Get(100);
            }
        }
        public OctetsStream Marshal(OctetsStream _os_) {
            _os_.Marshal (code);
            return _os_;
        }
        public OctetsStream Unmarshal(OctetsStream _os_) {
            code = _os_.UnmarshalInt();
            return _os_;
        }
        override public String ToString() {
            System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
            _sb_.Append("(");
            _sb_.Append(code).Append(",");
            _sb_.Append(")");
            return _sb_.ToString();
        }
        public void Process (Linker linker) {
            linker.OnKeepAlive(code);
        }
    }
} // namespace CsNet
