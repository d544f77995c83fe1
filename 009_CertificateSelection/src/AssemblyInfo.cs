using System.Runtime.CompilerServices;

// The selector form is internal: its example and the tests open it from their own assemblies.
[assembly: InternalsVisibleTo("CertificateSelectionExample")]
[assembly: InternalsVisibleTo("Tests")]
