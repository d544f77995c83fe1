/*
 * Holds the defaults for one sign type, passing loading, saving and deleting to SignDefault at the
 * Type level of SignDefaultHierarchy with a null MUTCD. Load sets the sign type that Save and
 * Delete then use.
 */
using System;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.Sign.OM
{
    public class SignTypeDefault : SignDefault
    {
        private SignType _SignType;
        [Category("Information")]
        [DisplayName("Sign Type")]
        public SignType SignType
        {
            get { return _SignType; }
            set
            {
                // Raises the change notice only when the new value differs by the != comparison.
                if (_SignType != value)
                {
                    _SignType = value;
                    this.OnPropertyChanged("SignType");
                }
            }
        }
        public void Load(SignType signType)
        {
            // Sets the field directly, so Load raises no change notice.
            this._SignType = signType;
            base.Load(this._SignType, null);
        }
        public void Save()
        {
            base.Save(SignDefaultHierarchy.Type, this._SignType, (MUTCD)null, false);
        }
        public void Delete()
        {
            base.Delete(SignDefaultHierarchy.Type, this._SignType, (MUTCD)null);
        }
    }
}
