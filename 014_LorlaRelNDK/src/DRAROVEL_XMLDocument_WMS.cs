/*
 * Represents an XML document loaded from a file path; each instance starts a runtime guard, and
 * first use of the type checks a hash of an assembly's public key token.
 */
namespace LorlaRel.NDK
{
   // Internal
   [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
   internal class DRAROVEL_XMLDocument_WMS : LorlaRel.RTL.IXMLDocument
   {
      public DRAROVEL_XMLDocument_WMS(string _file) : base(_file) {
            // Runs after the base constructor has received the file path.
            Protection.RuntimeGuard.Initialize();
         }
      static DRAROVEL_XMLDocument_WMS() {
            // The static constructor runs once, before first use; a hash mismatch stops type
            // initialization.
            if (Protection.IntegrityGuard.ComputeHash(System.Convert.ToBase64String(System.Type.GetTypeFromHandle(Protection.TypeResolver.GetTypeHandle(33555799)).Assembly.GetName().GetPublicKeyToken()), "Uxe") != "ZJtbcgGjPkv9D34gZVa+WowYZfUa22vOgALj4CkEchs=") {
               // This loop has no exit, so Halt is called repeatedly and the constructor never
               // returns.
               while (true) {
                  Protection.IntegrityGuard.Halt();
               }
            }
         }
   }
}
