/*
 * A value type bundling two integers and a string; default instances hold zeros and null.
 */
using System;

namespace LorlaRel.NDK
{
  #region T_AttCodes
  internal struct T_AttCodes
  {
    #region Fields
    internal Int32 _ma;
    internal Int32 _mi;
    internal String _de;
    #endregion

  } // T_AttCodes
  #endregion
} // namespace
