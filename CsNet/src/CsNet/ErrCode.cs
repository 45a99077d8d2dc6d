/*
 * Wraps one integer error code so it can be marshaled. Marshal writes the int to the OctetsStream,
 * and Unmarshal reads it back in the same order. Both return the stream so calls can chain.
 * Equality, hashing and ordering depend only on that integer.
 */
using System;
using CsIO;

namespace CsNet
{
    public class ErrCode : IMarshal, IComparable<ErrCode> { 
        public int code;
        
        public ErrCode()  {
            code = 0;    
        }
        public ErrCode(int _code_)  {
            code = _code_;    
        }
        public OctetsStream Marshal(OctetsStream _os_) {
            _os_.Marshal (code);
            return _os_;
        }
        public OctetsStream Unmarshal(OctetsStream _os_) {
            code = _os_.UnmarshalInt();
            return _os_;
        }
        /// <summary>
        /// For code 5 the result is "(5,)", with a trailing comma after the value.
        /// </summary>
        override public String ToString() {
            System.Text.StringBuilder _sb_ = new System.Text.StringBuilder();
            _sb_.Append("(");
            _sb_.Append(code).Append(",");
            _sb_.Append(")");
            return _sb_.ToString();
        }
        public override int GetHashCode () {
            int _h_ = 0;
            // Because _h_ starts at 0, the result is just the int's own hash, which for an int is
            // its value.
            _h_ += _h_ * 31 + code.GetHashCode();
            return _h_;
        }
        public override bool Equals (object _o1_) {
            if (_o1_ == this) return true;
            if (_o1_ == null) return false;
            // An exact type match is required, so an instance of a derived type never equals a
            // plain ErrCode, even with the same code.
            if (_o1_.GetType() != this.GetType()) return false;
            ErrCode _o_ = (ErrCode)_o1_;
            if (! code.Equals(_o_.code)) return false;
            return true;
        }
        public int CompareTo (ErrCode _o_) {
            if (_o_ == this) return 0;
            int _c_ = 0;
            _c_ = code.CompareTo(_o_.code);
            if (0 != _c_) return _c_;
            return _c_;
        }
    }
} // namespace CsNet
