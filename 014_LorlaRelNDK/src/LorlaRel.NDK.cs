/*
 * Declares a value type that pairs a name string with an ADODB field.
 */
using System;

using System.Windows.Forms;


using System.Xml.Xsl;
using System.Security.Cryptography;




namespace LorlaRel.NDK
{
    public struct T_bindedFields
    {
        internal String sName;
        internal ADODB.Field oField;
    }
}
