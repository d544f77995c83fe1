using System;

using System.Windows.Forms;

using GisControl = LorlaRel.NDK.LorlaRel_NDK_CONTROL ;

using System.Xml.Xsl;
using System.Security.Cryptography;
using System.Windows;

using ADODB;
using ADOX;
using DAO;

using Microsoft.SqlServer.Types;

using  PdfSharp.Pdf;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Value type: copies duplicate sName but share the same ADODB.Field object reference.
    /// </summary>
    public struct T_bindedFields
    {
        /// <summary>
        /// Key matched against a layer attribute name; may be null when default-constructed.
        /// </summary>
        internal String sName;
        internal ADODB.Field oField;
    }
}
